using System;

namespace XML_Command_Message
{
    public class Req_Disp
    {
        /**
         * N/A or Empty String: To be defined in the future
         */
        public string Clear { set; get; }

        /**
         * N/A or Empty String: To be defined in the future
         */
        public string Line1 { set; get; }

        /**
         * N/A or Empty String: To be defined in the future
         */
        public string Line2 { set; get; }

        /**
         * N/A or Empty String: To be defined in the future
         */
        public string Line3 { set; get; }

        /**
         * N/A or Empty String: To be defined in the future
         */
        public string Line4 { set; get; }

        /**
         * N/A or Empty String: To be defined in the future
         */
        public string Line5 { set; get; }

        /**
         * N/A or Empty String: To be defined in the future
         */
        public string Line6 { set; get; }

        /**
         * N/A or Empty String: To be defined in the future
         */
        public string Line7 { set; get; }

        public Req_Disp() { }

        /// <summary>
        /// Clear and the seven lines are stored as given. Null is allowed for unused lines.
        /// </summary>
        public Req_Disp(string mClear, string mLine1, string mLine2, string mLine3, string mLine4, string mLine5, string mLine6, string mLine7)
        {
            this.Clear = mClear;
            this.Line1 = mLine1;
            this.Line2 = mLine2;
            this.Line3 = mLine3;
            this.Line4 = mLine4;
            this.Line5 = mLine5;
            this.Line6 = mLine6;
            this.Line7 = mLine7;
        }
    }
}
