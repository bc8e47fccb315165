/*
 * Encrypts and decrypts strings with AES using a fixed key and IV. Text goes through UTF-8 to
 * bytes, through a CryptoStream into a MemoryStream, and comes out as Base64; decryption runs the
 * same path in reverse. Failures inside the cipher work are swallowed and reported as null. The
 * returnNull overloads can turn that null into an empty string.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace VALVAFEN.Common
{
    public class AES
    {
        #region Properties

        /// <summary>
        /// Its UTF-8 bytes become the cipher key, so their count must be a valid AES key size (16,
        /// 24 or 32 bytes), or CreateEncryptor/CreateDecryptor throws and the caller gets null.
        /// </summary>
        private static string Key
        {
            get { return "PLACEHOLDER_AES_KEY_32_CHARACTER"; }
        }

        /// <summary>
        /// Its UTF-8 bytes become the IV and must match the 16-byte block size of the
        /// Rijndael.Create() default.
        /// </summary>
        private static string IV
        {
            get { return "PLACEHOLDER_IV16"; }
        }
        #endregion

        #region Method

        public static string AESEncrypt(string plainStr)
        {
            byte[] keyArray = UTF8Encoding.UTF8.GetBytes(Key);
            byte[] ivArray = UTF8Encoding.UTF8.GetBytes(IV);
            // This runs outside the try, so a null plainStr throws instead of returning null.
            byte[] toEncryptArray = Encoding.UTF8.GetBytes(plainStr);

            string retStr = null;

            Rijndael aes = Rijndael.Create();
            try
            {
                using (MemoryStream mStream = new MemoryStream())
                {
                    using (CryptoStream cStream = new CryptoStream(mStream, aes.CreateEncryptor(keyArray, ivArray), CryptoStreamMode.Write))
                    {
                        cStream.Write(toEncryptArray, 0, toEncryptArray.Length);
                        // FlushFinalBlock must run before ToArray so that the padded last block is
                        // in the MemoryStream; without it the output would be short.
                        cStream.FlushFinalBlock();
                        retStr = Convert.ToBase64String(mStream.ToArray());
                    }
                }
            }
            catch { }

            aes.Clear();

            return retStr;
        }

        public static string AESEncrypt(string plainStr, bool returnNull)
        {
            string encryptStr = AESEncrypt(plainStr);
            // If returnNull is true, a failure gives null; if it is false, a failure gives
            // string.Empty.
            return returnNull ? encryptStr : ((encryptStr == null) ? string.Empty : encryptStr);
        }

        public static string AESDecrypt(string encryptStr)
        {
            byte[] keyArray = UTF8Encoding.UTF8.GetBytes(Key);
            byte[] ivArray = UTF8Encoding.UTF8.GetBytes(IV);
            // Base64 decoding runs outside the try, so null or malformed input throws rather than
            // returning null.
            byte[] toEncryptArray = Convert.FromBase64String(encryptStr);

            string retStr = null;

            Rijndael aes = Rijndael.Create();
            try
            {
                using (MemoryStream mStream = new MemoryStream())
                {
                    using (CryptoStream cStream = new CryptoStream(mStream, aes.CreateDecryptor(keyArray, ivArray), CryptoStreamMode.Write))
                    {
                        cStream.Write(toEncryptArray, 0, toEncryptArray.Length);
                        cStream.FlushFinalBlock();
                        retStr = UTF8Encoding.UTF8.GetString(mStream.ToArray());
                    }
                }
            }
            catch { }

            aes.Clear();

            return retStr;
        }

        public static string AESDecrypt(string encryptStr, bool returnNull)
        {
            string decryptStr = AESDecrypt(encryptStr);
            return returnNull ? decryptStr : ((decryptStr == null) ? string.Empty : decryptStr);
        }
        #endregion
    }
}
