/*
 * Builds the checkSubscription mutation from a subscription signature and turns the server's JSON
 * reply into a PublicCheckSubscription. GetResponse reads the object at data.<operationName>, so
 * the reply must come from this same operation, and any parse failure or missing field yields null
 * rather than an exception.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TORMEVEL.Security
{
    public class CheckSubscription : Graphql
    {
        public CheckSubscription(string subscription_signature) :
            base("checkSubscription", Mutations.checkSubscriptionMutation)
        {
            this.variables = new
            {
                subscription_signature = subscription_signature
            };
        }

 
        public PublicCheckSubscription GetResponse(string json)
        {
            try
            {
                JObject o = (JObject)JsonConvert.DeserializeObject(json);
                JToken jt = (JToken)o["data"][operationName];

                DateTime? dt = null;
                // A JSON null expire_at stays null; if the key is absent, jt["expire_at"] is null,
                // reading its Type throws and the catch returns null.
                if (jt["expire_at"].Type != JTokenType.Null) dt = Convert.ToDateTime(jt["expire_at"]);

                // duration_in_months falls back to 0, not null, when the server sends JSON null,
                // so callers never get a null duration from this method.
                return new PublicCheckSubscription()
                {
                    key = (string)jt["key"],
                    subscription_type = (string)jt["subscription_type"],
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
