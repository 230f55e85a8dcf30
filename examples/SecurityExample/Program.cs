using System;
using System.IO;
using TORMEVEL.Security;

// The calling program's part: builds the licence and subscription requests for the machine's
// fingerprint and reads a reply given as a JSON file. Sending them is left to the caller.
class Program
{
    static void Main(string[] args)
    {
        string debug;
        string key;
        using (var fp = new TORMEVELFingerPrintFast())
            key = fp.Value("ExampleProgram", out debug);
        Console.WriteLine("fingerprint: " + key);

        var register = new RegisterLicense("user@example.com", "secret", key, "APP-1", "5", Environment.MachineName);
        var registerSubscription = new RegisterSubscription("user@example.com", "secret", "Example", "APP-1");
        var checkSubscription = new CheckSubscription("signature");
        Graphql[] requests = { register, new UnregisterLicense("user@example.com", "secret", key, "APP-1"),
            new CheckLicense(key, "user@example.com", Environment.MachineName), registerSubscription, checkSubscription };
        foreach (Graphql g in requests)
            Console.WriteLine(g.operationName + ": " + g);

        // Without a reply file, only the requests are printed.
        if (args.Length == 0) return;
        // The same reply text is handed to every parser. Results that come back null are not
        // printed.
        string reply = File.ReadAllText(args[0]);
        Console.WriteLine("errors: " + Graphql.GetErrors(reply));
        Console.WriteLine("registerLicense value: " + register.GetValue(reply));
        Console.WriteLine("registerLicense error code: " + RegisterLicense.GetErrorCode(reply));
        PublicRegisterSubscription rs = registerSubscription.GetResponse(reply);
        if (rs != null)
            Console.WriteLine("registerSubscription: key={0} signature={1} months={2} expires={3} error={4}",
                rs.key, rs.key_signature, rs.duration_in_months, rs.expire_at, rs.error_code);
        PublicCheckSubscription cs = checkSubscription.GetResponse(reply);
        if (cs != null)
            Console.WriteLine("checkSubscription: key={0} type={1} months={2} expires={3} error={4}",
                cs.key, cs.subscription_type, cs.duration_in_months, cs.expire_at, cs.error_code);
    }
}
