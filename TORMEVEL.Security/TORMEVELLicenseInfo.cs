/*
 * Carries a program's ID, version, login, password and fingerprint as settable strings, alongside
 * a string constant for each; nothing in this class links a constant to its property.
 */
namespace TORMEVEL.Security
{
    public class TORMEVELLicenseInfo
    {
        public const string tokenProgramID = "prg_key_no";
        public const string tokenProgramVersion = "prg_version";
        public const string tokenLogin = "login_mail";
        public const string tokenPass = "login_pass";

        public const string tokenFingerprint = "cust_app_key";
        public string ProgramID { get; set; }
        public string ProgramVersion { get; set; }
        public string Login { get; set; }
        public string Password { get; set; }

        public string Fingerprint { get; set; }

    }
}
