/*
 * Drives the plug-in's action the way the host program does and checks the results. It covers the
 * plug-in group label, the action's metadata, its eleven activities in order, its declared errors,
 * the rewriting of older step text, and each activity's description and saved line from a sample
 * step. Run and Describe hold the shared path: upgrade, parse into keys, pick the activity,
 * describe, then build a binder and write it back. The rule tests reuse both through the static
 * Action instance.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using AutoMate;
using AutoMate.Core;
using AutoMate.Plugins.Msmq;
using AutoMate.Plugins.Msmq.Actions;
using AutoMate.Plugins.Msmq.Activities.Msmq;
using AutoMate.Resources.Plugins.Msmq;
using AutoMate.Utilities.UI.Attributes;
using Xunit;

namespace AutoMate.Plugins.Msmq.Tests
{
	/// <summary>
	/// One test a job of the plug-in, through the host stand-in as the host joins the plug-in.
	/// </summary>
	public class JobTests
	{
		/// <summary>
		/// One action instance serves every test; each call made through it builds fresh keys,
		/// activities and binders, so no step state is carried between tests.
		/// </summary>
		internal static readonly MsmqAction Action = new MsmqAction();

		/// <summary>
		/// What the host does with a saved step line: upgrade, read, describe and save it back.
		/// </summary>
		internal static string[] Run(string line)
		{
			// The upgrade comes first, so Describe sees current keys and activity ids; calling
			// Describe alone skips it, which the rule tests use to check how older keys are read.
			return Describe(Action.UpgradeAML(line, 0, 0, 0));
		}

		internal static string[] Describe(string line)
		{
			AmlParam p = Action.ReadStep(line);
			ActivityInfo activity = Action.GetActivity(p);
			// Element 0 is the description and element 1 the saved line; the binder is built
			// twice, once inside GetStepDescription and once for WriteStep, both from the same
			// keys.
			return new[] { activity.GetStepDescription(p), Action.WriteStep(activity, activity.CreateBinder(p)) };
		}

		[Fact]
		public void PluginGroupIsTheResourceLabel()
		{
			Assert.Equal("Message Queuing", new MsmqPlugin().Group);
		}

		[Fact]
		public void ActionListsItsElevenActivitiesInOrderWithTheirTexts()
		{
			ActionMetadataAttribute meta = typeof(MsmqAction).GetCustomAttribute<ActionMetadataAttribute>();
			ActionAttribute action = typeof(MsmqAction).GetCustomAttribute<ActionAttribute>();
			Assert.Equal("MSMQ", meta.Text(meta.TitleResource));
			Assert.NotEmpty(meta.Text(meta.DescriptionResource));
			Assert.NotEmpty(meta.Text(meta.KeywordsResource));
			Assert.Equal("ammsmq", action.Tag);
			Assert.Equal(typeof(CreateQueueActivity), action.DefaultActivity);

			IList<ActivityInfo> activities = Action.Activities;
			// This is the action's activity order, which is also the order GetActivity searches
			// ids in; index 1 is create_queue, whose label is checked next.
			Assert.Equal(new[] { "list_queues", "create_queue", "delete_queue", "purge_queue", "set_permissions", "reset_permissions",
				"queue_exist", "send_message", "retrieve_message", "wait_message", "list_messages" }, activities.Select(a => a.Activity.Id));
			Assert.Equal("Create queue", activities[1].Metadata.Text(activities[1].Metadata.LabelResource));
			Assert.All(activities, a =>
			{
				ActivityMetadataAttribute m = a.Metadata;
				Assert.Equal(typeof(MsmqAction), a.Activity.BelongsTo);
				Assert.All(new[] { m.LabelResource, m.TitleResource, m.CategoryResource, m.KeywordsResource }, name => Assert.NotEmpty(m.Text(name)));
			});
		}

		[Fact]
		public void DeclaredErrorsPairEachCodeWithItsMessage()
		{
			List<AutoMateException> exceptions = new List<AutoMateException>();
			Action.DeclareExceptions(exceptions);

			// Fifteen errors are declared: the first two are host exceptions without a code, and
			// ten of the entries are ActivityExceptions.
			Assert.Equal(15, exceptions.Count);
			Assert.IsType<ActionNotSupportedException>(exceptions[0]);
			Assert.IsType<MissingRequiredParameterException>(exceptions[1]);
			List<ActivityException> errors = exceptions.OfType<ActivityException>().ToList();
			// The codes must come out in exactly this order, each cast to its enum and then to
			// int.
			Assert.Equal(new[] { 32002, 32001, 32003, 32004, 32006, 32005, 28011, 28010, 32000, 32007 }, errors.Select(e => (int)(MsmqErrors)e.Code));
			// Each message must equal the resource string named Error followed by the code,
			// because e.Code formats as its enum member name.
			Assert.All(errors, e => Assert.Equal(R.ResourceManager.GetString("Error" + e.Code), e.Message));
		}

		/// <summary>
		/// The cases show the upgrade renaming activity ids (delete, clear, wait_for_message) and
		/// older keys (QUEUENAME, QUEUEPATH, MESSAGELABEL, MESSAGETEXT). A step without ACTIVITY
		/// has QUEUE renamed to NAME, the create-queue key.
		/// </summary>
		[Theory]
		[InlineData("<AMMSMQ ACTIVITY=\"purge_queue\" QUEUENAME=\"q\" />", "<AMMSMQ ACTIVITY=\"purge_queue\" QUEUE=\"q\" />")]
		[InlineData("<AMMSMQ ACTIVITY=\"delete\" QUEUEPATH=\"q\" />", "<AMMSMQ ACTIVITY=\"delete_queue\" QUEUE=\"q\" />")]
		[InlineData("<AMMSMQ ACTIVITY=\"clear\" QUEUE=\"q\" />", "<AMMSMQ ACTIVITY=\"purge_queue\" QUEUE=\"q\" />")]
		[InlineData("<AMMSMQ ACTIVITY=\"wait_for_message\" QUEUE=\"q\" MESSAGELABEL=\"l\" />", "<AMMSMQ ACTIVITY=\"wait_message\" QUEUE=\"q\" LABEL=\"l\" />")]
		[InlineData("<AMMSMQ ACTIVITY=\"send_message\" MESSAGELABEL=\"l\" MESSAGETEXT=\"t\" />", "<AMMSMQ ACTIVITY=\"send_message\" LABEL=\"l\" TEXT=\"t\" />")]
		[InlineData("<AMMSMQ QUEUE=\"q\" />", "<AMMSMQ NAME=\"q\" />")]
		public void UpgradeRewritesOlderStepText(string line, string upgraded)
		{
			Assert.Equal(upgraded, Action.UpgradeAML(line, 0, 0, 0));
		}

		[Fact]
		public void OlderQueueKeysLoadIntoTheQueue()
		{
			// Describe is used without the upgrade, so the older keys reach ReadStep unchanged and
			// must still load as the queue; the saved line writes the value back under QUEUE only.
			foreach (string key in new[] { "QUEUEPATH", "QUEUENAME" })
			{
				Assert.Equal(new[] { "Delete queue \"old\"", "<AMMSMQ ACTIVITY=\"delete_queue\" QUEUE=\"old\" />" },
					Describe("<AMMSMQ ACTIVITY=\"delete_queue\" " + key + "=\"old\" />"));
			}
		}

		/// <summary>
		/// Each case upgrades, describes and saves one activity's step. The saved lines show keys
		/// in the order each binder's Save writes them, with unset string keys left out, while
		/// booleans and some enum values are always written. For example, the step without ACTIVITY
		/// resolves to the default create_queue and gains PRIVATE and TRANSACTIONAL as NO, and
		/// list_queues gains LISTYPE.
		/// </summary>
		[Theory]
		[InlineData("<AMMSMQ NAME=\"n\" />",
			"Create queue \"n\" on the local machine",
			"<AMMSMQ ACTIVITY=\"create_queue\" NAME=\"n\" PRIVATE=\"NO\" TRANSACTIONAL=\"NO\" />")]
		[InlineData("<AMMSMQ ACTIVITY=\"delete_queue\" QUEUE=\"q\" REMOTEMACHINE=\"m\" />",
			"Delete queue \"q\"",
			"<AMMSMQ ACTIVITY=\"delete_queue\" QUEUE=\"q\" REMOTEMACHINE=\"m\" />")]
		[InlineData("<AMMSMQ ACTIVITY=\"purge_queue\" QUEUE=\"q\" />",
			"Purge all messages from queue \"q\"",
			"<AMMSMQ ACTIVITY=\"purge_queue\" QUEUE=\"q\" />")]
		[InlineData("<AMMSMQ ACTIVITY=\"set_permissions\" QUEUE=\"q\" USER=\"u\" />",
			"Set the permissions of queue \"q\": Allow FullControl to user \"u\"",
			"<AMMSMQ ACTIVITY=\"set_permissions\" QUEUE=\"q\" USER=\"u\" />")]
		[InlineData("<AMMSMQ ACTIVITY=\"reset_permissions\" QUEUE=\"q\" />",
			"Reset the permissions of queue \"q\"",
			"<AMMSMQ ACTIVITY=\"reset_permissions\" QUEUE=\"q\" />")]
		[InlineData("<AMMSMQ ACTIVITY=\"queue_exist\" QUEUE=\"q\" RESULTVARIABLE=\"v\" />",
			"Check whether queue \"q\" exists and store the result in variable \"v\"",
			"<AMMSMQ ACTIVITY=\"queue_exist\" QUEUE=\"q\" RESULTVARIABLE=\"v\" />")]
		[InlineData("<AMMSMQ ACTIVITY=\"list_queues\" RESULTDATASET=\"d\" />",
			"List the queues of type AllPublicQueues into dataset \"d\"",
			"<AMMSMQ ACTIVITY=\"list_queues\" LISTYPE=\"all_public_queues\" RESULTDATASET=\"d\" />")]
		[InlineData("<AMMSMQ ACTIVITY=\"send_message\" QUEUE=\"q\" LABEL=\"l\" TEXT=\"t\" />",
			"Send the text \"t\" to queue \"q\"",
			"<AMMSMQ ACTIVITY=\"send_message\" QUEUE=\"q\" TEXT=\"t\" LABEL=\"l\" MESSAGETYPE=\"non_transactional\" ENCODING=\"utf8\" />")]
		[InlineData("<AMMSMQ ACTIVITY=\"retrieve_message\" QUEUE=\"q\" RESULTVARIABLE=\"v\" />",
			"Retrieve a message from queue \"q\", the first one, storing its body in variable \"v\"",
			"<AMMSMQ ACTIVITY=\"retrieve_message\" QUEUE=\"q\" RESULTVARIABLE=\"v\" REMOVEMESSAGE=\"NO\" OVERWRITEFILE=\"NO\" MESSAGETYPE=\"non_transactional\" ENCODING=\"utf8\" RETRIEVEBY=\"first\" />")]
		[InlineData("<AMMSMQ ACTIVITY=\"wait_message\" QUEUE=\"q\" LABEL=\"l\" REMOVEMESSAGE=\"YES\" RESULTDATASET=\"d\" />",
			"Wait for a message labelled \"l\" on queue \"q\", removing it, for up to 5 seconds, with its properties in dataset \"d\"",
			"<AMMSMQ ACTIVITY=\"wait_message\" QUEUE=\"q\" LABEL=\"l\" RESULTDATASET=\"d\" REMOVEMESSAGE=\"YES\" OVERWRITEFILE=\"NO\" />")]
		[InlineData("<AMMSMQ ACTIVITY=\"list_messages\" QUEUE=\"q\" RESULTDATASET=\"d\" />",
			"List the messages of queue \"q\" into dataset \"d\"",
			"<AMMSMQ ACTIVITY=\"list_messages\" QUEUE=\"q\" RESULTDATASET=\"d\" />")]
		public void StepIsDescribedAndSavedBack(string line, string description, string saved)
		{
			Assert.Equal(new[] { description, saved }, Run(line));
		}
	}
}
