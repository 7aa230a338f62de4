namespace BrataLio
{
    /// <summary>
    /// Holds one USB vendor/product id pair as hexadecimal text.
    /// </summary>
    public class DevPair_VidTid
    {
        /// <summary>
        /// USB Vendor ID
        /// </summary>
        public string VID { get; set; }
        /// <summary>
        /// USB Product ID
        /// </summary>
        public string PID { get; set; }

        public DevPair_VidTid()
        {

        }

        /// <summary>
        /// Values are stored as given, with no validation or case normalization.
        /// </summary>
        public DevPair_VidTid(string mVID, string mPID)
        {
            VID = mVID;
            PID = mPID;

        }
    }
}
