namespace ReserveInfo
{
    /// <summary>
    /// 配置中保存的密码的加密/解密，用 VALVAFEN.Common.AES
    /// </summary>
    public static class EncryptHelper
    {
        /// <summary>
        /// Null or empty stays as it is, so an unset password reads back as unset.
        /// </summary>
        public static string RMEncryption(string plainStr)
        {
            return string.IsNullOrEmpty(plainStr) ? plainStr : VALVAFEN.Common.AES.AESEncrypt(plainStr);
        }

        public static string RMDecryption(string encryptStr)
        {
            return string.IsNullOrEmpty(encryptStr) ? encryptStr : VALVAFEN.Common.AES.AESDecrypt(encryptStr);
        }
    }
}
