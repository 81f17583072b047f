/*
 * Turns passwords into stored strings and checks passwords against them. Encode always produces
 * the salted PBKDF2 form. Verify accepts both that form and an unsalted MD5 hex form, choosing
 * between them by how many colon-separated parts the stored string has.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace BriveTor.Accounts
{
    /// <summary>
    /// Кодировщик пароля
    /// </summary>
    public static class PasswordEncoder
    {
        private const int SALT_SIZE = 16;
        private const int HASH_SIZE = 32;
        private const int ITERATIONS = 100000;

        /// <summary>
        /// Хеширование строки: PBKDF2 (SHA-256) со случайной солью, в виде "итерации:соль:хеш"
        /// </summary>
        public static string Encode(string value)
        {
            // A fresh random 16-byte salt is made on every call, so encoding the same password
            // twice gives different strings that both verify.
            var salt = new byte[SALT_SIZE];
            using (var rng = RandomNumberGenerator.Create())
                rng.GetBytes(salt);
            return string.Format("{0}:{1}:{2}", ITERATIONS, Convert.ToBase64String(salt), Derive(value, salt, ITERATIONS));
        }

        private static string Derive(string value, byte[] salt, int iterations)
        {
            using (var pbkdf2 = new Rfc2898DeriveBytes(Encoding.UTF8.GetBytes(value), salt, iterations, HashAlgorithmName.SHA256))
                return Convert.ToBase64String(pbkdf2.GetBytes(HASH_SIZE));
        }

        /// <summary>
        /// Хеш прежнего формата: MD5 без соли, hex
        /// </summary>
        private static string EncodeMD5(string value)
        {
            var md5 = System.Security.Cryptography.MD5.Create();
            var inputBytes = Encoding.Default.GetBytes(value);
            var hash = md5.ComputeHash(inputBytes);
            // convert byte array to hex string
            var sb = new StringBuilder();
            for (int i = 0; i < hash.Length; i++)
            {
                // Each byte becomes two lowercase hex digits, so the 16-byte MD5 hash gives 32
                // characters.
                sb.Append(hash[i].ToString("x2"));
            }
            return sb.ToString();
        }

        public static bool Verify(string password, string hash)
        {
            // Accounts saved before salted hashes still hold the MD5 form.
            var parts = (hash ?? "").Split(':');
            // Base64 never contains ':', so the salted form always splits into exactly three
            // parts. A null hash becomes one empty part and falls to the MD5 comparison, which
            // then returns false.
            if (parts.Length != 3)
                return string.Equals(EncodeMD5(password), hash, StringComparison.InvariantCultureIgnoreCase);
            // The iteration count and salt are read from the stored string, so hashes made with
            // other counts still verify. Malformed parts make Parse or FromBase64String throw.
            return string.Equals(Derive(password, Convert.FromBase64String(parts[1]), int.Parse(parts[0])), parts[2]);
        }
    }
}
