/*
 * Builds the unregisterLicense mutation; its four variables must keep the same names as the
 * required parameters of Mutations.unregisterLicenseQ, because they are serialized unchanged.
 */
namespace TORMEVEL.Security
{
    public class UnregisterLicense : Graphql
    {
        public UnregisterLicense(string email, string password, string customer_app_key, string application_key) :
            base("unregisterLicense", Mutations.unregisterLicenseQ)
        {
            this.variables = new
            {
                email = email,
                password = password,
                customer_app_key = customer_app_key,
                application_key = application_key,
            };
        }

  
    }
}
