using AutoMate.Core;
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
	}
}
