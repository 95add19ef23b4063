/*
 * Describes one account feature as a name plus an enabled flag; the static strings are name
 * values, kept as settable fields rather than constants.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace AppsApiWrapper
{
    /// <summary>
    /// Serialized under the element name FeatureInfo rather than the class name, with no XML
    /// namespace.
    /// </summary>
    [DataContract(Name="FeatureInfo", Namespace="")]
    public class AccountFeature
    {
        /// <summary>
        /// Being static but not readonly, these can be reassigned at run time by any code.
        /// </summary>
        public static String TOLL_DESKTOP_SHARING = "TollDesktopSharing";
        public static String TOLL_FREE_DESKTOP_SHARING = "TollFreeDesktopSharing";
        public static String TOLL_FREE_MINUTE = "TollFreeMinute";
        public static String TOLL_FREE_RECORDING = "TollFreeRecording";
        public static String TOLL_MINUTE = "TollMinute";
        public static String TOLL_RECORDING = "TollRecording";
        public static String TOLL_PERSONALIZED_GREETING = "TollPersonalizedGreeting";
        public static String TOLL_FREE_PERSONALIZED_GREETING = "TollFreePersonalizedGreeting";

        [DataMember]
        public String Name { get; set; }
        [DataMember]
        public Boolean Enabled { get; set; }
    }
}
