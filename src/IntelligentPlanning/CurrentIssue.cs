/*
 * Holds the open issue of a draw feed as strings: its serial and sequence numbers, date, and start
 * and close timestamps.
 */
namespace IntelligentPlanning
{
    public class CurrentIssue
    {
        public string SerialNumber { get; set; }

        public string SequenceNumber { get; set; }

        public string Date { get; set; }

        public string StartTimeStamp { get; set; }

        public string CloseTimeStamp { get; set; }
    }
}
