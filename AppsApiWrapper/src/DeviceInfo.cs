/*
 * Holds a flat set of device and app details for exchange through DataContractSerializer, and
 * every member is a string. No member gives an Order, so the serializer writes them in
 * alphabetical order, not in the order declared here.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace AppsApiWrapper
{
    /// <summary>
    /// An empty namespace means the elements carry no XML namespace, so the other side must expect
    /// none.
    /// </summary>
    [DataContract(Namespace="")]
    public class DeviceInfo
    {
        [DataMember]
        public String UID { get; set; }
        [DataMember]
        public String Version { get; set; }
        [DataMember]
        public String Product { get; set; }
        [DataMember]
        public String SystemName { get; set; }
        [DataMember]
        public String Model { get; set; }
        [DataMember]
        public String Locale { get; set; }
        [DataMember]
        public String Language { get; set; }
        [DataMember]
        public String Brand { get; set; }
        [DataMember]
        public String DeviceName { get; set; }
        [DataMember]
        public String Manufacturer { get; set; }
        [DataMember]
        public String DeviceId { get; set; }
        [DataMember]
        public String AndroidId { get; set; }
        [DataMember]
        public String SIMserialNumber { get; set; }
        [DataMember]
        public String Hardware { get; set; }
        [DataMember]
        public String BuildId { get; set; }
        [DataMember]
        public String Tags { get; set; }
        [DataMember]
        public String User { get; set; }
        /// <summary>
        /// Kept as plain text, with no date parsing or format check anywhere in this class.
        /// </summary>
        [DataMember]
        public String BuildDate { get; set; }
        [DataMember]
        public String AppVersion { get; set; }
    }
}
