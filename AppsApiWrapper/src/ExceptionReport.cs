/*
 * Carries an exception as serializable data: message, stack trace and string key/value items, with
 * a nested report for the inner exception, so a chain becomes a list ending at a null
 * InnerExceptionReport.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace AppsApiWrapper
{
    [DataContract(Namespace = "")]
    public class ExceptionReport
    {
        [DataMember]
        public String Message { get; set; }
        [DataMember]
        public String StackTrace { get; set; }
        [DataMember]
        public ExceptionDataItem[] Data { get; set; }
        [DataMember]
        public ExceptionReport InnerExceptionReport { get; set; }
    }

    [DataContract(Namespace = "")]
    public class ExceptionDataItem
    {
        [DataMember]
        public String Key { get; set; }
        [DataMember]
        public String Value { get; set; }
    }
}
