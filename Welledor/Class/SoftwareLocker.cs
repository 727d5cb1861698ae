using System.Security.Cryptography;
using System.Text;

namespace Welledor.SoftwareLocker
{
    /// <summary>
    /// The activation key that the program expects for this machine: derived one way from the machine
    /// id and a code, so that it cannot be turned back into either.
    /// </summary>
    public static class Encryption
    {
        public static string MakePassword(string machineId, string code)
        {
            using (var sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes((machineId ?? "") + "|" + code));
                var sb = new StringBuilder();
                for (int i = 0; i < 20; i++)
                    sb.Append(hash[i].ToString("X2"));
                return sb.ToString();
            }
        }
    }
}
