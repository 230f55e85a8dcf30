/*
 * Builds the checkLicense mutation request; its variables object carries the customer app key,
 * email and device name, which the base class serializes.
 */
namespace TORMEVEL.Security
{
    public class CheckLicense : Graphql
    {
        public CheckLicense(string customer_app_key, string email, string device_name) :
            base("checkLicense", Mutations.checkLicenseQ)
        {
            this.variables = new
            {
                customer_app_key = customer_app_key,
                email = email,
                device_name = device_name
            };
        }
    }
}
