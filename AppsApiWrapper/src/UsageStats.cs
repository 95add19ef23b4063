/*
 * Holds aggregate conference usage figures for serialization; the averages are decimal so they
 * keep fractions, while counts, sums and maximums are whole ints.
 */
namespace AppsApiWrapper
{
    using System.Runtime.Serialization;

    [DataContract(Namespace="")]
    public class UsageStats
    {
        [DataMember]
        public decimal AvgPeakCallers { get; set; }
        [DataMember]
        public int MaxPeakCallers { get; set; }
        [DataMember]
        public int CountConferences { get; set; }
        [DataMember]
        public int SumMinutes { get; set; }
        [DataMember]
        public int MaxMinutes { get; set; }
        [DataMember]
        public decimal AvgMinutes { get; set; }
    }
}
