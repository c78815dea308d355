/*
 * Binds the send-message settings on top of QueueControlBinder: label, text or file body,
 * priority, message type, encoding and transactional type. Load reads each after the base, using
 * Normal priority, None transactional type, NonTransactional and UTF8 when a key is missing. Save
 * always writes text, file, label, message type and encoding, but writes priority and
 * transactional type only when they differ from their defaults. RLabel, RText and RFile are the
 * checked getters that throw MissingRequiredParameterException.
 */
using AutoMate.Plugins.Msmq.Actions;
using AutoMate.Resources.Plugins.Msmq;
using AutoMate.Utilities.UI;
using AutoMate.Utilities.UI.Attributes;
using AutoMate.Utilities.UI.Controls;

namespace AutoMate.Plugins.Msmq.Binders
{
	public class SendMessageBinder : QueueControlBinder
	{
		#region Parameters

		public const string PPriority = "PRIORITY";
		public const string PMessageType = "MESSAGETYPE";
		public const string PLabel = "LABEL";
		public const string PText = "TEXT";
		public const string PFile = "FILE";
		public const string PEncoding = "ENCODING";
		public const string PTransactionalType = "TRANSACTIONALTYPE";

		/// <summary>
		/// Save also compares against this marker to leave TRANSACTIONALTYPE out.
		/// </summary>
		public const string DTransactionalType = "None";

		#endregion Parameters

		#region RequiredProperties

		public string RLabel
		{
			get
			{
				if (string.IsNullOrWhiteSpace(Label))
				{
					throw new MissingRequiredParameterException(PLabel);
				}
				return Label;
			}
		}

		public string RText
		{
			get
			{
				if (string.IsNullOrWhiteSpace(Text))
				{
					throw new MissingRequiredParameterException(PText);
				}
				return Text;
			}
		}

		/// <summary>
		/// Unlike RLabel and RText, this check uses IsNullOrEmpty, so a file value of "  " passes
		/// while a text value of "  " throws.
		/// </summary>
		public string RFile
		{
			get
			{
				if (string.IsNullOrEmpty(File))
				{
					throw new MissingRequiredParameterException(PFile);
				}
				return File;
			}
		}

		#endregion

		#region Properties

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

		private string _Priority;

		/// <summary>
		/// !DisableBindingData!
		/// </summary>
		public string Priority
		{
			get
			{
				return _Priority;
			}
			set
			{
				_Priority = value; RaisePropertyChanged("Priority");
			}
		}

		private string _Label;

		public string Label
		{
			get
			{
				return _Label;
			}
			set
			{
				_Label = value; RaisePropertyChanged("Label");
			}
		}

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

		private string _Text;

		/// <summary>
		/// !DisableBindingData!
		/// </summary>
		public string Text
		{
			get
			{
				return _Text;
			}
			set
			{
				_Text = value; RaisePropertyChanged("Text");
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


        #endregion Properties

        #region Methods

        public override void Load(AmlParam p, IContext context)
		{
			base.Load(p, context);
			Text = p.GetString(PText);
			File = p.GetString(PFile);
			Label = p.GetString(PLabel);
			// Priority is kept as text; a missing key yields Parameters.Default_Priority, which is
			// Normal.
			Priority = p.GetString(PPriority, Parameters.Default_Priority);
            TransactionalType = p.GetString(PTransactionalType, DTransactionalType);
            // These fallbacks are written inline and match RetrieveMessageBinder's DMessageType
            // and DEncodingType.
            MessageType = p.GetEnum<MessageType>(PMessageType, MessageType.NonTransactional);
			EncodingType = p.GetEnum<EncodingType>(PEncoding, EncodingType.UTF8);
		}

		public override void Save(AmlParam p, IContext context)
		{
			base.Save(p, context);
			p.Set(PText, Text);
			p.Set(PFile, File);
			p.Set(PLabel, Label);

			// Priority must be non-null for this instance call, and Load's fallback provides that.
			// Example: High is written as PRIORITY, while Normal is left out and comes back as
			// Normal on the next Load.
			if (!Priority.Equals(Parameters.Default_Priority))
			{
				p.Set(PPriority, Priority);
			}

			// Message type and encoding are written even when they hold their defaults.
			p.Set(PMessageType, MessageType);
			p.Set(PEncoding, EncodingType);

			// Same rule as for priority: None is left out and restored by Load's fallback.
			if (!TransactionalType.Equals(DTransactionalType))
			{
				p.Set(PTransactionalType, TransactionalType);
			}
		}

		#endregion Methods
	}
}
