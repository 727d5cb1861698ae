/*
 * Stores a string in a file encrypted with Triple DES and reads it back. WriteFile ASCII-encodes
 * the text, encrypts it with the shared static key and iv, and appends a zero byte. ReadFile
 * decrypts with the same pair and collects characters until that zero byte.
 */
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Welledor
{
    class FileReadWrite
    {
        /// <summary>
        /// Shared by both methods, so changing it makes earlier files unreadable.
        /// </summary>
        public static byte[] key = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24 };
        static byte[] iv = new byte[8];

        public static string ReadFile(string FilePath)
        {

            FileInfo fInfo = new FileInfo(FilePath);
            if (!fInfo.Exists)
                return string.Empty;             //avali ni ustei l bol hooson

            FileStream fStream = new FileStream(FilePath, FileMode.Open, FileAccess.Read);
            
            TripleDES DES = new TripleDESCryptoServiceProvider();
            CryptoStream cs = new CryptoStream(fStream, DES.CreateDecryptor(key, iv), CryptoStreamMode.Read);
            StringBuilder strB = new StringBuilder();
            int cahrIn;
            // The file length bounds the loop because the ciphertext is never shorter than the
            // text it holds.
            for (int i = 0; i < fStream.Length; i++)
            {
                cahrIn = cs.ReadByte();

                // Zero is the terminator WriteFile appends, so reading stops there.
                if (cahrIn == 0)
                {
                    break;
                }
                else
                {
                    strB.Append(System.Convert.ToChar(cahrIn));
                }
            }
            cs.Close();
            fStream.Close();
            return strB.ToString();
        }

        public static void WriteFile(string FilePath, string Data)
        {
            FileStream fStream = new FileStream(FilePath, FileMode.OpenOrCreate, FileAccess.Write);
            TripleDES DES = new TripleDESCryptoServiceProvider();
            CryptoStream cs = new CryptoStream(fStream, DES.CreateEncryptor(key, iv), CryptoStreamMode.Write);
            byte[] DataBytes = System.Text.Encoding.ASCII.GetBytes(Data);
            cs.Write(DataBytes, 0, DataBytes.Length);   // ene l bgaa  data bna
            // Terminator that ReadFile uses to find the end of the text.
            cs.WriteByte(0); ;
            cs.Close();

            fStream.Close();
        }
    }
}
