/*
 * Enumerations behind the plugin's choice parameters, plus its error codes. Each choice member
 * carries an EnumMarkup that gives the lowercase value stored for it, with R as its resource
 * class. MsmqErrors supplies the codes that MsmqAction.DeclareExceptions pairs with messages.
 */
using AutoMate.Resources.Plugins.Msmq;
using AutoMate.Utilities.UI.Attributes;

namespace AutoMate.Plugins.Msmq.Actions
{
	/// <summary>
	/// Five listing modes; each is stored as its Parameter string, such as private_by_machine.
	/// </summary>
	public enum ListQueueType
	{
		[EnumMarkup(ResourceClass = typeof(R), Parameter = "all_public_queues")]
		AllPublicQueues,
		[EnumMarkup(ResourceClass = typeof(R), Parameter = "public_by_machine")]
		PublicByMachine,
		[EnumMarkup(ResourceClass = typeof(R), Parameter = "public_by_label")]
		PublicByLabel,
		[EnumMarkup(ResourceClass = typeof(R), Parameter = "public_by_category")]
		PublicByCategory,
		[EnumMarkup(ResourceClass = typeof(R), Parameter = "private_by_machine")]
		PrivateByMachine
	};
	public enum MessageBodyType { [EnumMarkup(ResourceClass = typeof(R), Parameter = "text")] Text, [EnumMarkup(ResourceClass = typeof(R), Parameter = "file")] File };
	/// <summary>
	/// Both the send and retrieve binders read and write MessageType, and both fall back to
	/// NonTransactional.
	/// </summary>
	public enum MessageType { [EnumMarkup(ResourceClass = typeof(R), Parameter = "non_transactional")] NonTransactional, [EnumMarkup(ResourceClass = typeof(R), Parameter = "transactional")] Transactional, [EnumMarkup(ResourceClass = typeof(R), Parameter = "transactional_type")] TransactionalType };
	public enum EncodingType { [EnumMarkup(ResourceClass = typeof(R), Parameter = "utf8")] UTF8, [EnumMarkup(ResourceClass = typeof(R), Parameter = "utf7")] UTF7, [EnumMarkup(ResourceClass = typeof(R), Parameter = "ascii")] ASCII };
	public enum RetrieveBy { [EnumMarkup(ResourceClass = typeof(R), Parameter = "first")] First, [EnumMarkup(ResourceClass = typeof(R), Parameter = "id")] Id, [EnumMarkup(ResourceClass = typeof(R), Parameter ="lookupid")] LookupId, [EnumMarkup(ResourceClass = typeof(R), Parameter = "correlationid")] CorrelationId }

	/// <summary>
	/// The values are set explicitly, so codes do not shift when members are reordered; the two
	/// file errors use 28010 and 28011, and the rest use 32000 to 32007.
	/// </summary>
	public enum MsmqErrors
	{
		MsmqFailed=32000,
		FileNotExist=28010,
		FileAlreadyExist=28011,
		QueueAlreadyExist = 32001,
        MsmqNotInstalled = 32002,
        QueueDoesNotExist = 32003,
        InvalidQueuePath = 32004,
        Timeout = 32005,
        MessageNotFound = 32006,
        AccessDenied = 32007
    }
}
