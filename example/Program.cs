// Does the host program's part: loads the plug-in, lists what it offers, then reads each step
// line of a file, describes the step and writes its binder back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using AutoMate;
using AutoMate.Core;
using AutoMate.Plugins.Msmq;
using AutoMate.Plugins.Msmq.Actions;
using AutoMate.Utilities.UI.Attributes;

namespace MsmqSteps
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			// The program takes exactly one argument, the step file; any other count prints the
			// usage and returns 2, while a run that gets through every line returns 0.
			if (args.Length != 1)
			{
				Console.Error.WriteLine("usage: MsmqSteps.exe <step file>");
				return 2;
			}

			MsmqAction action = new MsmqAction();
			// Both attributes are read by reflection from the action's class, and the lines below
			// use them without a null check, so the class must carry both.
			ActionMetadataAttribute meta = action.GetType().GetCustomAttribute<ActionMetadataAttribute>();
			ActionAttribute tag = action.GetType().GetCustomAttribute<ActionAttribute>();
			Console.WriteLine("Group: " + new MsmqPlugin().Group);
			// Each Text call reads the named static property of the attribute's resource class, so
			// the Resource properties hold property names, not the texts themselves.
			Console.WriteLine("Action: {0} ({1}), {2}", meta.Text(meta.TitleResource), tag.Tag, meta.Text(meta.DescriptionResource));
			Console.WriteLine("  keywords: {0}; category: {1}; help id: {2}; licence: {3} {4}",
				meta.Text(meta.KeywordsResource), meta.Category, meta.HelpId, meta.LicenseNeeded, meta.LicenseId);

			Console.WriteLine("Activities:");
			foreach (ActivityInfo activity in action.Activities)
			{
				ActivityMetadataAttribute m = activity.Metadata;
				// An activity is marked default when its class is the action's DefaultActivity
				// type.
				Console.WriteLine("  {0}{1}: {2} | {3} | {4} | {5}", activity.Activity.Id,
					activity.GetType() == tag.DefaultActivity ? " (default)" : "",
					m.Text(m.LabelResource), m.Text(m.TitleResource), m.Text(m.CategoryResource), m.Text(m.KeywordsResource));
			}

			Console.WriteLine("Declared errors:");
			List<AutoMateException> exceptions = new List<AutoMateException>();
			action.DeclareExceptions(exceptions);
			foreach (AutoMateException e in exceptions)
			{
				ActivityException activityException = e as ActivityException;
				// Only ActivityException entries get a code, shown both as its integer value and
				// as its enum member name.
				Console.WriteLine("  {0}{1}: {2}", e.GetType().Name,
					activityException == null ? "" : string.Format(" {0} {1}", Convert.ToInt32(activityException.Code), activityException.Code), e.Message);
			}

			Console.WriteLine("Steps:");
			foreach (string line in File.ReadAllLines(args[0]))
			{
				// Blank and whitespace-only lines are skipped, because parsing them as a step
				// element would throw.
				if (line.Trim().Length == 0)
				{
					continue;
				}
				Console.WriteLine(line);
				// The upgraded text is printed only when it differs, and every later call reads
				// the upgraded text, not the original line.
				string upgraded = action.UpgradeAML(line, 0, 0, 0);
				if (upgraded != line)
				{
					Console.WriteLine("  upgraded:    " + upgraded);
				}
				AmlParam p = action.ReadStep(upgraded);
				ActivityInfo activity = action.GetActivity(p);
				Console.WriteLine("  description: " + activity.GetStepDescription(p));
				// WriteStep starts a new element named by the upper-cased action tag, always adds
				// ACTIVITY, then lets the binder save its keys; a step that had no ACTIVITY
				// therefore gains one.
				Console.WriteLine("  saved:       " + action.WriteStep(activity, activity.CreateBinder(p)));
			}
			return 0;
		}
	}
}
