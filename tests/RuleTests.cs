/*
 * Checks the rules the step jobs rest on: required values that throw
 * MissingRequiredParameterException naming their key, defaults left out on save and put back on
 * load, enum values carried as markup text, the branches of step descriptions, and how far the
 * upgrade reaches. Binder builds a loaded binder straight from a step line, skipping the upgrade,
 * description and save, so a test can read its properties directly. The other tests go through
 * JobTests' Describe, which also skips the upgrade unless a test calls UpgradeAML itself.
 */
using System.Reflection;
using AutoMate.Plugins.Msmq.Binders;
using Xunit;
using static AutoMate.Plugins.Msmq.Tests.JobTests;

namespace AutoMate.Plugins.Msmq.Tests
{
	/// <summary>
	/// The rules, branches and error paths that the step jobs rest on.
	/// </summary>
	public class RuleTests
	{
		private static object Binder(string line)
		{
			AmlParam p = Action.ReadStep(line);
			return Action.GetActivity(p).CreateBinder(p);
		}

		[Fact]
		public void SendStepWithoutFileFailsItsFileCheck()
		{
			SendMessageBinder binder = (SendMessageBinder)Binder("<AMMSMQ ACTIVITY=\"send_message\" QUEUE=\"q\" LABEL=\"l\" TEXT=\"t\" />");
			// RFile is read directly, not by reflection, so its exception arrives unwrapped; with
			// no FILE key it names FILE.
			Assert.Equal("FILE", Assert.Throws<MissingRequiredParameterException>(() => binder.RFile).Parameter);
		}

		[Fact]
		public void RetrieveStepKeepsOverwriteFile()
		{
			Assert.Contains(" OVERWRITEFILE=\"YES\"", Describe("<AMMSMQ ACTIVITY=\"retrieve_message\" QUEUE=\"q\" FILE=\"f\" OVERWRITEFILE=\"YES\" />")[1]);
		}

		[Fact]
		public void UpgradeLeavesCurrentStepTextUnchanged()
		{
			string line = "<AMMSMQ ACTIVITY=\"list_queues\" RESULTDATASET=\"d\" />";
			Assert.Equal(line, Action.UpgradeAML(line, 0, 0, 0));
		}

		[Theory]
		[InlineData("delete_queue", "RQueue", "QUEUE")]
		[InlineData("queue_exist", "RResultVariable", "RESULTVARIABLE")]
		[InlineData("retrieve_message", "RResultVariable", "RESULTVARIABLE")]
		[InlineData("retrieve_message", "RResultDataset", "RESULTDATASET")]
		[InlineData("wait_message", "RResultVariable", "RESULTVARIABLE")]
		[InlineData("send_message", "RLabel", "LABEL")]
		[InlineData("wait_message", "RLabel", "LABEL")]
		[InlineData("send_message", "RText", "TEXT")]
		[InlineData("set_permissions", "RUser", "USER")]
		public void RequiredValueNamesItsKeyWhenBlank(string activity, string property, string key)
		{
			string line = "<AMMSMQ ACTIVITY=\"" + activity + "\" {0} />";
			// The property is found on the binder's runtime type and read by reflection, so a
			// getter's throw arrives wrapped in TargetInvocationException, with the key carried by
			// the inner exception.
			PropertyInfo required = Binder(string.Format(line, "")).GetType().GetProperty(property);
			// Both an absent key and a key holding a single space count as blank and must throw.
			foreach (string blank in new[] { "", key + "=\" \"" })
			{
				TargetInvocationException e = Assert.Throws<TargetInvocationException>(() => required.GetValue(Binder(string.Format(line, blank))));
				Assert.Equal(key, Assert.IsType<MissingRequiredParameterException>(e.InnerException).Parameter);
			}
			// A non-blank value comes back unchanged.
			Assert.Equal("v", required.GetValue(Binder(string.Format(line, key + "=\"v\""))));
		}

		[Theory]
		[InlineData("send_message", "PRIORITY", "Normal", "High")]
		[InlineData("send_message", "TRANSACTIONALTYPE", "None", "Single")]
		[InlineData("retrieve_message", "TRANSACTIONALTYPE", "None", "Single")]
		[InlineData("set_permissions", "ACCESSRIGHTS", "FullControl", "ReceiveMessage")]
		[InlineData("set_permissions", "ACCESSCONTROLTYPE", "Allow", "Deny")]
		[InlineData("wait_message", "TIMEOUT", "5", "10")]
		[InlineData("wait_message", "ENCODING", "utf8", "ascii")]
		public void DefaultValueIsLeftOutOnSaveAndPutBackOnLoad(string activity, string key, string defaultValue, string otherValue)
		{
			string line = "<AMMSMQ ACTIVITY=\"" + activity + "\" QUEUE=\"q\"{0} />";
			// A step without the key saves without it, and a step holding the default value also
			// saves without it, so load fills in the default and Save drops it again; only another
			// value is written.
			Assert.DoesNotContain(" " + key + "=", Describe(string.Format(line, ""))[1]);
			Assert.DoesNotContain(" " + key + "=", Describe(string.Format(line, " " + key + "=\"" + defaultValue + "\""))[1]);
			Assert.Contains(" " + key + "=\"" + otherValue + "\"", Describe(string.Format(line, " " + key + "=\"" + otherValue + "\""))[1]);
		}

		/// <summary>
		/// Non-default markup survives a load and a save; the retrieve case also shows ENCODING
		/// written as utf8 even though the step had none.
		/// </summary>
		[Theory]
		[InlineData("<AMMSMQ ACTIVITY=\"retrieve_message\" QUEUE=\"q\" RETRIEVEBY=\"lookupid\" MESSAGETYPE=\"transactional_type\" />",
			" MESSAGETYPE=\"transactional_type\" ENCODING=\"utf8\" RETRIEVEBY=\"lookupid\"")]
		[InlineData("<AMMSMQ ACTIVITY=\"list_queues\" LISTYPE=\"private_by_machine\" />", " LISTYPE=\"private_by_machine\"")]
		[InlineData("<AMMSMQ ACTIVITY=\"send_message\" QUEUE=\"q\" MESSAGETYPE=\"transactional\" ENCODING=\"utf7\" />",
			" MESSAGETYPE=\"transactional\" ENCODING=\"utf7\"")]
		public void EnumValuesLoadAndSaveAsTheirMarkup(string line, string saved)
		{
			Assert.Contains(saved, Describe(line)[1]);
		}

		/// <summary>
		/// The cases cover a remote machine with both flags listed, and whitespace machine and
		/// dataset values described as the local machine with no dataset. FILE wins over TEXT when
		/// sending, and retrieving by id with a file and dataset leaves the variable unmentioned.
		/// Because the upgrade is skipped, QUEUENAME and MESSAGELABEL are described over QUEUE and
		/// LABEL when both are present.
		/// </summary>
		[Theory]
		[InlineData("<AMMSMQ ACTIVITY=\"create_queue\" NAME=\"n\" REMOTEMACHINE=\"m\" PRIVATE=\"YES\" TRANSACTIONAL=\"YES\" RESULTDATASET=\"d\" />",
			"Create queue \"n\" on m, private, transactional, and store its properties in dataset \"d\"")]
		[InlineData("<AMMSMQ ACTIVITY=\"create_queue\" NAME=\"n\" REMOTEMACHINE=\" \" TRANSACTIONAL=\"YES\" RESULTDATASET=\" \" />",
			"Create queue \"n\" on the local machine, transactional")]
		[InlineData("<AMMSMQ ACTIVITY=\"send_message\" QUEUE=\"q\" TEXT=\"t\" FILE=\"f\" />",
			"Send the file \"f\" to queue \"q\"")]
		[InlineData("<AMMSMQ ACTIVITY=\"retrieve_message\" QUEUE=\"q\" RETRIEVEBY=\"correlationid\" ID=\"7\" FILE=\"f\" REMOVEMESSAGE=\"YES\" RESULTVARIABLE=\"v\" RESULTDATASET=\"d\" />",
			"Retrieve a message from queue \"q\", removing it, selected by CorrelationId \"7\", saving its body to file \"f\", with its properties in dataset \"d\"")]
		[InlineData("<AMMSMQ ACTIVITY=\"retrieve_message\" QUEUE=\"q\" FILE=\" \" RESULTVARIABLE=\"v\" RESULTDATASET=\" \" />",
			"Retrieve a message from queue \"q\", the first one, storing its body in variable \"v\"")]
		[InlineData("<AMMSMQ ACTIVITY=\"wait_message\" QUEUENAME=\"old\" QUEUE=\"q\" MESSAGELABEL=\"ml\" LABEL=\"l\" TIMEOUT=\"9\" RESULTDATASET=\"\" />",
			"Wait for a message labelled \"ml\" on queue \"old\", for up to 9 seconds")]
		public void DescriptionFollowsTheStepsBranches(string line, string description)
		{
			Assert.Equal(description, Describe(line)[0]);
		}

		[Fact]
		public void UpgradeAppliesOnlyTheFirstMatchingActivityRule()
		{
			// The delete rule matches text inside the LABEL value first and is the only rule
			// applied, so the outer ACTIVITY stays clear while the label's text becomes
			// delete_queue.
			Assert.Equal("<AMMSMQ ACTIVITY=\"clear\" LABEL='ACTIVITY=\"delete_queue\"' />",
				Action.UpgradeAML("<AMMSMQ ACTIVITY=\"clear\" LABEL='ACTIVITY=\"delete\"' />", 0, 0, 0));
		}
	}
}
