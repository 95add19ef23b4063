/*
 * Request and response contracts exchanged as JSON with the service. Each concrete request
 * supplies its remote method name through GetMethodName, and Api appends that name to the base
 * URI. Requests derive from SessionRequestData, which carries a session token, or from
 * AuthenticationRequestData, which carries license keys and device info. Responses share
 * RequestId, Message, Result and Success, and the login responses inherit in a chain, so
 * NewAccountResponse also holds the session and token fields.
 */
using System;
using System.Runtime.Serialization;

namespace AppsApiWrapper
{
    [DataContract]
    public abstract class BaseRequestData
    {
        [DataMember]
        public string RequestId { get; set; }

        /// <summary>
        /// Internal, so only types in this assembly can add request types. The returned name
        /// becomes the last path segment of the POST URI.
        /// </summary>
        internal abstract String GetMethodName();
    }

    [DataContract]
    public abstract class SessionRequestData : BaseRequestData
    {
        /// <summary>
        /// Filled from Api.GetSessionToken, which may supply null.
        /// </summary>
        [DataMember]
        public string SessionToken { get; set; }
    }

    [DataContract]
    public class GetAccountRequestData : SessionRequestData
    {
        internal override string GetMethodName()
        {
            return "GetAccount";
        }
    }

    [DataContract]
    public abstract class AuthenticationRequestData : BaseRequestData
    {
        /// <summary>
        /// Set by PopulateAuthenticationRequest from the Api instance. HideSecrets masks both keys
        /// in debug output.
        /// </summary>
        [DataMember]
        public string LicenseKey { get; set; }
        
        [DataMember]
        public string ProtectedKey { get; set; }
        
        [DataMember]
        public string UniqueDeviceId { get; set; }
        
        [DataMember]
        public DeviceInfo DeviceInfo { get; set; }
    }

    [DataContract]
    public class NewAccountRequestData : AuthenticationRequestData
    {
        /// <summary>
        /// Public fields instead of properties; the serializer handles both, and the member names
        /// become the JSON keys.
        /// </summary>
        [DataMember]
        public string EmailAddress;
        [DataMember]
        public string Password;
        [DataMember]
        public string Name;
        [DataMember]
        public string Name2;
        [DataMember]
        public string TimeZone;
        [DataMember]
        public bool WantsPCSE;
        [DataMember]
        public bool WantsMarketing;

        internal override string GetMethodName()
        {
            return "NewAccount";
        }
    }

    [DataContract]
    public class AuthenticateRequestData : AuthenticationRequestData
    {
        internal override string GetMethodName()
        {
            return "Authenticate";
        }
        [DataMember]
        public string Username { get; set; }
        [DataMember]
        public string Password { get; set; }
        [DataMember]
        public string CompanyId { get; set; }
    }

    [DataContract]
    public class CreateSessionRequestData : AuthenticationRequestData
    {
        internal override string GetMethodName()
        {
            return "CreateSession";
        }
        
        [DataMember]
        public string AuthToken { get; set; }
    }

    [DataContract]
    public class SubmitExceptionReportRequestData : AuthenticationRequestData
    {
        internal override string GetMethodName()
        {
            return "SubmitExceptionReport";
        }
        
        [DataMember]
        public ExceptionReport ExceptionReport { get; set; }
    }

    [DataContract]
    public class SendResetPasswordEmailRequestData : AuthenticationRequestData
    {
        internal override string GetMethodName()
        {
            return "SendResetPasswordEmail";
        }

        /// <summary>
        /// Written under the JSON name "Username" although the property is Email.
        /// </summary>
        [DataMember(Name = "Username")]
        public string Email { get; set; }

        [DataMember]
        public string CompanyId { get; set; }
    }

    /// <summary>
    /// The empty namespace and KnownType list let the serializer accept these derived responses
    /// where BaseResponseData is declared.
    /// </summary>
    [DataContract(Namespace = "")]
    [KnownType(typeof(CreateSessionResponse))]
    [KnownType(typeof(AuthenticateResponse))]
    [KnownType(typeof(NewAccountResponse))]
    [KnownType(typeof(SendResetPasswordEmailResponse))]
    [KnownType(typeof(SubmitExceptionReportResponse))]
    public class BaseResponseData
    {
        [DataMember]
        public string RequestId { get; set; }

        [DataMember]
        public string Message { get; set; }

        /// <summary>
        /// Numeric code beside Success; Api maps some values for password reset and uses -1 for
        /// failures produced on this side.
        /// </summary>
        [DataMember]
        public int Result { get; set; }

        [DataMember]
        public bool Success { get; set; }
    }

    [DataContract]
    public class SubmitExceptionReportResponse : BaseResponseData { }

    [DataContract(Name = "CreateSessionResponse", Namespace = "")]
    [KnownType(typeof(AuthenticateResponse))]
    public class CreateSessionResponse : BaseResponseData
    {
        [DataMember]
        public string SessionToken { get; set; }
        
        /// <summary>
        /// Counted in seconds, since SessionToken adds it with AddSeconds.
        /// </summary>
        [DataMember]
        public int TimeToLive { get; set; }
    }

    [DataContract(Name = "GetAccountResponse", Namespace = "")]
    public class GetAccountResponse : BaseResponseData
    {
        [DataMember]
        public bool Activated { get; set; }
        
        [DataMember]
        public DialInNumber[] DialInInformation { get; set; }
        
        [DataMember]
        public string EmailAddress { get; set; }
        
        [DataMember]
        public bool WantsMarketing { get; set; }
        
        [DataMember]
        public string Name { get; set; }
        
        [DataMember]
        public string Name2 { get; set; }
        
        [DataMember]
        public bool WantsPCSE { get; set; }
        
        [DataMember]
        public string TimeZone { get; set; }
        
        [DataMember]
        public DateTime SignUpDateGMT { get; set; }
        
        [DataMember]
        public UsageStats UsageStats { get; set; }
        
        [DataMember]
        public AccountFeature[] Features { get; set; }
        
        [DataMember]
        public MappedAni MappedAni { get; set; }
    }
    
    /// <summary>
    /// Inherits SessionToken and TimeToLive, so a successful login reply also opens a session.
    /// </summary>
    [DataContract(Name = "AuthenticateResponse", Namespace = "")]
    [KnownType(typeof(NewAccountResponse))]
    public class AuthenticateResponse : CreateSessionResponse
    {
        [DataMember]
        public string AuthToken { get; set; }
        
        [DataMember]
        public bool Activated { get; set; }

        [DataMember]
        public int UserId { get; set; }

        [DataMember]
        public int UserPlatform { get; set; }
    }

    /// <summary>
    /// Adds no members; NewAccount reads the same token and session fields as Authenticate.
    /// </summary>
    [DataContract(Name = "NewAccountResponse", Namespace = "")]
    public class NewAccountResponse : AuthenticateResponse { }

    [DataContract(Name = "SendResetPasswordEmailResponse", Namespace = "")]
    public class SendResetPasswordEmailResponse : BaseResponseData
    {
        /// <summary>
        /// Returned to the caller as is when the reset call succeeds.
        /// </summary>
        [DataMember]
        public int AccountsFound { get; set; }
    }
}
