/*
 * Holds one user's login and password; the two-argument constructor stores only the encoded
 * password.
 */
namespace BriveTor.Accounts
{
    public class Account
    {
        public string Login { get; set; }
        public string Password { get; set; }

        /// <summary>
        /// XmlSerializer needs this parameterless constructor to read accounts back from the
        /// archive.
        /// </summary>
        public Account()
        { }
        public Account(string login)
        {
            Login = login;
        }
        public Account(string login, string password)
        {
            Login = login;
            Password = PasswordEncoder.Encode(password);
        }

        public override string ToString()
        {
            return Login;
        }
    }
}
