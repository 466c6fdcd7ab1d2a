/*
 * Holds one past draw as strings: its serial and sequence numbers, date, and both the winning
 * number and its original form.
 */
namespace IntelligentPlanning
{
    public class OldIssue
    {
        public string SerialNumber { get; set; }

        public string WinningNumber { get; set; }

        public string OriginalWinningNumber { get; set; }

        public string SequenceNumber { get; set; }

        public string Date { get; set; }
    }
}
