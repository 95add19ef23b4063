/*
 * Runs one command against the account API from the command line and prints what comes back. The
 * first two arguments give the secure and standard service URIs, and the third picks the command.
 * The commands create an account, sign in, ask for a password reset email, or send an exception
 * report. Sign-in fetches the account twice: once directly and once through BeginInvokeStandard,
 * whose callback releases the waiting main thread. The exit code is 0 on success and 1 when Fail
 * is reached.
 */
using System;
using System.Linq;
using System.Threading;
using AppsApiWrapper;

namespace ApiExample
{
    /// <summary>
    /// ApiExample SECURE_URI STANDARD_URI COMMAND ARGS...
    ///   newaccount NAME EMAIL PASSWORD
    ///   signin EMAIL PASSWORD [COMPANY]
    ///   reset EMAIL [COMPANY]
    ///   report MESSAGE
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Sends the library's debug messages to the console before any API call is made.
            Api.DebugOutput.SetDebugHandler(Console.WriteLine);
            // The two nulls take the place where the settings dialog passes the license key and
            // the protected key.
            var api = new Api(new Uri(args[0]), new Uri(args[1]), null, null);
            string message;
            switch (args[2])
            {
                case "newaccount":
                    // The arguments are NAME, EMAIL and PASSWORD in that order. The empty string
                    // and the two false flags are fixed by this example, and the local time zone
                    // id is sent.
                    if (!api.NewAccount(args[3], "", args[4], args[5], TimeZoneInfo.Local.Id, false, false, out message))
                        return Fail(message);
                    // PrintAccount's result becomes the exit code, so a failed fetch after a
                    // successful creation still exits with 1.
                    return PrintAccount(api.GetAccount());

                case "signin":
                    if (!api.Authenticate(args[3], args[4], args.Length > 5 ? args[5] : "", out message))
                        return Fail(message);
                    // The return value is ignored here, so the asynchronous fetch below runs even
                    // when this one printed "Failed".
                    PrintAccount(api.GetAccount());
                    var done = new ManualResetEvent(false);
                    // Uses the session token from the sign-in above, so this path relies on
                    // Authenticate having succeeded.
                    var request = new GetAccountRequestData { SessionToken = api.GetSessionToken() };
                    api.PopulateRequest(request);
                    api.BeginInvokeStandard<GetAccountResponse, GetAccountRequestData>(request, (req, response) =>
                    {
                        Console.WriteLine("BeginInvokeStandard handler got the answer to {0}:", req.RequestId);
                        PrintAccount(response);
                        done.Set();
                    });
                    // Keeps Main from returning, and the process from ending, until the callback
                    // has printed the answer and set the event.
                    done.WaitOne();
                    return 0;

                case "reset":
                    var result = api.SendResetPasswordEmail(args[3], args.Length > 4 ? args[4] : "");
                    // Finds, by reflection, the name of the SEND_RESET_PASSWORD_VALUES field whose
                    // int value equals the result. When no field matches, name is null and the
                    // line shows "(accounts found)" instead.
                    var name = typeof(Api.SEND_RESET_PASSWORD_VALUES).GetFields()
                        .Where(f => (int)f.GetValue(null) == result).Select(f => f.Name).FirstOrDefault();
                    Console.WriteLine("SendResetPasswordEmail: {0} {1}", result, name ?? "(accounts found)");
                    return 0;

                case "report":
                    var inner = new InvalidOperationException("Inner cause");
                    // The exception is only built, never thrown. It carries an inner cause and a
                    // Data entry whose value is null, so the report holds a nested exception and a
                    // null item.
                    var exception = new ApplicationException(args[3], inner);
                    exception.Data["Command"] = "report";
                    exception.Data["Empty"] = null;
                    api.SubmitException(exception);
                    Console.WriteLine("Exception report submitted.");
                    return 0;
            }
            // Any other command name ends here with exit code 1.
            return Fail("Unknown command " + args[2]);
        }

        private static int PrintAccount(GetAccountResponse account)
        {
            // The return value (1 for a failed response, 0 after printing) doubles as the process
            // exit code in Main.
            if (!account.Success)
                return Fail(account.Message);
            Console.WriteLine("Account {0} <{1}>", account.Name, account.EmailAddress);
            foreach (var din in account.DialInInformation)
                Console.WriteLine("  {0}: {1} access code {2} ({3})", din.DINType, din.FormattedNumber, din.FormattedAccessCode, din.DINKey);
            return 0;
        }

        private static int Fail(string message)
        {
            Console.WriteLine("Failed: {0}", message);
            return 1;
        }
    }
}
