/*
 * Base for the GraphQL requests in this namespace: each subclass passes an operation name and
 * query text, then fills variables. ToString produces the request body, and the helpers read a
 * reply by looking under data.<operationName> or by collecting the errors array.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TORMEVEL.Security
{
    public class Graphql
    {
        public string operationName;
        public string query;
        public Object variables;


        public Graphql(string operationName, string query)
        {
            this.operationName = operationName;
            this.query = query;
        }

        public override string ToString()
        {
            // Newtonsoft serializes the three public fields, so the body is
            // {"operationName":...,"query":...,"variables":{...}}, and variable property names
            // must match the $names in the query.
            return JsonConvert.SerializeObject(this);
        }

        public virtual Object GetValue(string json)
        {

            try
            {
                JObject o = (JObject)JsonConvert.DeserializeObject(json);
                // Returns a JToken; a non-object root, a missing data key or any other exception
                // gives null.
                return  o["data"][operationName];
            }
            catch
            {
                return null;
            }

        }

        public static string GetErrors(string json)
        {

            try
            {
                JObject o = (JObject)JsonConvert.DeserializeObject(json);
                // With no errors key, o["errors"] is null, the query throws and the method returns
                // "".
                var ear = from err in o["errors"] select err;
                string msg = "";
                foreach(JToken t in ear )
                {
                    if (msg.Length > 0) msg += ",";

                    msg += string.Format("{0}", t["message"]);
                    
                }

                // Example: messages "a" and "b" give "(a,b)"; an empty errors array gives "()".
                msg = "(" + msg + ")";
               
                return msg;
            }
            catch
            {
                return ("");
            }
            
        }
 

    }
}
