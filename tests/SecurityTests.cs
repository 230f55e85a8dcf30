/*
 * Tests the GraphQL request classes and their reply parsing. Each request serializes through
 * ToString to a JSON body with operationName, a mutation query and variables. Replies are read
 * back by GetValue, GetErrors, GetErrorCode and the subscription GetResponse methods, which return
 * null, an empty string or an undefined code on unusable input. The fingerprint test checks the
 * hex format and that a value is computed once per instance.
 */
using System;
using Newtonsoft.Json.Linq;
using TORMEVEL.Security;
using Xunit;

namespace Tests
{
    public class SecurityTests
    {
        [Fact]
        public void RequestBodiesCarryOperationQueryAndVariables()
        {
            // Typed as the base Graphql array so one loop checks the shared body layout. The names
            // array lists the operations in the same order.
            Graphql[] requests =
            {
                new RegisterLicense("a@b.c", "pw", "KEY", "APP", "5", "dev"),
                new UnregisterLicense("a@b.c", "pw", "KEY", "APP"),
                new CheckLicense("KEY", "a@b.c", "dev"),
                new RegisterSubscription("a@b.c", "pw", "name", "APP"),
                new CheckSubscription("SIG"),
            };
            string[] names = { "registerLicense", "unregisterLicense", "checkLicense", "registerSubscription", "checkSubscription" };
            for (int i = 0; i < requests.Length; i++)
            {
                JObject body = JObject.Parse(requests[i].ToString());
                Assert.Equal(names[i], (string)body["operationName"]);
                Assert.Contains("mutation " + names[i], (string)body["query"]);
            }
            // Constructor arguments go into variables. RegisterSubscription always sends
            // subscription_type storage, a value none of its arguments carry.
            Assert.Equal("KEY", (string)JObject.Parse(requests[0].ToString())["variables"]["customer_app_key"]);
            Assert.Equal("storage", (string)JObject.Parse(requests[3].ToString())["variables"]["subscription_type"]);
            Assert.Equal("SIG", (string)JObject.Parse(requests[4].ToString())["variables"]["subscription_signature"]);
        }

        [Fact]
        public void GetValueReadsTheOperationOrGivesNull()
        {
            var r = new RegisterLicense("a", "b", "c", "d", "e", "f");
            // GetValue returns the token under data.<operation>. Text that is not JSON and a reply
            // without data both give null rather than throwing.
            Assert.Equal("ok", ((JToken)r.GetValue("{\"data\":{\"registerLicense\":\"ok\"}}")).ToString());
            Assert.Null(r.GetValue("not json"));
            Assert.Null(r.GetValue("{\"errors\":[]}"));
        }

        [Fact]
        public void GetErrorsJoinsMessagesAndTellsEmptyFromMissing()
        {
            // Messages are comma-joined inside parentheses. An empty errors array gives () and a
            // missing errors key gives an empty string, so the two cases stay apart.
            Assert.Equal("(a,b)", Graphql.GetErrors("{\"errors\":[{\"message\":\"a\"},{\"message\":\"b\"}]}"));
            Assert.Equal("()", Graphql.GetErrors("{\"errors\":[]}"));
            Assert.Equal("", Graphql.GetErrors("{\"data\":{}}"));
        }

        [Fact]
        public void ErrorCodesAreSearchedInTheirOrder()
        {
            // The text lists err_license_find first, yet err_license_all_taken wins, so the code's
            // own search order decides, not the position in the text.
            Assert.Equal(RegisterLicense.RegisterLicenseErrorCode.err_license_all_taken,
                RegisterLicense.GetErrorCode("err_license_find err_license_all_taken err_customer_mail_pass"));
            Assert.Equal(RegisterLicense.RegisterLicenseErrorCode.err_customer_mail_pass,
                RegisterLicense.GetErrorCode("err_license_save err_customer_mail_pass"));
            Assert.Equal(RegisterLicense.RegisterLicenseErrorCode.err_license_find, RegisterLicense.GetErrorCode("x err_license_find"));
            // With no known code present, the result is err_undefined.
            Assert.Equal(RegisterLicense.RegisterLicenseErrorCode.err_undefined, RegisterLicense.GetErrorCode("{}"));
        }

        [Fact]
        public void SubscriptionRepliesTellNullFromMissingFields()
        {
            var reg = new RegisterSubscription("a", "b", "c", "d");
            var r = reg.GetResponse("{\"data\":{\"registerSubscription\":{\"key\":\"K\",\"key_signature\":\"S\",\"duration_in_months\":12,\"expire_at\":\"2027-01-31T00:00:00\",\"error_code\":null}}}");
            Assert.Equal("K", r.key);
            Assert.Equal("S", r.key_signature);
            Assert.Equal(12, r.duration_in_months);
            Assert.Equal(new DateTime(2027, 1, 31), r.expire_at);
            Assert.Null(r.error_code);

            var chk = new CheckSubscription("s");
            // A null duration becomes 0, while a null expire_at stays null.
            var c = chk.GetResponse("{\"data\":{\"checkSubscription\":{\"key\":\"K\",\"subscription_type\":\"storage\",\"duration_in_months\":null,\"expire_at\":null,\"error_code\":\"E\"}}}");
            Assert.Equal("storage", c.subscription_type);
            Assert.Equal(0, c.duration_in_months);
            Assert.Null(c.expire_at);
            Assert.Equal("E", c.error_code);

            // Replies that lack fields, rather than holding null, make GetResponse return null.
            Assert.Null(chk.GetResponse("{\"data\":{\"checkSubscription\":{\"key\":\"K\"}}}"));
            Assert.Null(reg.GetResponse("{\"data\":{\"registerSubscription\":{\"key\":\"K\",\"expire_at\":null}}}"));
        }

        [Fact]
        public void FingerprintIsAnMd5HashComputedOnceAndCached()
        {
            using (var fp = new TORMEVELFingerPrintFast())
            {
                string debug;
                // The value must be 32 uppercase hex digits, with an empty debug text.
                string first = fp.Value("K", out debug);
                Assert.Matches("^[0-9A-F]{32}$", first);
                Assert.Equal("", debug);
                // A later call with another key returns the first value, which is cached. A new
                // instance given that other key yields a different value.
                Assert.Equal(first, fp.Value("other key", out debug));
                using (var other = new TORMEVELFingerPrintFast())
                    Assert.NotEqual(first, other.Value("other key", out debug));
            }
        }
    }
}
