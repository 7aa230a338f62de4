/*
 * Event response made of header, response type and auth nodes. Like Event, its constructors only
 * store the references given, and the answer sits in Type's string members.
 */
using System;
using XML_Common;

namespace XML_Event
{
    /// <summary>
    /// Event Response
    /// </summary>
    /// <Direction>Terminal -> POS</Direction>
    public class EventResp
    {
        public Node_Header Header { set; get; }
        public EventResp_Type Type { set; get; }
        public Node_Auth Auth { set; get; }

        public EventResp() { }

        public EventResp(Node_Header mHeader, EventResp_Type mType, Node_Auth mAuth)
        {
            this.Header = mHeader;
            this.Type = mType;
            this.Auth = mAuth;
        }
    }
}
