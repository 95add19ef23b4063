using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.Threading;
using AppsApiWrapper;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// The account service stand-in on a free port, which also answers the availability check as
    /// the proxy for every address off this machine.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        /// <summary>
        /// Chosen once per instance and used by both the service and the proxy, so each StandIn has
        /// its own port.
        /// </summary>
        public readonly int Port = FreePort();
        public readonly AccountService.Service Service;

        public StandIn(int timeToLive = 3600)
        {
            // The session test passes 1 and sleeps 1200 ms before expecting the session to be
            // expired, so the lifetime is in seconds.
            Service = new AccountService.Service(Port, "1", timeToLive);
            // This setting is process-wide and is not undone by Dispose. The bypass flag sends
            // localhost addresses, such as the service URIs, direct rather than through the proxy.
            WebRequest.DefaultWebProxy = new WebProxy("http://localhost:" + Port, true);
        }

        public string Uri(string service) { return string.Format("http://localhost:{0}/{1}", Port, service); }

        public Api NewApi() { return new Api(new Uri(Uri("SecureService")), new Uri(Uri("StandardService")), "", ""); }

        public static int FreePort()
        {
            // Binding to port 0 lets the OS pick a port, and stopping the listener releases it
            // again. The port is free when returned but not reserved.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Nothing listens on the fresh port, so connections to this URI are refused.
        /// </summary>
        public static Uri Unreachable(string service) { return new Uri(string.Format("http://localhost:{0}/{1}", FreePort(), service)); }

        public void Dispose() { Service.Dispose(); }
    }

    public class ApiTests : IDisposable
    {
        private readonly StandIn standIn = new StandIn();
        private readonly Api api;
        /// <summary>
        /// Shared out-parameter target, which the NewAccount helper and the assertions both read.
        /// </summary>
        private string message;

        public ApiTests()
        {
            api = standIn.NewApi();
        }

        public void Dispose() { standIn.Dispose(); }

        private void NewAccount(Api on, string email)
        {
            // Creating an account also signs in `on`, as the first test shows. The password
            // "secret" matches the later Authenticate calls.
            Assert.True(on.NewAccount("Ann Lee", "", email, "secret", "UTC", false, false, out message), message);
        }

        [Fact]
        public void NewAccountSignsInAndKeepsItsSecretsOutOfTheDebugOutput()
        {
            var debug = new List<string>();
            Api.DebugOutput.SetDebugHandler(debug.Add);
            var keyed = new Api(new Uri(standIn.Uri("SecureService")), new Uri(standIn.Uri("StandardService")), "license-key", "protected-key");
            NewAccount(keyed, "ann@example.com");
            // Reset right after the call and before the assertions, so no later test writes into
            // this list.
            Api.DebugOutput.SetDebugHandler(null);

            Assert.Equal("success", message);
            Assert.True(keyed.Authenticated);
            Assert.NotNull(keyed.GetSessionToken());
            Assert.Contains(debug, line => line.StartsWith("Request JSON: "));
            // The password, license key and protected key must not appear in any debug line.
            Assert.DoesNotContain(debug, line => line.Contains("secret") || line.Contains("license-key") || line.Contains("protected-key"));
        }

        [Fact]
        public void AuthenticateThenGetAccountReturnsTheDialInNumbers()
        {
            // The account is created on a separate Api, so `api` must authenticate by itself.
            NewAccount(standIn.NewApi(), "ann@example.com");

            Assert.True(api.Authenticate("ann@example.com", "secret", "1", out message), message);
            var account = api.GetAccount();

            Assert.True(account.Success, account.Message);
            Assert.Equal("ann@example.com", account.EmailAddress);
            Assert.Equal(new[] { DINType.Toll, DINType.TollFree }, account.DialInInformation.Select(d => d.DINType).ToArray());
            // DINKey is the enum name, an underscore and the access code, e.g. Toll with code 123
            // gives "Toll_123".
            Assert.All(account.DialInInformation, d => Assert.Equal(d.DINType + "_" + d.AccessCode, d.DINKey));

            // The dial-in types are in the data contract, so the account also goes through its XML form.
            var xml = new DataContractSerializer(typeof(GetAccountResponse), Api.KnownTypes);
            var stream = new MemoryStream();
            xml.WriteObject(stream, account);
            // WriteObject leaves the stream at its end, so it must be rewound before ReadObject.
            stream.Position = 0;
            Assert.Equal(new[] { DINType.Toll, DINType.TollFree }, ((GetAccountResponse)xml.ReadObject(stream)).DialInInformation.Select(d => d.DINType).ToArray());
        }

        [Fact]
        public void RefusedSignInReturnsTheServiceMessage()
        {
            NewAccount(standIn.NewApi(), "ann@example.com");

            Assert.False(api.Authenticate("ann@example.com", "wrong", "1", out message));
            Assert.Equal("Invalid user name or password.", message);
            Assert.False(api.Authenticated);
        }

        [Fact]
        public void GetSessionTokenRenewsAnExpiredSessionAndIsNullWhenNotAuthenticated()
        {
            // This Api has never signed in, so no token is returned.
            Assert.Null(api.GetSessionToken());

            using (var shortSessions = new StandIn(1))
            {
                var shortApi = shortSessions.NewApi();
                NewAccount(shortApi, "ann@example.com");
                // 1200 ms exceeds the one-second lifetime with some margin.
                Thread.Sleep(1200);

                // The service refuses the expired session, so this only succeeds through CreateSession.
                var account = shortApi.GetAccount();
                Assert.True(account.Success, account.Message);
            }
        }

        [Fact]
        public void SendResetPasswordEmailMapsTheServiceResults()
        {
            NewAccount(standIn.NewApi(), "ann@example.com");

            // An existing email with company "1" succeeds. An unknown email and company "2" map to
            // their named results, and a refused connection maps to APP_ERROR.
            Assert.Equal(1, api.SendResetPasswordEmail("ann@example.com", "1"));
            Assert.Equal(Api.SEND_RESET_PASSWORD_VALUES.ACCOUNT_NOT_FOUND, api.SendResetPasswordEmail("bob@example.com", "1"));
            Assert.Equal(Api.SEND_RESET_PASSWORD_VALUES.COMPANY_NOT_FOUND, api.SendResetPasswordEmail("ann@example.com", "2"));
            var unreachable = new Api(StandIn.Unreachable("SecureService"), StandIn.Unreachable("StandardService"), "", "");
            Assert.Equal(Api.SEND_RESET_PASSWORD_VALUES.APP_ERROR, unreachable.SendResetPasswordEmail("ann@example.com", "1"));
        }

        [Fact]
        public void SubmitExceptionDeliversTheReportAndDropsItWithoutInternet()
        {
            var exception = new InvalidOperationException("outer", new ArgumentException("inner"));
            // A null Data value must arrive as the string "NULL".
            exception.Data["Key"] = null;

            api.SubmitException(exception);

            var report = Assert.Single(standIn.Service.Reports);
            Assert.Equal("outer", report.Message);
            Assert.Equal("NULL", Assert.Single(report.Data).Value);
            Assert.Equal("inner", report.InnerExceptionReport.Message);
            // Only one level of inner exception is in the report.
            Assert.Null(report.InnerExceptionReport.InnerExceptionReport);

            // With the proxy on a dead port the availability check fails, so the second report is
            // never delivered and the count stays at one.
            WebRequest.DefaultWebProxy = new WebProxy(StandIn.Unreachable("").ToString(), true);
            api.SubmitException(exception);
            Assert.Single(standIn.Service.Reports);
        }

        [Fact]
        public void BeginInvokeHandsTheResponseOrAnErrorToTheHandler()
        {
            NewAccount(api, "ann@example.com");
            var request = new GetAccountRequestData { SessionToken = api.GetSessionToken() };
            api.PopulateRequest(request);
            GetAccountResponse received = null;
            var done = new ManualResetEvent(false);

            // The handler runs on another thread. The event signals that it ran, and WaitOne gives
            // it up to 10 seconds.
            api.BeginInvokeStandard<GetAccountResponse, GetAccountRequestData>(request, (req, resp) => { received = resp; done.Set(); });

            Assert.True(done.WaitOne(10000));
            Assert.True(received.Success);
            // The response carries the RequestId that PopulateRequest put on the request.
            Assert.Equal(request.RequestId, received.RequestId);
            Assert.Equal(2, received.DialInInformation.Length);

            // Without Reset the event would still be set and the next wait would return at once.
            done.Reset();
            api.BeginInvoke<GetAccountResponse, GetAccountRequestData>(StandIn.Unreachable("StandardService"), request, (req, resp) => { received = resp; done.Set(); });

            Assert.True(done.WaitOne(10000));
            Assert.False(received.Success);
            // A refused connection gives a response with Success false, Result -1 and the same
            // RequestId.
            Assert.Equal(-1, received.Result);
            Assert.Equal(request.RequestId, received.RequestId);

            // A reply that is not JSON reaches the handler the same way.
            done.Reset();
            received = null;
            var notJson = new HttpListener();
            var address = string.Format("http://localhost:{0}/", StandIn.FreePort());
            notJson.Prefixes.Add(address);
            notJson.Start();
            // BeginGetContext is called once, so this listener answers exactly one request, with a
            // single '<' byte that cannot parse as JSON.
            notJson.BeginGetContext(r => { var c = notJson.EndGetContext(r); c.Response.OutputStream.Write(new[] { (byte)'<' }, 0, 1); c.Response.Close(); }, null);
            api.BeginInvoke<GetAccountResponse, GetAccountRequestData>(new Uri(address + "StandardService"), request, (req, resp) => { received = resp; done.Set(); });

            Assert.True(done.WaitOne(10000));
            // Closed only after the handler has run, so the reply has already been sent.
            notJson.Close();
            Assert.False(received.Success);
            Assert.Equal(-1, received.Result);
            Assert.Equal(request.RequestId, received.RequestId);
        }

        [Fact]
        public void TestInternetAvailabilityAsyncCallsBackTrue()
        {
            // Nullable, so a callback that never ran stays distinct from false.
            bool? available = null;
            var before = DateTime.Now;
            var done = new ManualResetEvent(false);

            Api.TestInternetAvailabilityAsync(b => { available = b; done.Set(); });

            Assert.True(done.WaitOne(10000));
            Assert.True(available);
            // The timestamp must be set during this call, not earlier.
            Assert.True(Api.InternetAvailableAsOf >= before);
        }

        [Fact]
        public void AnExceptionInsideACallReachesTheHandlerAndTheCallReturnsItsFixedMessage()
        {
            Exception handled = null;
            // The handler is static and stays set after this test.
            Api.ExceptionHandling.SetExceptionHandler(e => handled = e);
            var unreachable = new Api(StandIn.Unreachable("SecureService"), StandIn.Unreachable("StandardService"), "", "");

            // The refused connection raises a WebException inside Authenticate. It goes to the
            // handler, and the call returns false.
            Assert.False(unreachable.Authenticate("ann@example.com", "secret", "1", out message));

            Assert.IsType<WebException>(handled);
            // The out message is a fixed text naming the method, not the exception's own message.
            Assert.Equal("Remote Application Exception while while processing Authenticate()", message);
        }
    }
}
