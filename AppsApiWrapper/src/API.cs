/*
 * Wraps a JSON-over-HTTP service. Each request object names its remote method, is wrapped as
 * {"req": ...}, and is POSTed to the secure or the standard base URI plus "/method"; the reply is
 * unwrapped from its "d" member. Authenticate and NewAccount store a long-lived authentication
 * token and a timed session. GetSessionToken reuses that session until it expires and then calls
 * CreateSession, so session calls such as GetAccount need a prior login or a token passed to the
 * constructor. Authentication requests carry license keys and device info, and every request gets
 * a fresh RequestId. Static hooks route debug text and caught exceptions to handlers the host can
 * replace.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using System.ServiceModel.Web;

namespace AppsApiWrapper
{
    public class Api
    {
        /// <summary>
        /// Shared by all Api instances and stays null until a connectivity check or a service call
        /// first gets a response. It is set to local time, not UTC, each time one succeeds.
        /// </summary>
        public static DateTime? InternetAvailableAsOf { get; private set; }

        /// <summary>
        /// Fire-and-forget form: the outcome is visible only through InternetAvailableAsOf.
        /// </summary>
        public static void TestInternetAvailabilityAsync()
        {
            TestInternetAvailabilityAsync(b => { });
        }

        /// <summary>
        /// Starts downloading the same page as the blocking check; the callback gets true when the
        /// download completes with data, and false on any error.
        /// </summary>
        public static void TestInternetAvailabilityAsync(Action<bool> callback)
        {
            // A failure to start the download is reported through the callback as false, so the
            // caller hears back on both paths.
            try
            {
                using (var wc = new WebClient())
                {
                    wc.DownloadDataCompleted += (s, e) =>
                                                    {
                                                        // Short-circuiting matters here: e.Result is read
                                                        // only when Error is null, because reading it after
                                                        // a failed download throws.
                                                        var success = e.Error == null && e.Result.Length > 0;
                                                        if (success) InternetAvailableAsOf = DateTime.Now;
                                                        callback(success);
                                                    };
                    wc.DownloadDataAsync(new Uri("http://www.google.com"));
                }
            }
            catch { callback(false); }
        }

        /// <summary>
        /// Blocking check that downloads a fixed public page and treats any non-empty body as
        /// connectivity. Any exception, such as a timeout or a name lookup failure, returns false
        /// instead of propagating.
        /// </summary>
        public static bool TestInternetAvailability()
        {
            try
            {
                using (var wc = new WebClient())
                {
                    byte[] data = wc.DownloadData("http://www.google.com");
                    if (data.Length > 0) InternetAvailableAsOf = DateTime.Now;
                    return data.Length > 0;
                }
            }
            catch { return false; }
        }


        /// <summary>
        /// Sink for diagnostic text. The default handler discards everything, so nothing appears
        /// until the host calls SetDebugHandler.
        /// </summary>
        public static class DebugOutput
        {
            public static void WriteLine(string label, string line)
            {
                WriteLine(string.Format("{0}: {1}", label, line));
            }

            public static void WriteLine(string line)
            {
                // The null check lets SetDebugHandler(null) switch output off without later calls
                // throwing.
                if (DebugHandler != null)
                    DebugHandler(line);
            }

            public static void SetDebugHandler(Action<string> handler)
            {
                DebugHandler = handler;
            }

            private static Action<string> DebugHandler = s => { };

        }

        /// <summary>
        /// The public Api methods pass caught exceptions here before they return a failure value.
        /// The default handler forwards only the message, not the stack, to DebugOutput.
        /// </summary>
        public static class ExceptionHandling
        {
            public static void SetExceptionHandler(Action<Exception> handler)
            {
                ExceptionHandler = handler;
            }

            public static void Handle(Exception ex)
            {
                // The handler is invoked directly, so it must not have been set to null.
                ExceptionHandler(ex);
            }

            private static Action<Exception> ExceptionHandler = ex =>
                                                                    {
                                                                        DebugOutput.WriteLine(ex.Message);
                                                                    };
        }

        /// <summary>
        /// SendResetPasswordEmail returns these on failure. On success it returns the server's
        /// AccountsFound count instead, so a success with zero accounts reads the same as
        /// ACCOUNT_NOT_FOUND.
        /// </summary>
        public static class SEND_RESET_PASSWORD_VALUES
        {
            public const int ACCOUNT_NOT_FOUND = 0;
            public const int COMPANY_NOT_FOUND = -1;
            public const int SERVER_ERROR = -2;
            public const int APP_ERROR = -3;
        }

        public Uri SecureService { get; private set; }
        public Uri StandardService { get; private set; }
        public string LicenseKey { get; private set; }
        public string ProtectedKey { get; private set; }
        public string AuthenticationToken { get; private set; }
        /// <summary>
        /// Reflects only that a token is stored, not that the server still accepts it.
        /// </summary>
        public bool Authenticated { get { return AuthenticationToken != null; } }
        public DeviceInfo DeviceInfo { get; private set; }

        /// <summary>
        /// No token and no device info are set here. GetDeviceInfo builds a blank DeviceInfo on
        /// first use, and session calls need Authenticate or NewAccount to succeed first.
        /// </summary>
        public Api(Uri secureService, Uri stdService, string licenseKey, string protectedKey)
        {
            SecureService = secureService;
            StandardService = stdService;
            LicenseKey = licenseKey;
            ProtectedKey = protectedKey;
        }

        /// <summary>
        /// Restores an earlier login: with a stored token, GetSessionToken can open sessions
        /// without credentials. An empty token counts as none.
        /// </summary>
        public Api(Uri secureService, Uri stdService, string licenseKey, string protectedKey, DeviceInfo deviceInfo, string authenticationToken)
            : this (secureService, stdService, licenseKey, protectedKey)
        {
            //if authenticationToken is not null or empty, set 
            if (!string.IsNullOrEmpty(authenticationToken))
                AuthenticationToken = authenticationToken;
            // and make sure all device info fields have values, and are not null
            if (deviceInfo != null)
            {
                // Changes the caller's DeviceInfo object in place, turning every null or empty
                // string into "" so no device field is serialized as null.
                if (string.IsNullOrEmpty(deviceInfo.AndroidId)) deviceInfo.AndroidId = "";
                if (string.IsNullOrEmpty(deviceInfo.AppVersion)) deviceInfo.AppVersion = "";
                if (string.IsNullOrEmpty(deviceInfo.Brand)) deviceInfo.Brand = "";
                if (string.IsNullOrEmpty(deviceInfo.BuildDate)) deviceInfo.BuildDate = "";
                if (string.IsNullOrEmpty(deviceInfo.BuildId)) deviceInfo.BuildId = "";
                if (string.IsNullOrEmpty(deviceInfo.DeviceId)) deviceInfo.DeviceId = "";
                if (string.IsNullOrEmpty(deviceInfo.DeviceName)) deviceInfo.DeviceName = "";
                if (string.IsNullOrEmpty(deviceInfo.Hardware)) deviceInfo.Hardware = "";
                if (string.IsNullOrEmpty(deviceInfo.Language)) deviceInfo.Language = "";
                if (string.IsNullOrEmpty(deviceInfo.Locale)) deviceInfo.Locale = "";
                if (string.IsNullOrEmpty(deviceInfo.Manufacturer)) deviceInfo.Manufacturer = "";
                if (string.IsNullOrEmpty(deviceInfo.Model)) deviceInfo.Model = "";
                if (string.IsNullOrEmpty(deviceInfo.Product)) deviceInfo.Product = "";
                if (string.IsNullOrEmpty(deviceInfo.SIMserialNumber)) deviceInfo.SIMserialNumber = "";
                if (string.IsNullOrEmpty(deviceInfo.SystemName)) deviceInfo.SystemName = "";
                if (string.IsNullOrEmpty(deviceInfo.Tags)) deviceInfo.Tags = "";
                if (string.IsNullOrEmpty(deviceInfo.UID)) deviceInfo.UID = "";
                if (string.IsNullOrEmpty(deviceInfo.User)) deviceInfo.User = "";
                if (string.IsNullOrEmpty(deviceInfo.Version)) deviceInfo.Version = "";
            }

            // A null deviceInfo is kept as null, and GetDeviceInfo substitutes a blank one later.
            this.DeviceInfo = deviceInfo;
        }

        public void SubmitException(Exception exception)
        {
            // Converting first means the upload includes the inner-exception chain and the Data
            // entries.
            SubmitException(ConvertToExceptionReport(exception));
        }

        public void SubmitException(ExceptionReport report)
        {
            // Runs a blocking download before every submission and returns silently when offline,
            // so nothing is sent or logged in that case.
            if (!TestInternetAvailability()) return;
            try
            {
                var req = new SubmitExceptionReportRequestData { ExceptionReport = report };
                PopulateAuthenticationRequest(req);
                // The response is discarded; only an exception is treated as a failed upload.
                Invoke<SubmitExceptionReportResponse, SubmitExceptionReportRequestData>(SecureService, req);
            }
            catch (Exception ex)
            {
                // Fallback that writes the upload error and the report as JSON to the Windows
                // event log under a fixed source name. The empty catch means a failure here does
                // not propagate to the caller either.
                try
                {
                    var reportJson = JSONSerialize(report);
                    var message = new StringBuilder();
                    message.AppendLine("Error encountered while attempting to upload exception report.");
                    message.AppendLine();
                    message.AppendFormat("Exception Message: {0}", ex.Message).AppendLine();
                    message.AppendFormat("Exception Stack: {0}", ex.StackTrace).AppendLine();
                    message.AppendLine();
                    message.AppendLine("---------------------");
                    message.AppendLine(reportJson);
                    System.Diagnostics.EventLog.WriteEntry("Outlook", message.ToString(), System.Diagnostics.EventLogEntryType.Error);
                }
                catch { }
            }
        }

        /// <summary>
        /// Recursive, so an exception with two nested inner exceptions yields three nested reports.
        /// Data keys and values are turned into strings with null shown as "NULL", and Data stays
        /// null when there are no entries.
        /// </summary>
        private ExceptionReport ConvertToExceptionReport(Exception ex)
        {
            var report = new ExceptionReport { Message = ex.Message, StackTrace = ex.StackTrace };
            if (ex.Data != null && ex.Data.Count > 0)
            {
                var items = new List<ExceptionDataItem>();
                foreach (var d in ex.Data.Keys)
                {
                    items.Add(new ExceptionDataItem
                                  {
                                      Key = d == null ? "NULL" : d.ToString(),
                                      Value = ex.Data[d] == null ? "NULL" : ex.Data[d].ToString()
                                  });
                }

                report.Data = items.ToArray();
            }

            if (ex.InnerException != null)
            {
                report.InnerExceptionReport = ConvertToExceptionReport(ex.InnerException);
            }

            return report;
        }

        /// <summary>
        /// Creates an account and, on success, logs in at once by storing the token and session
        /// exactly as Authenticate does. The out message is "success", the server's message, or a
        /// fixed text after an exception has gone to ExceptionHandling.
        /// </summary>
        public bool NewAccount(string name, string name2, string emailAddress, string password, string timezone, bool pcse, bool marketing, out string message)
        {
            try
            {
                var request = new NewAccountRequestData
                {
                    Name = name,
                    Name2 = name2,
                    EmailAddress = emailAddress,
                    Password = password,
                    TimeZone = timezone,
                    WantsPCSE = pcse,
                    WantsMarketing = marketing,
                };

                PopulateAuthenticationRequest(request);
                var response = Invoke<NewAccountResponse, NewAccountRequestData>(SecureService, request);

                if (response.Success)
                {
                    // Both are replaced together, so a later GetSessionToken reuses this session
                    // until its TimeToLive runs out.
                    AuthenticationToken = response.AuthToken;
                    CurrentSession = new SessionToken(response.SessionToken, response.TimeToLive);
                    message = "success";
                    return true;
                }
                else
                {
                    message = response.Message;
                    return false;
                }

            }
            catch (Exception e)
            {
                ExceptionHandling.Handle(e);
                message = "Remote Application Exception while while processing NewAccount()";
                return false;
            }
        }

        /// <summary>
        /// Logs in with credentials and a company id. On failure the previously stored token and
        /// session are left unchanged.
        /// </summary>
        public bool Authenticate(string userName, string password, string companyId, out string message)
        {
            try
            {
                var request = new AuthenticateRequestData
                                  {
                                      Username = userName,
                                      Password = password,
                                      CompanyId = companyId
                                  };

                PopulateAuthenticationRequest(request);
                var response = Invoke<AuthenticateResponse, AuthenticateRequestData>(SecureService, request);

                if (response.Success)
                {
                    AuthenticationToken = response.AuthToken;
                    CurrentSession = new SessionToken(response.SessionToken, response.TimeToLive);
                    message = "success";
                    return true;
                }
                else
                {
                    message = response.Message;
                    return false;
                }
                
            }
            catch (Exception e)
            {
                ExceptionHandling.Handle(e);
                message = "Remote Application Exception while while processing Authenticate()";
                return false;
            }
        }

        /// <summary>
        /// Exchanges the stored auth token for a new session. GetSessionToken calls this only when
        /// a token exists.
        /// </summary>
        public bool CreateSession(out string message)
        {
            try
            {
                var request = new CreateSessionRequestData
                {
                    AuthToken = AuthenticationToken
                };
                PopulateAuthenticationRequest(request);
                var response = Invoke<CreateSessionResponse, CreateSessionRequestData>(SecureService, request);
                if (response.Success)
                {
                    // Replaces any old session, with expiry counted from now using the server's
                    // TimeToLive in seconds.
                    CurrentSession = new SessionToken(response.SessionToken, response.TimeToLive);
                    message = "success";
                    return true;
                }
                else
                {
                    message = response.Message;
                    return false;
                }
            }
            catch (Exception e)
            {
                ExceptionHandling.Handle(e);
                message = "Remote Application Exception while while processing CreateSession()";
                return false;
            }
        }

        /// <summary>
        /// Null until a login or CreateSession succeeds; GetSessionToken reads it and renews it.
        /// </summary>
        private SessionToken CurrentSession;

        /// <summary>
        /// Returns a usable session token or null. Example: after a login with TimeToLive 600,
        /// calls within ten minutes reuse the same token, and the first call after that runs
        /// CreateSession. Null comes back when no auth token is stored or CreateSession fails.
        /// </summary>
        public string GetSessionToken()
        {
            if (AuthenticationToken == null)
            {
                Api.DebugOutput.WriteLine("Authentication token not found.");
                return null;
            }
            if (CurrentSession == null || CurrentSession.IsExpired)
            {
                string message;
                if (!CreateSession(out message))
                {
                    Api.DebugOutput.WriteLine(string.Format("Could not create session... {0}", message));
                    return null;
                }
            }
            return CurrentSession.Token;
        }

        public GetAccountResponse GetAccount()
        {
            try
            {
                // A null session token is still sent, and the server's reply decides. Only
                // PopulateRequest is used because session requests carry no keys or device info.
                var request = new GetAccountRequestData { SessionToken = GetSessionToken() };
                PopulateRequest(request);
                return Invoke<GetAccountResponse, GetAccountRequestData>(StandardService, request);
            }
            catch (Exception e)
            {
                ExceptionHandling.Handle(e);
                // Exceptions become a failed response with Result -1, so callers check Success
                // instead of catching.
                return new GetAccountResponse
                           {
                               Success = false,
                               Result = -1,
                               Message = "Remote Application Exception While Processing GetAccount()"
                           };
            }
        }

        public int SendResetPasswordEmail(string emailAddress, string companyId)
        {
            try
            {
                var request = new SendResetPasswordEmailRequestData { Email = emailAddress, CompanyId = companyId };
                PopulateAuthenticationRequest(request);
                var response = Invoke<SendResetPasswordEmailResponse, SendResetPasswordEmailRequestData>(SecureService, request);
                if (response.Success)
                    return response.AccountsFound;

                // Result codes 7 and 19 map to the named constants; any other unsuccessful result
                // becomes SERVER_ERROR.
                if (response.Result == 7)
                    return SEND_RESET_PASSWORD_VALUES.ACCOUNT_NOT_FOUND;
                if (response.Result == 19)
                    return SEND_RESET_PASSWORD_VALUES.COMPANY_NOT_FOUND;
                return SEND_RESET_PASSWORD_VALUES.SERVER_ERROR;
            }
            catch (Exception e)
            {
                ExceptionHandling.Handle(e);
                return SEND_RESET_PASSWORD_VALUES.APP_ERROR;
            }
        }

        public DeviceInfo GetDeviceInfo()
        {
            // Lazily builds and caches a DeviceInfo with every string empty, so authentication
            // requests never carry a null DeviceInfo.
            if (this.DeviceInfo == null)
                this.DeviceInfo = new DeviceInfo
                {
                    AndroidId = "",
                    AppVersion = "",
                    Brand = "",
                    BuildDate = "",
                    BuildId = "",
                    DeviceId = "",
                    DeviceName = "",
                    Hardware = "",
                    Language = "",
                    Locale = "",
                    Manufacturer = "",
                    Model = "",
                    Product = "",
                    SIMserialNumber = "",
                    SystemName = "",
                    Tags = "",
                    UID = "",
                    User = "",
                    Version = ""
                };
            return this.DeviceInfo;
        }

        /// <summary>
        /// Fills the fields shared by all authentication requests and then assigns a RequestId.
        /// UniqueDeviceId is always sent empty.
        /// </summary>
        public void PopulateAuthenticationRequest<TReq>(TReq req)
            where TReq : AuthenticationRequestData
        { 
            req.DeviceInfo = GetDeviceInfo();
            req.UniqueDeviceId = "";
            req.LicenseKey = LicenseKey;
            req.ProtectedKey = ProtectedKey;
            PopulateRequest(req);
        }

        public void PopulateRequest<TReq>(TReq req)
            where TReq : BaseRequestData
        {
            // A new GUID on each call, so populating the same object twice changes its id. Failed
            // async calls echo this id in their synthetic response.
            req.RequestId = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Synchronous helpers that only choose the base URI. Transport and parsing exceptions
        /// propagate to the caller.
        /// </summary>
        public TResp InvokeStandard<TResp, TReq>(TReq request)
            where TReq : BaseRequestData
        {
            return Invoke<TResp, TReq>(StandardService, request);
        }

        public TResp InvokeSecure<TResp, TReq>(TReq request)
            where TReq : BaseRequestData
        {
            return Invoke<TResp, TReq>(SecureService, request);
        }

        /// <summary>
        /// Async helpers; the handler runs when the upload completes, not before these methods
        /// return.
        /// </summary>
        public void BeginInvokeStandard<TResp, TReq>(TReq request, Action<TReq, TResp> handler)
            where TResp : BaseResponseData, new()
            where TReq : BaseRequestData
        {
            BeginInvoke(StandardService, request, handler);
        }

        public void BeginInvokeSecure<TResp, TReq>(TReq request, Action<TReq, TResp> handler)
            where TResp : BaseResponseData, new()
            where TReq : BaseRequestData
        {
            BeginInvoke(SecureService, request, handler);
        }

        /// <summary>
        /// Async form of Invoke, and the handler always gets a response. A transport error becomes
        /// a TResp carrying the error message, Result -1, Success false and the request's
        /// RequestId. Failures while building the request still throw synchronously to the caller.
        /// </summary>
        public void BeginInvoke<TResp, TReq>(Uri uri, TReq request, Action<TReq, TResp> handler)
            where TResp : BaseResponseData, new()
            where TReq : BaseRequestData
        {
            var methodName = request.GetMethodName();
            DebugOutput.WriteLine(string.Format("Executing Async API Request: Method {0} on Service {1}", methodName, uri));
            var data = JSONSerializeToBytes(new RequestWrapper<TReq>(request));
            
            DebugOutput.WriteLine("Request JSON", HideSecrets(Encoding.UTF8.GetString(data)));
            
            // Example: base ".../Api.svc" with method "GetAccount" posts to
            // ".../Api.svc/GetAccount".
            Uri fullUri = new Uri(string.Format("{0}/{1}", uri, methodName));
            DebugOutput.WriteLine("Full Uri Address", fullUri.ToString());

            using (var wc = new WebClient())
            {
                wc.Headers.Add("Content-Type", "application/json");
                wc.UploadDataCompleted += (s, e) =>
                                              {
                                                  if (e.Error != null)
                                                  {
                                                      handler(request, new TResp { Message = e.Error.Message, RequestId = request.RequestId, Result = -1, Success = false });
                                                      return;
                                                  }
                                                  else
                                                  {
                                                      var responseBytes = e.Result;
                                                      // Only a completed upload refreshes the availability
                                                      // timestamp.
                                                      InternetAvailableAsOf = DateTime.Now;
                                                      DebugOutput.WriteLine("Response Bytes", Encoding.UTF8.GetString(responseBytes));
                                                      // A reply that can't be read reaches the handler as a
                                                      // transport error does. Exceptions thrown by the handler
                                                      // occur on the completion callback and are not passed
                                                      // back to the caller.
                                                      TResp response;
                                                      try { response = JSONDeserialize<ResponseWrapper<TResp>>(responseBytes).d; }
                                                      catch (Exception ex) { response = new TResp { Message = ex.Message, RequestId = request.RequestId, Result = -1, Success = false }; }
                                                      handler(request, response);
                                                  }
                                              };

                wc.UploadDataAsync(fullUri, "POST", data);
            }
        }

        /// <summary>
        /// Blocking POST. A WebException or a reply that fails to deserialize propagates, which is
        /// why the public methods wrap their calls in try/catch.
        /// </summary>
        public TResp Invoke<TResp, TReq>(Uri uri, TReq request)
            where TReq : BaseRequestData
        {
            var methodName = request.GetMethodName();

            DebugOutput.WriteLine(string.Format("Executing Sync API Request: Method {0} on Service {1}", methodName, uri));
            // The body has the shape {"req": {...request members...}}.
            var data = JSONSerializeToBytes(new RequestWrapper<TReq>(request));

            // Only the request JSON is filtered through HideSecrets. The response bytes are logged
            // as received, including any tokens they contain.
            DebugOutput.WriteLine("Request JSON", HideSecrets(Encoding.UTF8.GetString(data)));
            
            Uri fullUri = new Uri(string.Format("{0}/{1}", uri, methodName));
            DebugOutput.WriteLine("Full Uri Address", fullUri.ToString());

            using (var wc = new WebClient())
            {
                wc.Headers.Add("Content-Type", "application/json");
                var responseBytes = wc.UploadData(fullUri, "POST", data);
                InternetAvailableAsOf = DateTime.Now;
                DebugOutput.WriteLine("Response Bytes", Encoding.UTF8.GetString(responseBytes));
                // The reply must have the shape {"d": {...}}; if the d member is absent, the
                // result is null.
                return JSONDeserialize<ResponseWrapper<TResp>>(responseBytes).d;
            }
        }

        /// <summary>
        /// Expiry is set in UTC when the token is created or extended. A ttl of 3600 means valid
        /// for one hour after the reply is processed, and a ttl of 0 or less expires at once.
        /// </summary>
        private class SessionToken
        {
            public string Token { get; private set; }
            public DateTime Expiration { get; private set; }
            public bool IsExpired { get { return Expiration < DateTime.UtcNow; } }

            public SessionToken(string token, int ttl)
            {
                Token = token;
                Extend(ttl);
            }

            public void Extend(int ttl)
            {
                // Resets the expiry from the current time rather than adding to the old expiry.
                Expiration = DateTime.UtcNow.AddSeconds(ttl);
            }
        }

        /// <summary>
        /// The property name req is the JSON member name, so renaming it changes the wire format.
        /// </summary>
        [DataContract]
        internal class RequestWrapper<TReq>
        {
            public RequestWrapper() { }
            public RequestWrapper(TReq req)
            {
                this.req = req;
            }
            [DataMember]
            public TReq req { get; set; }
        }

        /// <summary>
        /// The property name d is the JSON member the reply is read from.
        /// </summary>
        [DataContract]
        internal class ResponseWrapper<TResp>
        {
            public ResponseWrapper() { }
            [DataMember]
            public TResp d { get; set; }
        }

        /// <summary>
        /// Extra types given to every DataContractJsonSerializer built by JSONSerializeToBytes and
        /// JSONDeserialize, in addition to the root type.
        /// </summary>
        public static Type[] KnownTypes = new[] 
        {
            typeof(BaseRequestData),
            typeof(BaseResponseData),
            typeof(AuthenticationRequestData),
            typeof(AuthenticateRequestData),
            typeof(AuthenticateResponse),
            typeof(CreateSessionRequestData),
            typeof(CreateSessionResponse),
            typeof(SessionRequestData),
            typeof(GetAccountRequestData),
            typeof(GetAccountResponse),
            typeof(DeviceInfo),
            typeof(AccountFeature),
            typeof(MappedAni),
            typeof(DialInNumber),
            typeof(EscapeSequence),
            typeof(UsageStats),
            typeof(SubmitExceptionReportResponse),
            typeof(SubmitExceptionReportRequestData),
            typeof(ExceptionDataItem),
            typeof(ExceptionReport),
        };

        /// <summary>
        /// The password and the license and protected keys are written to the debug output as "***".
        /// </summary>
        private static string HideSecrets(string json)
        {
            // Example: {"Password":"a\"b"} becomes {"Password":"***"}. The pattern allows escaped
            // characters inside the value and matches only when the colon has no surrounding
            // whitespace, as the serializer writes it.
            return Regex.Replace(json, "\"(Password|LicenseKey|ProtectedKey)\":\"(\\\\.|[^\"\\\\])*\"", "\"$1\":\"***\"");
        }

        /// <summary>
        /// UTF-8 text form, used for the event-log fallback.
        /// </summary>
        public static string JSONSerialize(object graph)
        {
            return Encoding.UTF8.GetString(JSONSerializeToBytes(graph));
        }

        public static byte[] JSONSerializeToBytes(object graph)
        {
            // Keyed on the runtime type, so a derived object passed through a base reference is
            // written with all its own members.
            var serializer = new DataContractJsonSerializer(graph.GetType(), KnownTypes);
            using (var ms = new MemoryStream())
            {
                serializer.WriteObject(ms, graph);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Encodes the string to UTF-8 and passes it on to the byte overload, which reads it
        /// through a stream.
        /// </summary>
        public static TResp JSONDeserialize<TResp>(string json)
        {
            return JSONDeserialize<TResp>(Encoding.UTF8.GetBytes(json));
        }
        
        public static TResp JSONDeserialize<TResp>(byte[] bytes)
        {
            using (var ms = new MemoryStream(bytes))
            {
                return JSONDeserialize<TResp>(ms);
            }
        }
        
        public static TResp JSONDeserialize<TResp>(Stream stream)
        {
            // The serializer is built from the static TResp, so the cast matches unless the JSON
            // names another known type.
            var serializer = new DataContractJsonSerializer(typeof(TResp), KnownTypes);
            return (TResp)serializer.ReadObject(stream);
        }
    }
}
