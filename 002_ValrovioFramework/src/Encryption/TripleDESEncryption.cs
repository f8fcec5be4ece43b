using System.Security.Cryptography;
using System.Text;

namespace Valrovio.Framework.Encryption
{
    /// <summary>
    /// TripleDES (CBC, PKCS7) over UTF-8 text. The key is 16 or 24 bytes; TripleDES takes an
    /// 8-byte IV, so the first 8 bytes of iv are used (callers pass the key as the iv).
    /// </summary>
    public static class TripleDESEncryption
    {
        public static byte[] EncryptDataToBytes(byte[] key, byte[] iv, string data)
        {
            using (TripleDES tripleDes = Create(key, iv))
            using (ICryptoTransform encryptor = tripleDes.CreateEncryptor())
            {
                byte[] plain = Encoding.UTF8.GetBytes(data);
                return encryptor.TransformFinalBlock(plain, 0, plain.Length);
            }
        }

        public static string DecryptDataFromByte(byte[] data, byte[] key, byte[] iv)
        {
            using (TripleDES tripleDes = Create(key, iv))
            using (ICryptoTransform decryptor = tripleDes.CreateDecryptor())
            {
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }

        private static TripleDES Create(byte[] key, byte[] iv)
        {
            TripleDES tripleDes = TripleDES.Create();
            tripleDes.Key = key;
            byte[] blockIv = new byte[tripleDes.BlockSize / 8];
            System.Array.Copy(iv, blockIv, blockIv.Length);
            tripleDes.IV = blockIv;
            return tripleDes;
        }
    }
}
