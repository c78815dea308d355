/*
 * Holds the settings for one outgoing message as settable properties with no logic of their own.
 * Most of the types come from System.Messaging, and the plugin's own EncodingType and MessageType
 * enums are mixed in. The three related queues are MsmqConstruct instances, so each carries its
 * own path and access options.
 */
using System.Messaging;
using AutoMate.Plugins.Msmq.Actions;

namespace AutoMate.Plugins.Msmq.Constructs
{
    public class MessageConstruct
    {
        public string Label { get; set; }
        public MessagePriority Priority { get; set; }
        public string BodyFile { get; set; }
        public string BodyText { get; set; }
        public EncodingType Encoding { get; set; }
        public MessageQueueTransactionType TransactionType { get; set; }
        public MessageBodyType BodyType { get; set; }
        public Actions.MessageType Type { get; set; }
        /// <summary>
        /// These queue references stay null until assigned. Code that reads them must handle a
        /// missing queue.
        /// </summary>
        public MsmqConstruct TransactionStatusQueue { get; set; }
        public MsmqConstruct ResponseQueue { get; set; }
        public MsmqConstruct AdministrationQueue { get; set; }
        public AcknowledgeTypes AcknowledgeType { get; set; }
        public string CorrelationId { get; set; }
        public bool AttachSenderId { get; set; }
        public bool UseAuthentication { get; set; }
        public bool UseDeadLetterQueue { get; set; }
        public EncryptionAlgorithm EncryptionAlgorithm { get; set; }
        public bool UseEncryption { get; set; }
        public bool UseJournalQueue { get; set; }
        public bool UseTracing { get; set; }
        public bool Recoverable { get; set; }
        public int TimeToBeReceived { get; set; }
        public int TimeToReachQueue { get; set; }
    }
}
