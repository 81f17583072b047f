using System;
using System.Text;

namespace BriveTor.Accounts
{
    /// <summary>
    /// Кодировщик пароля
    /// </summary>
    public static class PasswordEncoder
    {
        /// <summary>
        /// Хеширование строки
        /// </summary>
        public static string Encode(string value)
        {
            var md5 = System.Security.Cryptography.MD5.Create();
            var inputBytes = Encoding.Default.GetBytes(value);
            var hash = md5.ComputeHash(inputBytes);
            // convert byte array to hex string
            var sb = new StringBuilder();
            for (int i = 0; i < hash.Length; i++)
            {
                sb.Append(hash[i].ToString("x2"));
            }
            return sb.ToString();
        }

        public static bool Verify(string password, string hash)
        {
            return string.Equals(Encode(password), hash, StringComparison.InvariantCultureIgnoreCase);
        }
    }
}
