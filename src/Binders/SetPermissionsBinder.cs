/*
 * Binds the set-permissions settings on top of QueueControlBinder: the user, the access rights and
 * the access control type. Load falls back to FullControl and Allow from Parameters. Save writes
 * USER every time, but writes the other two only when they differ from those defaults. RUser is
 * the checked getter for the user.
 */
using AutoMate.Plugins.Msmq.Actions;
using AutoMate.Resources.Plugins.Msmq;
using AutoMate.Utilities.UI;
using AutoMate.Utilities.UI.Attributes;

namespace AutoMate.Plugins.Msmq.Binders
{
	public class SetPermissionsBinder : QueueControlBinder
	{
		#region Parameters

		public const string PUser = "USER";
		public const string PAccessRights = "ACCESSRIGHTS";
		public const string PAccessControlType = "ACCESSCONTROLTYPE";

		#endregion Parameters

		#region RequiredProperties

		/// <summary>
		/// Throws MissingRequiredParameterException naming USER for a null, empty or
		/// whitespace-only user.
		/// </summary>
		public string RUser
		{
			get
			{
				if (string.IsNullOrWhiteSpace(User))
				{
					throw new MissingRequiredParameterException(PUser);
				}
				return User;
			}
		}

		#endregion

		#region Properties

		private string _User;

		/// <summary>
		/// !DisableBindingData!
		/// </summary>
		public string User
		{
			get
			{
				return _User;
			}
			set
			{
				_User = value; RaisePropertyChanged("User");
			}
		}

		private string _AccessRights;

		/// <summary>
		/// !DisableBindingData!
		/// </summary>
		public string AccessRights
		{
			get
			{
				return _AccessRights;
			}
			set
			{
				_AccessRights = value; RaisePropertyChanged("AccessRights");
			}
		}

		private string _AccessControlType;

		/// <summary>
		/// !DisableBindingData!
		/// </summary>
		public string AccessControlType
		{
			get
			{
				return _AccessControlType;
			}
			set
			{
				_AccessControlType = value; RaisePropertyChanged("AccessControlType");
			}
		}

		#endregion Properties

		#region Methods

		public override void Load(AmlParam p, IContext context)
		{
			base.Load(p, context);
			User = p.GetString(PUser);
			AccessRights = p.GetString(PAccessRights, Parameters.Default_AccessRights);
			AccessControlType = p.GetString(PAccessControlType, Parameters.Default_AccessControlType);
		}

		public override void Save(AmlParam p, IContext context)
		{
			base.Save(p, context);
			p.Set(PUser, User);
			// String.Equals here is ordinal and case-sensitive: FullControl is left out, but
			// fullcontrol would be written. AccessRights must be non-null for this instance call.
			if (!AccessRights.Equals(Parameters.Default_AccessRights))
            {
				p.Set(PAccessRights, AccessRights);
			}

			// Same rule for the control type: Allow is left out and Load restores it.
			if (!AccessControlType.Equals(Parameters.Default_AccessControlType))
			{
				p.Set(PAccessControlType, AccessControlType);
			}
		}

		#endregion Methods
	}
}
