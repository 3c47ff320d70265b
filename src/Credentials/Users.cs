/*
 * Holds an email and password pair as plain settable strings.
 */
namespace LorreNo.Credentials
{
    public class Users
    {
        public string Email { get; set; }
        public string Password { get; set; }
    }
}
