namespace DeviceCommon
{
    /// <summary>
    /// 2016-05-12 之后加密保存的工程文件的解密。
    /// The key those files were written with is nowhere in the code, so an encrypted file cannot be
    /// read here: Decrypt hands the text back as it is and the caller rejects the file (its check
    /// for "myCompanyProjectTypeEnum" fails). Plain project files never come here.
    /// </summary>
    public static class DesEncrypt
    {
        public static string Decrypt(byte[] cipherBytes, string text)
        {
            return text;
        }
    }
}
