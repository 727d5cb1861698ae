/*
 * Stores a string on disk encrypted with Triple DES and reads it back, using one shared static key
 * and a fixed eight-byte IV for both directions. WriteFile encrypts ASCII bytes plus a trailing
 * zero byte into a temp file, then swaps that file into place. ReadFile decrypts byte by byte up
 * to that zero. Both retry on IOException with a 120 ms pause, so a file briefly held by another
 * process can still be reached. ReadFile turns a missing file, a decryption error or exhausted
 * retries into an empty string, while WriteFile throws.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace Welledor
{
    public static class FileReadWrite
    {
        // Placeholder key.
        public static byte[] key = {
            1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24
        };

        /// <summary>
        /// Eight bytes matches the Triple DES block size; read and write must use the same IV for
        /// the first block to decrypt correctly.
        /// </summary>
        private static readonly byte[] iv = new byte[8];

        public static string ReadFile(string filePath)
        {
            if (string.IsNullOrWhiteSpace(filePath))
            {
                return string.Empty;
            }

            if (!File.Exists(filePath))
            {
                return string.Empty;
            }

            // Up to three tries; after the third IOException the loop ends and an empty string is
            // returned.
            for (int attempt = 0; attempt < 3; attempt++)
            {
                try
                {
                    // FileShare.ReadWrite lets the read proceed while another handle has the file
                    // open for writing.
                    using (FileStream fStream = new FileStream(
                        filePath,
                        FileMode.Open,
                        FileAccess.Read,
                        FileShare.ReadWrite))
                    {
                        using (TripleDESCryptoServiceProvider cryp = new TripleDESCryptoServiceProvider())
                        {
                            using (ICryptoTransform transform = cryp.CreateDecryptor(key, iv))
                            {
                                using (CryptoStream cStream = new CryptoStream(fStream, transform, CryptoStreamMode.Read))
                                {
                                    StringBuilder strBuilder = new StringBuilder();

                                    // Write File kiny adag n null ekleltei butvr.
                                    // Tiim ch bas terugeer unshvvleed bas odoogiin hurtel l butvr
                                    // setgej unshih bolino.
                                    int val;
                                    while ((val = cStream.ReadByte()) != -1)
                                    {
                                        // Each byte is cast straight to char, so only ASCII text
                                        // written by WriteFile round-trips as it was.
                                        if (val == 0)
                                        {
                                            // String terminator.
                                            break;
                                        }

                                        strBuilder.Append((char)val);
                                    }

                                    return strBuilder.ToString();
                                }
                            }
                        }
                    }
                }
                catch (IOException)
                {
                    Thread.Sleep(120);
                }
                catch (CryptographicException)
                {
                    // A wrong key, a wrong IV or damaged data shows up here as a padding error,
                    // and retrying cannot help, so it returns at once.
                    return string.Empty;
                }
            }

            return string.Empty;
        }

        public static void WriteFile(string filePath, string data)
        {
            if (string.IsNullOrWhiteSpace(filePath))
            {
                throw new ArgumentException("FilePath хоосон байна");
            }

            // GetDirectoryName gives an empty string for a bare file name, and then no folder is
            // created.
            string dir = Path.GetDirectoryName(filePath);
            if (!string.IsNullOrEmpty(dir))
            {
                Directory.CreateDirectory(dir);
            }

            // Writing to a side file first leaves the existing file untouched if encryption or
            // writing fails partway.
            string tempPath = filePath + ".tmp";

            for (int attempt = 0; attempt < 5; attempt++)
            {
                try
                {
                    using (FileStream fStream = new FileStream(
                        tempPath,
                        FileMode.Create,
                        FileAccess.Write,
                        FileShare.Read))
                    {
                        using (TripleDESCryptoServiceProvider cryp = new TripleDESCryptoServiceProvider())
                        {
                            using (ICryptoTransform transform = cryp.CreateEncryptor(key, iv))
                            {
                                using (CryptoStream cStream = new CryptoStream(
                                    fStream,
                                    transform,
                                    CryptoStreamMode.Write))
                                {
                                    // Encoding.ASCII turns each non-ASCII character into '?', so
                                    // such text does not survive a round trip; null data is
                                    // written as empty.
                                    byte[] bytes = Encoding.ASCII.GetBytes(data ?? "");
                                    cStream.Write(bytes, 0, bytes.Length);

                                    // Decrypt болгосон File-ын төгсгөл гэдгийг мэдэхийн тулд манай зарчмаар null ашиглаж буй.
                                    cStream.WriteByte((byte)0);

                                    // Must run before Flush(true) so the padded final block is
                                    // already in the stream when it is forced to disk.
                                    cStream.FlushFinalBlock();
                                    fStream.Flush(true);
                                }
                            }
                        }
                    }

                    // File.Replace needs an existing target, so File.Move is used when there is
                    // none yet.
                    if (File.Exists(filePath))
                    {
                        File.Replace(tempPath, filePath, null);
                    }
                    else
                    {
                        File.Move(tempPath, filePath);
                    }

                    return;
                }
                catch (IOException)
                {
                    // Five attempts with a 120 ms pause after each failure give about 600 ms of
                    // waiting before the final IOException; other exception types propagate at
                    // once.
                    Thread.Sleep(120);
                }
            }

            throw new IOException("Лиценз/тохиргооны файл түгжигдсэн байна: " + filePath);
        }
    }
}
