/*
 * Holds the signed-in user's account fields and permission strings in static properties, which
 * VerifyUser fills during login and authorization.
 */
namespace Obnodex
{
    public class UserInfo
    {
        public static string Username { get; set; }
        public static string Password { get; set; }
        public static byte Authority { get; set; }
        public static string PIN { get; set; }
        public static bool UserAuth { get; set; }
        public static string UserAuthLevel { get; set; }
        public static string UserAuthSectionLevel { get; set; }

    }
}
