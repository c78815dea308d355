// Stand-in for the host automation program's plug-in API (the host itself cannot be had here):
// binders, their context and the attributes of actions and enums.
using System;
using System.ComponentModel;

namespace AutoMate.Utilities.UI
{
	/// <summary>
	/// The host's run context, handed to binders; the plug-in calls none of its members.
	/// </summary>
	public interface IContext
	{
	}
}

namespace AutoMate.Utilities.UI.Controls
{
	/// <summary>
	/// The values of one step, loaded from and saved to its keys.
	/// </summary>
	public class GenericBinder : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		protected void RaisePropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
			{
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		public virtual void Load(AmlParam p, UI.IContext context)
		{
		}

		public virtual void Save(AmlParam p, UI.IContext context)
		{
		}
	}
}

namespace AutoMate.Utilities.UI.Attributes
{
	public enum ActionCategory
	{
		QueueAndMessages
	}

	/// <summary>
	/// The licence an action needs; the host checks it, the stand-in only holds it.
	/// </summary>
	public enum LicenseType
	{
		Full
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class ActionMetadataAttribute : ResourceAttribute
	{
		public int HelpId { get; set; }
		public string TitleResource { get; set; }
		public string DescriptionResource { get; set; }
		public string KeywordsResource { get; set; }
		public string LicenseId { get; set; }
		public ActionCategory Category { get; set; }
		public LicenseType LicenseNeeded { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class ActionAttribute : Attribute
	{
		public string Tag { get; set; }
		public Type DefaultActivity { get; set; }
	}

	/// <summary>
	/// A step key read under the name To when the step was saved under the older name From.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class ParameterMapAttribute : Attribute
	{
		public string From { get; set; }
		public string To { get; set; }
	}

	/// <summary>
	/// Parameter is the text stored in a step for the enum member.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class EnumMarkupAttribute : ResourceAttribute
	{
		public string Parameter { get; set; }
	}
}
