namespace XML_Command_Message
{
    public class Req_Healthcare
    {
        /// <summary>
        /// Optional Numeric
        /// </summary>
        public string AccType { set; get; }

        /// <summary>
        /// Optional Numeric
        /// </summary>
        public string PrescriptionAmt { set; get; }

        /// <summary>
        /// Optional Numeric
        /// </summary>
        public string VisionAmt { set; get; }

        /// <summary>
        /// Optional Numeric
        /// </summary>
        public string DentalAmt { set; get; }

        /// <summary>
        /// Optional Numeric
        /// </summary>
        public string ClinicAmt { set; get; }

        /// <summary>
        /// Optional
        /// </summary>
        public string QualifiedIIAS { set; get; }

        /// <summary>
        /// Optional
        /// </summary>
        public string CustomerId { set; get; }

        public Req_Healthcare() { }
    }
}
