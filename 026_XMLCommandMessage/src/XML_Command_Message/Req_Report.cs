namespace XML_Command_Message
{
    /// <summary>
    /// Request report parameters (Req_Param.Report); no member of it is read yet.
    /// </summary>
    public class Req_Report
    {
        public Req_Report() { }
    }
}
