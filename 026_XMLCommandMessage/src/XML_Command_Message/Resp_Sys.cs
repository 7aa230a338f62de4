/*
 * Response node carrying a single Id string for system commands.
 */
namespace XML_Command_Message
{
    public class Resp_Sys
    {
        public string Id { set; get; }

        public Resp_Sys() { }
    }
}
