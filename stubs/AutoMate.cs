// Stand-in for the host automation program's plug-in API (the host itself cannot be had here):
// a saved step's keys, the action base class the host drives, and the host's exceptions.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using AutoMate.Core;
using AutoMate.Utilities.UI.Attributes;
using AutoMate.Utilities.UI.Controls;

namespace AutoMate
{
	/// <summary>
	/// The keys of one saved step line, <c>&lt;TAG KEY="value" ... /&gt;</c>. A key that an action's
	/// ParameterMap names as From is also read under its To name while that key is absent.
	/// </summary>
	public class AmlParam
	{
		private readonly XElement _element;
		private readonly IEnumerable<ParameterMapAttribute> _maps;

		public AmlParam(XElement element, IEnumerable<ParameterMapAttribute> maps)
		{
			_element = element;
			_maps = maps;
		}

		public bool Has(string key)
		{
			return GetString(key) != null;
		}

		public string GetString(string key)
		{
			XAttribute attribute = _element.Attribute(key) ?? _maps.Where(m => m.To == key)
				.Select(m => _element.Attribute(m.From)).FirstOrDefault(a => a != null);
			return attribute == null ? null : attribute.Value;
		}

		public string GetString(string key, string defaultValue)
		{
			return GetString(key) ?? defaultValue;
		}

		public bool GetBoolean(string key)
		{
			string value = GetString(key);
			return "YES".Equals(value, StringComparison.OrdinalIgnoreCase) || "TRUE".Equals(value, StringComparison.OrdinalIgnoreCase);
		}

		public int GetInt(string key, int defaultValue)
		{
			int value;
			return int.TryParse(GetString(key), out value) ? value : defaultValue;
		}

		/// <summary>
		/// Reads the member whose [EnumMarkup] Parameter is the stored text; the default otherwise.
		/// </summary>
		public T GetEnum<T>(string key, T defaultValue) where T : struct
		{
			string value = GetString(key);
			foreach (T member in Enum.GetValues(typeof(T)))
			{
				if (Markup((Enum)(object)member) == value)
				{
					return member;
				}
			}
			return defaultValue;
		}

		/// <summary>
		/// A null value leaves the key out.
		/// </summary>
		public void Set(string key, string value)
		{
			_element.SetAttributeValue(key, value);
		}

		public void Set(string key, bool value)
		{
			Set(key, value ? "YES" : "NO");
		}

		public void Set(string key, Enum value)
		{
			Set(key, Markup(value));
		}

		public override string ToString()
		{
			return _element.ToString(SaveOptions.DisableFormatting);
		}

		private static string Markup(Enum value)
		{
			EnumMarkupAttribute markup = value.GetType().GetField(value.ToString()).GetCustomAttribute<EnumMarkupAttribute>();
			return markup == null ? value.ToString() : markup.Parameter;
		}
	}

	/// <summary>
	/// An action: its activities, its declared errors and its upgrade of older step text, plus what the
	/// host does with them (read a step line, pick its activity, write the binder back).
	/// </summary>
	public abstract class ActionInfo
	{
		public const string ActivityKey = "ACTIVITY";

		public virtual void DeclareExceptions(IList<AutoMateException> exceptions)
		{
		}

		protected abstract Type[] GetActivityOrder();

		public virtual string UpgradeAML(string strTagline, int MajorVersion, int MinorVersion, int ReleaseVersion)
		{
			return strTagline;
		}

		public IList<ActivityInfo> Activities
		{
			get { return GetActivityOrder().Select(t => (ActivityInfo)Activator.CreateInstance(t)).ToList(); }
		}

		public AmlParam ReadStep(string line)
		{
			return new AmlParam(XElement.Parse(line), GetType().GetCustomAttributes<ParameterMapAttribute>().ToList());
		}

		/// <summary>
		/// The activity named by the step's ACTIVITY key, or the action's default one when it has none.
		/// </summary>
		public ActivityInfo GetActivity(AmlParam p)
		{
			string id = p.GetString(ActivityKey);
			Type type = id == null ? GetType().GetCustomAttribute<ActionAttribute>().DefaultActivity
				: GetActivityOrder().FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>().Id == id);
			if (type == null)
			{
				throw new ActionNotSupportedException();
			}
			return (ActivityInfo)Activator.CreateInstance(type);
		}

		public string WriteStep(ActivityInfo activity, GenericBinder binder)
		{
			AmlParam p = new AmlParam(new XElement(GetType().GetCustomAttribute<ActionAttribute>().Tag.ToUpperInvariant()), new ParameterMapAttribute[0]);
			p.Set(ActivityKey, activity.Activity.Id);
			binder.Save(p, null);
			return p.ToString();
		}
	}

	/// <summary>
	/// Base of the attributes whose texts are properties of a resource class, read by name.
	/// </summary>
	public abstract class ResourceAttribute : Attribute
	{
		public Type ResourceClass { get; set; }

		public string Text(string name)
		{
			return (string)ResourceClass.GetProperty(name, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue(null);
		}
	}

	public class AutoMateException : Exception
	{
		public AutoMateException(string message) : base(message)
		{
		}
	}

	public class ActionNotSupportedException : AutoMateException
	{
		public ActionNotSupportedException() : base("The step's activity is not supported by this action.")
		{
		}
	}

	public class MissingRequiredParameterException : AutoMateException
	{
		public string Parameter { get; private set; }

		public MissingRequiredParameterException() : base("A required parameter is missing.")
		{
		}

		public MissingRequiredParameterException(string parameter) : base("The required parameter " + parameter + " is missing.")
		{
			Parameter = parameter;
		}
	}

	public class VariableNotFoundException : AutoMateException
	{
		public VariableNotFoundException() : base("The variable was not found.")
		{
		}
	}

	public class VariableUpdateException : AutoMateException
	{
		public VariableUpdateException() : base("The variable could not be updated.")
		{
		}
	}

	public class DatasetPopulationException : AutoMateException
	{
		public DatasetPopulationException() : base("The dataset could not be populated.")
		{
		}
	}

	/// <summary>
	/// An error of an activity, with the action's own error code.
	/// </summary>
	public class ActivityException : AutoMateException
	{
		public Enum Code { get; private set; }

		public ActivityException(Enum code, string message) : base(message)
		{
			Code = code;
		}
	}
}
