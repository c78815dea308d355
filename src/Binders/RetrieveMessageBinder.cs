/*
 * Binds the retrieve-message settings on top of QueueControlBinder: target file, message ID,
 * result variable and dataset, the remove and overwrite flags, transactional type, message type,
 * encoding and retrieval mode. Load reads each key after the base and falls back to the D
 * constants for the last four. Save writes them back but leaves TRANSACTIONALTYPE out when it is
 * None. RResultVariable and RResultDataset are the checked getters that throw
 * MissingRequiredParameterException for blank values, and every setter raises a property change.
 */
using AutoMate.Plugins.Msmq.Actions;
using AutoMate.Resources.Plugins.Msmq;
using AutoMate.Utilities.UI;
using AutoMate.Utilities.UI.Attributes;

namespace AutoMate.Plugins.Msmq.Binders
{
	public class RetrieveMessageBinder : QueueControlBinder
	{
		#region Parameters

		public const string PResultVariable = "RESULTVARIABLE";
		public const string PResultDataset = "RESULTDATASET";
		public const string PRemoveMessage = "REMOVEMESSAGE";
		public const string PRetrieveBy = "RETRIEVEBY";
		public const string PID = "ID";
		public const string POverwriteFile = "OVERWRITEFILE";
		public const string PFile = "FILE";
		public const string PTransactionalType = "TRANSACTIONALTYPE";
		public const string PEncoding = "ENCODING";
		public const string PMessageType = "MESSAGETYPE";

		/// <summary>
		/// Load uses these defaults when a key is absent; Save also uses DTransactionalType to
		/// decide whether to skip writing.
		/// </summary>
		public const MessageType DMessageType = MessageType.NonTransactional;
		public const EncodingType DEncodingType = EncodingType.UTF8;
		public const RetrieveBy DRetrieveBy = RetrieveBy.First;
		public const string DTransactionalType = "None";

		#endregion Parameters

		#region Required Properties

		/// <summary>
		/// Null, empty and whitespace-only values all count as missing.
		/// </summary>
		public string RResultVariable
		{
			get
			{
				if (string.IsNullOrWhiteSpace(ResultVariable))
				{
					throw new MissingRequiredParameterException(PResultVariable);
				}
				return ResultVariable;
			}
		}

		public string RResultDataset
		{
			get
			{
				if (string.IsNullOrWhiteSpace(ResultDataset))
				{
					throw new MissingRequiredParameterException(PResultDataset);
				}
				return ResultDataset;
			}
		}

		#endregion Required Properties

		#region Properties

		private string _File;

		/// <summary>
		/// !DisableBindingData!
		/// </summary>
		public string File
		{
			get
			{
				return _File;
			}
			set
			{
				_File = value; RaisePropertyChanged("File");
			}
		}

		private string _ID;

		/// <summary>
		/// !DisableBindingData!
		/// </summary>
		public string ID
		{
			get
			{
				return _ID;
			}
			set
			{
				// PID is "ID", the same as the property name, so the notification still names ID.
				_ID = value; RaisePropertyChanged(PID);
			}
		}

		private string _TransactionalType;

		/// <summary>
		/// !DisableBindingData!
		/// </summary>
		public string TransactionalType
        {
			get
			{
				return _TransactionalType;
			}
			set
			{
				_TransactionalType = value; RaisePropertyChanged("TransactionalType");
			}
		}

		private EncodingType _EncodingType;

		/// <summary>
		/// !DisableBindingData!
		/// </summary>
		public EncodingType EncodingType
		{
			get
			{
				return _EncodingType;
			}
			set
			{
				_EncodingType = value; RaisePropertyChanged("EncodingType");
			}
		}

		private MessageType _MessageType;

		/// <summary>
		/// !DisableBindingData!
		/// </summary>
		public MessageType MessageType
		{
			get
			{
				return _MessageType;
			}
			set
			{
				_MessageType = value; RaisePropertyChanged("MessageType");
			}
		}

		private RetrieveBy _RetrieveBy;

		/// <summary>
		/// !DisableBindingData!
		/// </summary>
		public RetrieveBy RetrieveBy
		{
			get
			{
				return _RetrieveBy;
			}
			set
			{
				_RetrieveBy = value; RaisePropertyChanged("RetrieveBy");
			}
		}

		private bool _RemoveMessage;

		/// <summary>
		/// !DisableBindingData!
		/// </summary>
		public bool RemoveMessage
		{
			get
			{
				return _RemoveMessage;
			}
			set
			{
				_RemoveMessage = value; RaisePropertyChanged("RemoveMessage");
			}
		}

		private string _ResultDataset;

		/// <summary>
		/// !DisableBindingData!
		/// </summary>
		public string ResultDataset
		{
			get
			{
				return _ResultDataset;
			}
			set
			{
				_ResultDataset = value; RaisePropertyChanged("ResultDataset");
			}
		}

		private string _ResultVariable;

		/// <summary>
		/// !DisableBindingData!
		/// </summary>
		public string ResultVariable
		{
			get
			{
				return _ResultVariable;
			}
			set
			{
				_ResultVariable = value; RaisePropertyChanged("ResultVariable");
			}
		}

		private bool _OverwriteFile;

		/// <summary>
		/// !DisableBindingData!
		/// </summary>
		public bool OverwriteFile
		{
			get
			{
				return _OverwriteFile;
			}
			set
			{
				_OverwriteFile = value; RaisePropertyChanged("OverwriteFile");
			}
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// String keys without a fallback are read as stored; blank values are rejected later, and
		/// only when the R getters are used.
		/// </summary>
		public override void Load(AmlParam p, IContext context)
		{
			base.Load(p, context);
			File = p.GetString(PFile);
			ID = p.GetString(PID);
			ResultDataset = p.GetString(PResultDataset);
			ResultVariable = p.GetString(PResultVariable);
            RemoveMessage = p.GetBoolean(PRemoveMessage);
            OverwriteFile = p.GetBoolean(POverwriteFile);
            // Example: with no TRANSACTIONALTYPE in the list, TransactionalType becomes None and
            // Save skips it, so the saved list again has no such key.
            TransactionalType = p.GetString(PTransactionalType, DTransactionalType);
            MessageType = p.GetEnum<MessageType>(PMessageType, DMessageType);
            EncodingType = p.GetEnum<EncodingType>(PEncoding, DEncodingType);
            RetrieveBy = p.GetEnum<RetrieveBy>(PRetrieveBy, DRetrieveBy);
		}

		public override void Save(AmlParam p, IContext context)
		{
			base.Save(p, context);
			p.Set(PFile, File);
			p.Set(PID, ID);
			p.Set(PResultVariable, ResultVariable);
			p.Set(PResultDataset, ResultDataset);
			// The two flags are written on every save.
			p.Set(PRemoveMessage, RemoveMessage);
			p.Set(POverwriteFile, OverwriteFile);

			// Equals is an instance call on TransactionalType, so the value must be non-null here;
			// Load sets it with the None fallback. The comparison is ordinal and case-sensitive,
			// so "none" would be written.
			if (!TransactionalType.Equals(DTransactionalType))
			{
				p.Set(PTransactionalType, TransactionalType);
			}

			// The three enum values are written every time, even when they equal their defaults.
			p.Set(PMessageType, MessageType);
			p.Set(PEncoding, EncodingType);
			p.Set(PRetrieveBy, RetrieveBy);
		}
		#endregion Methods
	}
}
