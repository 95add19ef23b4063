/*
 * Pairs an Ani value with an Enabled flag stored as text, not Boolean.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace AppsApiWrapper
{
    [DataContract(Namespace="")]
    public class MappedAni
    {
        [DataMember]
        public String Ani;
        [DataMember]
        public String Enabled;

    }
}
