/*
 * Builds the registerLicense mutation from account, application and device values, and maps a raw
 * reply to an error code by searching its text for known error names.
 */
using System;
using System.Linq;

namespace TORMEVEL.Security
{
    public class RegisterLicense : Graphql
    {
        /// <summary>
        /// The numeric values are fixed: err_undefined is -1 and the rest run 0 to 3, so casting to
        /// int gives stable numbers.
        /// </summary>
        public enum RegisterLicenseErrorCode { err_undefined = -1, err_customer_mail_pass = 0, err_license_save = 1, err_license_all_taken = 2, err_license_find = 3 };

        public RegisterLicense(string email, string password, string customer_app_key, string application_key, string key_version, string device_name) :
            base("registerLicense", Mutations.registerLicenseQ)
        {
            this.variables = new
            {
                email = email,
                password = password,
                customer_app_key = customer_app_key,
                application_key = application_key,
                key_version = key_version,
                device_name = device_name
            };

        }

        /// <summary>
        /// json must not be null, since Contains would throw. Checks run in the order written, so a
        /// reply naming both err_license_all_taken and err_customer_mail_pass yields
        /// err_license_all_taken, and a reply naming none yields err_undefined. Any occurrence
        /// counts, including one inside a message string.
        /// </summary>
        public static RegisterLicenseErrorCode GetErrorCode(string json)
        {
            if (json.Contains("err_license_all_taken")) return RegisterLicenseErrorCode.err_license_all_taken;
            if (json.Contains("err_customer_mail_pass")) return RegisterLicenseErrorCode.err_customer_mail_pass;
            if (json.Contains("err_license_save")) return RegisterLicenseErrorCode.err_license_save;
            if (json.Contains("err_license_find")) return RegisterLicenseErrorCode.err_license_find;

            return RegisterLicenseErrorCode.err_undefined;

        }
    }
}
