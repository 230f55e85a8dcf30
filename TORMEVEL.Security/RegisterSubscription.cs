/*
 * Builds the registerSubscription mutation and parses its reply into a PublicRegisterSubscription.
 * GetResponse follows the same path as in CheckSubscription: read data.<operationName>, convert
 * expire_at and duration_in_months only when they are not JSON null, and return null on any
 * exception.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TORMEVEL.Security
{
    public class RegisterSubscription : Graphql
    {
        public RegisterSubscription(string email, string password, string name, string application_key) :
            base("registerSubscription", Mutations.registerSubscriptionMutation)
        {
            // subscription_type is always "storage"; callers cannot choose another type through
            // this constructor.
            this.variables = new
            {
                email = email,
                password = password,
                name = name,
                application_key = application_key,
                subscription_type = "storage"
            };

        }

        public PublicRegisterSubscription GetResponse(string json)
        {
            try
            {
                JObject o = (JObject)JsonConvert.DeserializeObject(json);
                JToken jt = (JToken)o["data"][operationName];
                DateTime? dt = null;
                // An absent expire_at key makes the Type read throw, so the whole result becomes
                // null rather than a partly filled object.
                if (jt["expire_at"].Type != JTokenType.Null) dt = Convert.ToDateTime(jt["expire_at"]);

                // A JSON null duration becomes 0, so a null duration_in_months never comes out of
                // this method.
                return new PublicRegisterSubscription()
                {
                    key = (string)jt["key"],
                    key_signature = (string)jt["key_signature"],
                    expire_at = dt,
                    error_code = (string)jt["error_code"],
                    duration_in_months = jt["duration_in_months"].Type != JTokenType.Null ? Convert.ToInt32(jt["duration_in_months"]) : 0
                };


             }
            catch
            {
                return null;
            }

        }

    }
}
