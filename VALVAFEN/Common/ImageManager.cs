/*
 * Turns objects and byte arrays into gzip-compressed, Rijndael-encrypted bytes and back, converts
 * between byte arrays and System.Drawing images, and reads and writes image bytes as files.
 * ObjectToByte and ByteToObject form one round trip: BinaryFormatter serialization, gzip, then
 * encryption, and the reverse on the way back. EncryptBytes and DecryptBytes do the same for raw
 * bytes without serialization. The four crypto methods share only the static key field, so data
 * decrypts only where that same key string is used. Every public method catches its own
 * exceptions, logs them through Logger and returns null or false instead of throwing, so callers
 * must check for those values.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;

namespace VALVAFEN.Common
{
    public static class ImageManager
    {
        #region field

        /// <summary>
        /// Shared by all four encrypt/decrypt methods; its UTF-8 byte length must be a valid
        /// Rijndael key size (16, 24 or 32 bytes), otherwise assigning rDel.Key throws and each
        /// method logs and returns null.
        /// </summary>
        private static string key = "YOUR_32_CHARACTER_ENCRYPTION_KEY";
        #endregion

        /// <summary>
        /// 把对象转换成二进制流 对二进制流进行压缩加密
        /// </summary>
        /// <param name="obj">对象</param>
        /// <returns></returns>
        public static byte[] ObjectToByte(object obj)
        {
            try
            {
                MemoryStream ms = new MemoryStream();
                IFormatter iFormatter = new BinaryFormatter();
                iFormatter.Serialize(ms, obj);
                byte[] buffer = ms.GetBuffer();
                ms.Close();

                // If CompressBytes fails it returns null, so the following GetBuffer call throws
                // and the catch below turns the whole call into null.
                MemoryStream msCompress = CompressBytes(buffer);
                byte[] compressBytes = msCompress.GetBuffer();

                byte[] keyArray = UTF8Encoding.UTF8.GetBytes(key);
                RijndaelManaged rDel = new RijndaelManaged();
                rDel.Key = keyArray;
                // ECB uses no IV, so ByteToObject can rebuild a matching decryptor from the key
                // alone; mode and padding must stay identical in all four crypto methods or
                // decryption fails.
                rDel.Mode = CipherMode.ECB;
                rDel.Padding = PaddingMode.PKCS7;
                ICryptoTransform cTransform = rDel.CreateEncryptor();
                // PKCS7 always pads to the next 16-byte block, e.g. 20 input bytes give 32
                // encrypted bytes and 32 input bytes give 48.
                byte[] resultArys = cTransform.TransformFinalBlock(compressBytes, 0, compressBytes.Length);

                return resultArys;
            }
            catch (Exception ex)
            {
                Logger.Write("对象转换成二进制流并加密的过程出错,ImageMananger.ObjectToByte()." + ex.ToString());
                return null;
            }
        }

        public static byte[] EncryptBytes(byte[] bytes, bool compressed)
        {
            try
            {
                byte[] compressBytes = null;
                MemoryStream msCompress;
                // Pass compressed as true only for bytes that are already gzip data, because
                // DecryptBytes always decompresses after decrypting and would otherwise fail and
                // return null.
                if (!compressed)
                {
                    msCompress = CompressBytes(bytes);
                    compressBytes = msCompress.GetBuffer();
                }
                else
                    compressBytes = bytes;
                byte[] keyArray = UTF8Encoding.UTF8.GetBytes(key);
                RijndaelManaged rDel = new RijndaelManaged();
                rDel.Key = keyArray;
                rDel.Mode = CipherMode.ECB;
                rDel.Padding = PaddingMode.PKCS7;
                ICryptoTransform cTransform = rDel.CreateEncryptor();
                byte[] resultArys = cTransform.TransformFinalBlock(compressBytes, 0, compressBytes.Length);

                return resultArys;
            }
            catch (Exception ex)
            {
                Logger.Write("压缩并加密二进制流的过程出错,ImageMananger.EncryptBytes()." + ex.ToString());
                return null;
            }
        }
        /// <summary>
        /// 二进制流解密后解压缩然后反序列化成对象
        /// </summary>
        /// <param name="bytes">byte[]数组</param>
        /// <returns></returns>
        public static object ByteToObject(byte[] bytes)
        {
            try
            {
                byte[] keyArray = UTF8Encoding.UTF8.GetBytes(key);
                RijndaelManaged rDel = new RijndaelManaged();
                rDel.Key = keyArray;
                rDel.Mode = CipherMode.ECB;
                rDel.Padding = PaddingMode.PKCS7;
                ICryptoTransform cTransform = rDel.CreateDecryptor();
                // A wrong key or truncated input breaks the PKCS7 padding check here, which throws
                // and ends in a logged null.
                byte[] resultArray = cTransform.TransformFinalBlock(bytes, 0, bytes.Length); //解密后的字节数
                // DecompressStream returns null on bad gzip data instead of throwing, so the
                // MemoryStream constructor on the next line throws and the catch returns null.
                byte[] uncompressedBytes = DecompressStream(new MemoryStream(resultArray));//解压缩

                MemoryStream ms = new MemoryStream(uncompressedBytes);
                IFormatter iFormatter = new BinaryFormatter();
                // Deserialization needs the serialized object's types to be loadable in this
                // process; the caller must cast the returned object to the expected type.
                object obj = iFormatter.Deserialize(ms);
                ms.Close();

                return obj;
            }
            catch (Exception ex)
            {
                Logger.Write("二进制流解密后并还原成对象的过程出错,ImageMananger.ByteToObject()." + ex.ToString());
                return null;
            }
        }
        public static byte[] DecryptBytes(byte[] bytes)
        {
            try
            {
                byte[] keyArray = UTF8Encoding.UTF8.GetBytes(key);
                RijndaelManaged rDel = new RijndaelManaged();
                rDel.Key = keyArray;
                rDel.Mode = CipherMode.ECB;
                rDel.Padding = PaddingMode.PKCS7;
                ICryptoTransform cTransform = rDel.CreateDecryptor();
                byte[] resultArray = cTransform.TransformFinalBlock(bytes, 0, bytes.Length); //解密后的字节数
                // Returns the decompressed bytes, so the output matches what was given to
                // EncryptBytes before its own compression step.
                byte[] uncompressedBytes = DecompressStream(new MemoryStream(resultArray));//解压缩

                return uncompressedBytes;
            }
            catch (Exception ex)
            {
                Logger.Write("解密并解压二进制流的过程出错,ImageMananger.DecryptBytes()." + ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// 将二进制压缩成流
        /// </summary>
        /// <param name="inBytes">二进制值</param>
        public static MemoryStream CompressBytes(byte[] inBytes)
        {
            try
            {
                MemoryStream outStream = new MemoryStream();
                using (MemoryStream inStream = new MemoryStream(inBytes))
                {
                    // The GZipStream must be disposed before outStream is read, because disposal
                    // writes the final compressed block and the gzip footer.
                    using (GZipStream gs = new GZipStream(outStream, CompressionMode.Compress))
                    {
                        inStream.CopyTo(gs);
                    }
                }
                return outStream;
            }
            catch (Exception ex)
            {
                Logger.Write("二进制压缩成流的过程出错,ImageMananger.CompressBytes()." + ex.ToString());
                return null;
            }
        }
        /// <summary>
        /// 将流解压縮成二进制
        /// </summary>
        /// <param name="inStream">流值</param>
        public static byte[] DecompressStream(MemoryStream inStream)
        {
            try
            {
                byte[] uncompressedBytes = null;
                // Copying the whole content with ToArray makes decompression start at offset 0
                // whatever inStream's Position is, and leaves inStream itself unread.
                MemoryStream tempMs = new MemoryStream(inStream.ToArray());
                using (MemoryStream outStream = new MemoryStream())
                {
                    using (GZipStream Decompress = new GZipStream(tempMs, CompressionMode.Decompress))
                    {
                        Decompress.CopyTo(outStream);
                        // Taken inside the using blocks, after CopyTo has drained the
                        // decompressor, so the array holds the complete output.
                        uncompressedBytes = outStream.ToArray();
                    }
                }
                return uncompressedBytes;
            }
            catch (Exception ex)
            {
                Logger.Write("流解压成二进制的过程出错,ImageMananger.DecompressStream()." + ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// 将二进制装换成流  
        /// </summary>
        /// <param name="inBytes">二进制值</param>
        public static MemoryStream BytesToStream(byte[] inBytes)
        {
            try
            {
                // A null array yields null rather than an exception.
                if (inBytes == null)
                    return null;
                MemoryStream inStream = new MemoryStream(inBytes);
                return inStream;
            }
            catch (Exception ex)
            {
                Logger.Write("二进制转换成流的过程出错,ImageMananger.BytesToStream()." + ex.ToString());
                return null;
            }
        }
        /// <summary>
        /// 将byte[]转成图(Image)
        /// </summary>
        /// <param name="bt">byte[]数组</param>
        /// <returns></returns>
        public static Image ReturnPhoto(byte[] bt)
        {
            try
            {
                if (bt == null)
                    return null;
                MemoryStream ms = new MemoryStream(bt);
                Image photo;
                // Image.FromStream needs its stream to stay open for the image's lifetime, so the
                // pixels are copied into a new Bitmap before the source and the stream are
                // released.
                using (Image source = Image.FromStream(ms))
                {
                    photo = new Bitmap(source);
                }
                ms.Dispose();
                return photo;
            }
            catch (Exception ex)
            {
                Logger.WriteSystemlog("将byte[]转换为图片的过程出错,ImageMananger.ReturnPhoto()." + ex.ToString());
                return null;
            }
        }
        /// <summary>
        /// 将object转成图(Image)
        /// </summary>
        /// <param name="bt">对象</param>
        /// <returns></returns>
        public static Image ReturnPhoto(object bt)
        {
            try
            {
                if (bt == null)
                    return null;
                // A byte[] passed with static type object reaches this overload, so it is
                // forwarded to the byte[] overload here instead of being serialized.
                if (bt is byte[])
                    return ReturnPhoto((byte[])bt);
                // Any other object is BinaryFormatter-serialized and the resulting buffer is
                // handed to the image decoder; if decoding fails, that overload logs and returns
                // null.
                MemoryStream ms = new MemoryStream();
                IFormatter iFormatter = new BinaryFormatter();
                iFormatter.Serialize(ms, bt);
                byte[] buffer = ms.GetBuffer();
                ms.Close();

                return ReturnPhoto(buffer);
            }
            catch (Exception ex)
            {
                Logger.Write("将Object转换为图片的过程出错,ImageMananger.ReturnPhoto()." + ex.ToString());
                return null;
            }
        }
        public static byte[] GetPhotobyte(Image img)
        {
            try
            {
                if (img == null)
                    return null;
                byte[] flairEx;
                using (MemoryStream stream = new MemoryStream())
                {
                    // Always saves as BMP, whatever the image's original format, so the bytes hold
                    // an uncompressed bitmap that ReturnPhoto(byte[]) can decode.
                    img.Save(stream, System.Drawing.Imaging.ImageFormat.Bmp);
                    flairEx = new byte[stream.Length];
                    // Save leaves the stream positioned at its end, so it is rewound before
                    // reading the bytes back.
                    stream.Position = 0;
                    stream.Read(flairEx, 0, Convert.ToInt32(stream.Length));
                }

                return flairEx;
            }
            catch (Exception ex)
            {
                Logger.Write("获取图片的二进制流的过程出错,ImageMananger.GetPhotobyte()." + ex.ToString());
                return null;
            }
        }

        public static bool SaveImageIntoLocalSystem(byte[] bs, string fileName)
        {
            try
            {
                string root = PathMg.GetRootPath();
                // Ensures the Files\Images directory exists, the same folder CreatImagePath builds
                // names in, even though the write goes to fileName as given.
                string path = PathMg.CheckPath(@"Files\Images");
                DirectoryMg.CreateDirectory(path);
                // An existing file counts as success and is left unchanged, so saving new bytes
                // under an existing name has no effect.
                if (File.Exists(fileName))
                    return true;
                else
                {
                    FileStream fs = File.Open(fileName, FileMode.OpenOrCreate, FileAccess.Write);
                    if (fs.CanWrite)
                    {
                        // A null bs throws here and the method returns false.
                        fs.Write(bs, 0, bs.Length);
                    }
                    fs.Close();
                }

                return true;
            }
            catch (Exception ex)
            {
                Logger.Write("图片保存的过程出错,ImageMananger.SaveImageIntoLocalSystem()." + ex.ToString());
                return false;
            }
        }

        public static byte[] GetImageFromLocalSystem(string fileName)
        {
            try
            {
                // A missing file returns null, the same value as a read error, so callers cannot
                // tell the two apart.
                if (File.Exists(fileName))
                {
                    FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                    byte[] buffer = new byte[fs.Length];
                    fs.Read(buffer, 0, buffer.Length);
                    return buffer;
                }

                return null;
            }
            catch (Exception ex)
            {
                Logger.Write("图片读取的过程出错,ImageMananger.GetImageFromLocalSystem()." + ex.ToString());
                return null;
            }
        }

        public static string CreatImagePath(string productName, string subserial, string imageKind)
        {
            string root = PathMg.GetRootPath();
            string path = PathMg.CheckPath(@"Files\Images");

            // Builds "<path>\<productName>_<subserial>_<imageKind>.abc"; e.g. "P1", "03" and
            // "front" give "<path>\P1_03_front.abc". Nothing checks whether the file exists or
            // whether the parts contain path characters.
            string fileName = string.Format("{0}\\{1}_{2}_{3}.abc", path, productName, subserial, imageKind);

            return fileName;
        }
    }
}
