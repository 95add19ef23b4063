/*
 * Models a dial-in number with its codes, formatted strings and escape sequences, tagged by a
 * DINType; the contracts serialize the public fields directly, and DINKey derives a combined key.
 */
namespace AppsApiWrapper
{
    using System;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;


    [DataContract(Namespace = "")]
    public class DialInNumber
    {
        /// <summary>
        /// Not a DataMember, so it is never serialized and is rebuilt on each read, e.g. TollFree
        /// with AccessCode "1234" gives "TollFree_1234", and a null AccessCode gives "TollFree_".
        /// </summary>
        public string DINKey
        {
            get
            {
                return string.Format("{0}_{1}", DINType.ToString(), AccessCode);
            }
        }

        [DataMember]
        public string AlternateNumber;
        [DataMember]
        public string AccessCode;
        [DataMember]
        public EscapeSequence[] EscapeSequences;
        [DataMember]
        public string FormattedAccessCode;
        [DataMember]
        public string FormattedNumber;
        [DataMember]
        public string FormattedOrganizerCode;
        [DataMember]
        public string OrganizerCode;
        [DataMember]
        public string SubscriberPIN;
        [DataMember]
        public DINType DINType;
        [DataMember]
        public String SubAccountLabel;
    }

    [DataContract(Namespace = "")]
    public class EscapeSequence
    {
        [DataMember]
        public string Sequence;
        [DataMember]
        public string Type;
    }

    /// <summary>
    /// Members serialize by name; Unknown is the default value, so an unset DINType reads as
    /// Unknown.
    /// </summary>
    [DataContract(Namespace = "")]
    public enum DINType
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        Toll,
        [EnumMember]
        TollFree
    }
}
