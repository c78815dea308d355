/*
 * Property bag for waiting on a message. It holds the body type, the removal flag, the encoding,
 * the output file, the label to match and the timeout.
 */
using AutoMate.Plugins.Msmq.Actions;

namespace AutoMate.Plugins.Msmq.Constructs
{
    public class WaitMessageConstruct
    {
        public MessageBodyType BodyType { get; set; }
        public bool RemoveMessage { get; set; }
        public EncodingType Encoding { get; set; }
        public string MessageFile { get; set; }
        public string Label { get; set; }
        public int Timeout { get; set; }
    }
}
