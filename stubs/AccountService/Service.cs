// Stand-in for the maker's account service, which can't be had here. Requests are POSTs to
// "{service path}/{method name}" with the body {"req": {...}}; answers are {"d": {...}}.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using AppsApiWrapper;

namespace AccountService
{
    public class Service : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string companyId;
        private readonly int timeToLive;
        private readonly List<Account> accounts = new List<Account>();
        private readonly Dictionary<string, Account> authTokens = new Dictionary<string, Account>();
        private readonly Dictionary<string, Session> sessions = new Dictionary<string, Session>();

        /// <summary>
        /// Every exception report received, oldest first.
        /// </summary>
        public List<ExceptionReport> Reports { get; private set; }

        public Service(int port, string companyId, int timeToLive)
        {
            this.companyId = companyId;
            this.timeToLive = timeToLive;
            Reports = new List<ExceptionReport>();
            listener.Prefixes.Add(string.Format("http://+:{0}/", port));
            listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            listener.Close();
        }

        private void Listen()
        {
            try
            {
                while (true)
                {
                    var context = listener.GetContext();
                    ThreadPool.QueueUserWorkItem(_ => Handle(context));
                }
            }
            catch (Exception) { } // the listener was closed
        }

        private void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            var name = request.Url.Segments.Last();
            string outcome;
            byte[] body;
            try
            {
                if (request.HttpMethod != "POST")
                {
                    body = Encoding.UTF8.GetBytes("<html><body>Account service stand-in</body></html>");
                    outcome = "page " + request.Url;
                }
                else
                {
                    var input = new MemoryStream();
                    request.InputStream.CopyTo(input);
                    BaseResponseData response;
                    lock (accounts) response = Answer(name, input.ToArray());
                    var reply = Activator.CreateInstance(typeof(Reply<>).MakeGenericType(response.GetType()), response);
                    body = Api.JSONSerializeToBytes(reply);
                    context.Response.ContentType = "application/json";
                    outcome = response.Success ? "Success" : string.Format("Result {0}: {1}", response.Result, response.Message);
                }
            }
            catch (Exception e)
            {
                context.Response.StatusCode = 500;
                body = Encoding.UTF8.GetBytes(e.Message);
                outcome = "error " + e.Message;
            }
            Console.WriteLine("{0} {1}: {2}", request.HttpMethod, name, outcome);
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        private BaseResponseData Answer(string method, byte[] body)
        {
            switch (method)
            {
                case "NewAccount": return NewAccount(Read<NewAccountRequestData>(body));
                case "Authenticate": return Authenticate(Read<AuthenticateRequestData>(body));
                case "CreateSession": return CreateSession(Read<CreateSessionRequestData>(body));
                case "GetAccount": return GetAccount(Read<GetAccountRequestData>(body));
                case "SendResetPasswordEmail": return SendResetPasswordEmail(Read<SendResetPasswordEmailRequestData>(body));
                case "SubmitExceptionReport": return SubmitExceptionReport(Read<SubmitExceptionReportRequestData>(body));
                default: throw new InvalidOperationException("Unknown method " + method);
            }
        }

        private static T Read<T>(byte[] body)
        {
            return Api.JSONDeserialize<Request<T>>(body).req;
        }

        private NewAccountResponse NewAccount(NewAccountRequestData r)
        {
            if (Find(r.EmailAddress) != null)
                return new NewAccountResponse { RequestId = r.RequestId, Message = "An account with that email address already exists." };

            var account = new Account
            {
                Password = r.Password,
                Info = new GetAccountResponse
                {
                    Success = true,
                    Activated = true,
                    Name = r.Name,
                    Name2 = r.Name2,
                    EmailAddress = r.EmailAddress,
                    TimeZone = r.TimeZone,
                    WantsPCSE = r.WantsPCSE,
                    WantsMarketing = r.WantsMarketing,
                    SignUpDateGMT = DateTime.UtcNow,
                    UsageStats = new UsageStats(),
                    Features = typeof(AccountFeature).GetFields(BindingFlags.Public | BindingFlags.Static)
                        .Select(f => new AccountFeature { Name = (string)f.GetValue(null), Enabled = true }).ToArray(),
                    DialInInformation = new[]
                    {
                        NewNumber(DINType.Toll, "(555) 010-0100"),
                        NewNumber(DINType.TollFree, "(800) 555-0100")
                    }
                }
            };
            accounts.Add(account);
            return SignIn<NewAccountResponse>(account, r.RequestId);
        }

        /// <summary>
        /// Access codes count up from 100001, so no two numbers of any accounts share one.
        /// </summary>
        private DialInNumber NewNumber(DINType type, string number)
        {
            var code = (100001 + accounts.Count * 2 + (int)type - 1).ToString();
            return new DialInNumber
            {
                DINType = type,
                FormattedNumber = number,
                AccessCode = code,
                FormattedAccessCode = code.Substring(0, 3) + " " + code.Substring(3) + "#"
            };
        }

        private AuthenticateResponse Authenticate(AuthenticateRequestData r)
        {
            if (!Serves(r.CompanyId))
                return new AuthenticateResponse { RequestId = r.RequestId, Result = 19, Message = "Unknown company." };
            var account = Find(r.Username);
            if (account == null || account.Password != r.Password)
                return new AuthenticateResponse { RequestId = r.RequestId, Message = "Invalid user name or password." };
            return SignIn<AuthenticateResponse>(account, r.RequestId);
        }

        private T SignIn<T>(Account account, string requestId) where T : AuthenticateResponse, new()
        {
            var authToken = Guid.NewGuid().ToString("N");
            authTokens[authToken] = account;
            var response = new T { RequestId = requestId, Success = true, Activated = true, AuthToken = authToken, UserId = accounts.IndexOf(account) + 1 };
            StartSession(response, account);
            return response;
        }

        private void StartSession(CreateSessionResponse response, Account account)
        {
            var token = Guid.NewGuid().ToString("N");
            sessions[token] = new Session { Account = account, Expiration = DateTime.UtcNow.AddSeconds(timeToLive) };
            response.SessionToken = token;
            response.TimeToLive = timeToLive;
        }

        private CreateSessionResponse CreateSession(CreateSessionRequestData r)
        {
            Account account;
            if (r.AuthToken == null || !authTokens.TryGetValue(r.AuthToken, out account))
                return new CreateSessionResponse { RequestId = r.RequestId, Message = "Unknown authentication token." };
            var response = new CreateSessionResponse { RequestId = r.RequestId, Success = true };
            StartSession(response, account);
            return response;
        }

        private GetAccountResponse GetAccount(GetAccountRequestData r)
        {
            Session session;
            if (r.SessionToken == null || !sessions.TryGetValue(r.SessionToken, out session) || session.Expiration <= DateTime.UtcNow)
                return new GetAccountResponse { RequestId = r.RequestId, Message = "Unknown or expired session." };
            session.Account.Info.RequestId = r.RequestId;
            return session.Account.Info;
        }

        private SendResetPasswordEmailResponse SendResetPasswordEmail(SendResetPasswordEmailRequestData r)
        {
            if (!Serves(r.CompanyId))
                return new SendResetPasswordEmailResponse { RequestId = r.RequestId, Result = 19, Message = "Unknown company." };
            var found = accounts.Count(a => SameAddress(a.Info.EmailAddress, r.Email));
            if (found == 0)
                return new SendResetPasswordEmailResponse { RequestId = r.RequestId, Result = 7, Message = "No account has that email address." };
            Console.WriteLine("Would mail a password reset link to {0}", r.Email);
            return new SendResetPasswordEmailResponse { RequestId = r.RequestId, Success = true, AccountsFound = found };
        }

        private SubmitExceptionReportResponse SubmitExceptionReport(SubmitExceptionReportRequestData r)
        {
            var report = r.ExceptionReport;
            Reports.Add(report);
            var depth = 0;
            for (var inner = report.InnerExceptionReport; inner != null; inner = inner.InnerExceptionReport) depth++;
            Console.WriteLine("Exception report: {0}", report.Message);
            foreach (var item in report.Data ?? new ExceptionDataItem[0])
                Console.WriteLine("  Data {0} = {1}", item.Key, item.Value);
            Console.WriteLine("  Inner exceptions: {0}", depth);
            return new SubmitExceptionReportResponse { RequestId = r.RequestId, Success = true };
        }

        private bool Serves(string company)
        {
            return string.IsNullOrEmpty(company) || company == companyId;
        }

        private Account Find(string emailAddress)
        {
            return accounts.FirstOrDefault(a => SameAddress(a.Info.EmailAddress, emailAddress));
        }

        private static bool SameAddress(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        private class Account
        {
            public string Password;
            public GetAccountResponse Info;
        }

        private class Session
        {
            public Account Account;
            public DateTime Expiration;
        }

        [DataContract]
        public class Request<T>
        {
            [DataMember]
            public T req { get; set; }
        }

        [DataContract]
        public class Reply<T>
        {
            public Reply(T d) { this.d = d; }

            [DataMember]
            public T d { get; set; }
        }
    }
}
