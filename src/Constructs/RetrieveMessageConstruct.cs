/*
 * Property bag for reading a message. It holds the body type, the removal flag, the lookup mode
 * and Id, the encoding, the output file, the message type and the transaction type.
 */
using System.Messaging;
using AutoMate.Plugins.Msmq.Actions;

namespace AutoMate.Plugins.Msmq.Constructs
{
    public class RetrieveMessageConstruct
    {
        public MessageBodyType BodyType { get; set; }
        public bool RemoveMessage { get; set; }
        public RetrieveBy RetrieveBy { get; set; }
        public EncodingType Encoding { get; set; }
        public string Id { get; set; }
        public string MessageFile { get; set; }
        public Actions.MessageType Type { get; set; }
        public MessageQueueTransactionType TransactionType { get; set; }
    }
}
