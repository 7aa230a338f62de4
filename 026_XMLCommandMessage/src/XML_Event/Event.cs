/*
 * Event message made of header, event type and auth nodes. The constructors only store the
 * references given, and the payload sits in Type's members.
 */
using System;
using XML_Common;

namespace XML_Event
{
    /// <summary>
    /// Event
    /// </summary>
    /// <Direction>POS -> Terminal</Direction>
    public class Event
    {
        public Node_Header Header { set; get; }
        public Event_Type Type { set; get; }
        public Node_Auth Auth { set; get; }

        public Event() { }

        public Event(Node_Header mHeader, Event_Type mType, Node_Auth mAuth)
        {
            this.Header = mHeader;
            this.Type = mType;
            this.Auth = mAuth;
        }
    }
}
