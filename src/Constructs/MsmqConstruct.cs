/*
 * Describes how to reach one queue: its path, receive sharing, caching and access mode.
 */
using System.Messaging;

namespace AutoMate.Plugins.Msmq.Constructs
{
    public class MsmqConstruct
    {
        public string Path { get; set; }
        public bool SharedModeDenyReceive { get; set; }
        public bool EnableCache { get; set; }
        public QueueAccessMode AccessMode { get; set; }

        /// <summary>
        /// Path starts empty rather than null and access defaults to SendAndReceive, while both
        /// flags stay false.
        /// </summary>
        public MsmqConstruct()
        {
            Path = string.Empty;
            AccessMode = QueueAccessMode.SendAndReceive;
        }
    }
}
