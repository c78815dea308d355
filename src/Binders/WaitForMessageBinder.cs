/*
 * Binds the wait-for-message settings on top of QueueControlBinder: label, timeout, target file,
 * result variable and dataset, the remove and overwrite flags, and the encoding. Load reads each
 * after the base, falling back to a timeout of 5 and to UTF8. Save writes the rest every time but
 * leaves out TIMEOUT and ENCODING when they hold those defaults. RLabel and RResultVariable are
 * the checked getters that throw MissingRequiredParameterException for blank values.
 */
using AutoMate.Plugins.Msmq.Actions;
using AutoMate.Resources.Plugins.Msmq;
using AutoMate.Utilities.UI;
using AutoMate.Utilities.UI.Attributes;

namespace AutoMate.Plugins.Msmq.Binders
{
	public class WaitForMessageBinder : QueueControlBinder
	{
		#region Parameters

		public const string PResultVariable = "RESULTVARIABLE";
		public const string PResultDataset = "RESULTDATASET";
		public const string POverwriteFile = "OVERWRITEFILE";
		public const string PRemoveMessage = "REMOVEMESSAGE";
		public const string PEncodingType = "ENCODING";
		public const string PFile = "FILE";
		public const string PLabel = "LABEL";
		public const string PTimeout = "TIMEOUT";

		/// <summary>
		/// Save also compares against this value, so a UTF8 encoding is never stored here;
		/// SendMessageBinder and RetrieveMessageBinder, by contrast, always write ENCODING.
		/// </summary>
		public const EncodingType DEncodingType = EncodingType.UTF8;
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

		/// <summary>
		/// Null, empty and whitespace-only names count as missing; ResultDataset has no such check.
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

		#endregion

		#region Properties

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

		private string _Timeout;

		/// <summary>
		/// Kept as text and not parsed or range-checked here; any string, including an empty one,
		/// is loaded and saved as given.
		/// </summary>
		public string Timeout
		{
			get
			{
				return _Timeout;
			}
			set
			{
				_Timeout = value; RaisePropertyChanged("Timeout");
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

		private string _Label;

		/// <summary>
		/// !DisableBindingData!
		/// </summary>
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

		#endregion Properties

		#region Methods

		public override void Load(AmlParam p, IContext context)
		{
			base.Load(p, context);
			File = p.GetString(PFile);
			Label = p.GetString(PLabel);
			ResultVariable = p.GetString(PResultVariable);
			ResultDataset = p.GetString(PResultDataset);
			// A missing TIMEOUT becomes Parameters.Default_Timeout, the string 5.
			Timeout = p.GetString(PTimeout, Parameters.Default_Timeout);
			RemoveMessage = p.GetBoolean(PRemoveMessage);
			OverwriteFile = p.GetBoolean(POverwriteFile);
			EncodingType = p.GetEnum<EncodingType>(PEncodingType, DEncodingType);
		}

		public override void Save(AmlParam p, IContext context)
		{
			base.Save(p, context);
			p.Set(PFile, File);
			p.Set(PLabel, Label);
			p.Set(PResultVariable, ResultVariable);
			p.Set(PResultDataset, ResultDataset);
			// This is a string comparison: 5 is left out, 10 is written, and 05 is also written
			// because it is not the same text. Timeout must be non-null for this call.
			if (!Timeout.Equals(Parameters.Default_Timeout))
			{
				p.Set(PTimeout, Timeout);
			}

			// The two flags are written on every save.
			p.Set(PRemoveMessage, RemoveMessage);
			p.Set(POverwriteFile, OverwriteFile);
			// Equals on the enum compares the values; with UTF8 the key is left out, and Load's
			// DEncodingType fallback brings it back.
			if (!EncodingType.Equals(DEncodingType))
            {
				p.Set(PEncodingType, EncodingType);
			}
		}

		#endregion Methods
	}
}
