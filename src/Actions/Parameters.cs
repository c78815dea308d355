/*
 * Central string constants for AML parameter keys and for default values. Several binders declare
 * their own copies of the keys. SendMessageBinder, SetPermissionsBinder and WaitForMessageBinder
 * read the defaults here both when loading and when deciding whether to write a value on save.
 */
namespace AutoMate.Plugins.Msmq.Actions
{
    /// <summary>
    /// This class defines all the parameter names for MsmqPlugin
    /// </summary>
    public class Parameters
    {
        /// <summary>
        /// MESSAGELABEL, MESSAGETEXT and QUEUENAME are the older key spellings that
        /// MsmqAction.UpgradeAML renames to LABEL, TEXT and QUEUE.
        /// </summary>
        public const string ParamMessageLabel = "MESSAGELABEL";
        public const string ParamMessageText = "MESSAGETEXT";
        public const string ParamMessageFile = "MESSAGEFILE";
        public const string ParamQueueName = "QUEUENAME";
        public const string ParamRemoteMachine = "REMOTEMACHINE";
        public const string ParamTransactional = "TRANSACTIONAL";
        public const string ParamPrivate = "PRIVATE";
        public const string ParamRemoveMessage = "REMOVEMESSAGE";
        public const string ParamResultVariable = "RESULTVARIABLE";
        public const string ParamDataset = "RESULTDATASET";
        public const string ParamRetrieveBy = "RETRIEVEBY";
        public const string ParamMessageId = "MESSAGEID";
        public const string ParamEncoding = "ENCODING";
        public const string ParamOverwrite = "OVERWRITEFILE";
        public const string ParamTimeout = "TIMEOUT";
        public const string ParamEnableCache = "ENABLECACHE";
        public const string ParamDenySharedMode = "DENYSHAREDMODERECEIVE";
        public const string ParamAccessMode = "ACCESSMODE";
        /// <summary>
        /// QUEUE is the current key and the target of the ParameterMap attributes on MsmqAction.
        /// </summary>
        public const string ParamQueue = "QUEUE";
        public const string ParamUser = "USER";
        public const string ParamAccessRights = "ACCESSRIGHTS";
        public const string ParamAccessControlType = "ACCESSCONTROLTYPE";
        public const string ParamCategory = "CATEGORY";
        public const string ParamListType = "LISTYPE";
        public const string ParamMachine = "MACHINE";
        public const string ParamLabel = "LABEL";
        public const string ParamText = "TEXT";
        public const string ParamFile = "FILE"; 
        public const string ParamMessageType = "MESSAGETYPE";
        public const string ParamBodyType = "BODYTYPE";
        public const string ParamTransactionalType = "TRANSACTIONALTYPE";
        public const string ParamPriority = "PRIORITY";
        public const string ParamId = "ID";
        public const string ParamName = "NAME";

        //Defaults
        public const string Default_AccessRights = "FullControl";
        public const string Default_AccessMode = "SendAndReceive";
        /// <summary>
        /// Kept as a string because WaitForMessageBinder stores Timeout as text and compares it to
        /// this value with string equality.
        /// </summary>
        public const string Default_Timeout = "5";
        public const string Default_AccessControlType = "Allow";
        /// <summary>
        /// SendMessageBinder leaves PRIORITY out on save when the priority equals Normal, and Load
        /// restores it from here.
        /// </summary>
        public const string Default_Priority = "Normal";
    }
}
