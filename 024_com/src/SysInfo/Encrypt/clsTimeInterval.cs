using System;

namespace SysInfo.Encrypt
{
    /// <summary>
    /// The time from StartTime (included) to EndTime (not included); no EndTime means open.
    /// </summary>
    public class clsTimeInterval
    {
        public DateTime StartTime { get; set; }
        public DateTime? EndTime { get; set; }

        public clsTimeInterval(DateTime Start, DateTime? End)
        {
            StartTime = Start;
            EndTime = End;
        }

        public bool Contains(DateTime Time)
        {
            return Time >= StartTime && (EndTime == null || Time < EndTime.Value);
        }
    }
}
