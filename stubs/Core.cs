// Stand-in for the host automation program's plug-in API (the host itself cannot be had here):
// plug-ins, activities and the arguments of a step description.
using System;
using System.Reflection;
using System.Text;
using AutoMate.Utilities.UI.Controls;

namespace AutoMate.Core
{
	public abstract class PluginInfo
	{
		public abstract string Group { get; }
	}

	public abstract class ActivityInfo
	{
		public ActivityAttribute Activity
		{
			get { return GetType().GetCustomAttribute<ActivityAttribute>(); }
		}

		public ActivityMetadataAttribute Metadata
		{
			get { return GetType().GetCustomAttribute<ActivityMetadataAttribute>(); }
		}

		public virtual void DescribeStep(DescribeStepArgs args)
		{
		}

		/// <summary>
		/// A new binder of the activity's BinderType, loaded from the step.
		/// </summary>
		public GenericBinder CreateBinder(AmlParam p)
		{
			GenericBinder binder = (GenericBinder)Activator.CreateInstance(Activity.BinderType);
			binder.Load(p, null);
			return binder;
		}

		public virtual string GetStepDescription(AmlParam p)
		{
			DescribeStepArgs args = new DescribeStepArgs { Binder = CreateBinder(p), Builder = new StringBuilder() };
			DescribeStep(args);
			return args.Builder.ToString();
		}
	}

	public class DescribeStepArgs
	{
		public GenericBinder Binder { get; set; }
		public StringBuilder Builder { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class ActivityMetadataAttribute : ResourceAttribute
	{
		public string LabelResource { get; set; }
		public string TitleResource { get; set; }
		public string CategoryResource { get; set; }
		public string KeywordsResource { get; set; }
		public int HelpId { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class ActivityAttribute : Attribute
	{
		public string Id { get; set; }
		public Type BelongsTo { get; set; }
		public Type BinderType { get; set; }
	}

	/// <summary>
	/// Held for the host; the stand-in selects activities by the ACTIVITY key alone.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class LegacyActivityAttribute : Attribute
	{
		public string Selector { get; set; }
	}
}
