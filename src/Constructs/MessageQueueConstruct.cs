/*
 * Settable properties named like those of System.Messaging's MessageQueue. They hold one queue's
 * description without any behaviour of their own.
 */
using System;
using System.Messaging;

namespace AutoMate.Plugins.Msmq.Constructs
{
    public class MessageQueueConstruct
    {
        public QueueAccessMode AccessMode { get; set; }
        public bool Authenticate { get; set; }
        public Int16 BasePriority { get; set; }
        public bool CanRead { get; set; }
        public bool CanWrite { get; set; }
        public string Category { get; set; }
        /// <summary>
        /// DateTime fields default to DateTime.MinValue when they are not set.
        /// </summary>
        public DateTime CreateTime { get; set; }
        public bool DenySharedReceive { get; set; }
        public EncryptionRequired EncryptionRequired { get; set; }
        public string FormatName { get; set; }
        public string ID { get; set; }
        public string Label { get; set; }
        public DateTime LastModifyTime { get; set; }
        public string MachineName { get; set; }
        public long MaximumJournalSize { get; set; }
        public long MaximumQueueSize { get; set; }
        public string MulticastAddress { get; set; }
        public string QueuePath { get; set; }
        public string QueueName { get; set; }
        public bool Transactional { get; set; }
        public bool UseJournalQueue { get; set; }
    }
}
