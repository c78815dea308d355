/*
 * Registers the queue-and-messages action with the host and keeps older scripts loadable. The
 * class attributes set its metadata and default activity, and map the older QUEUEPATH and
 * QUEUENAME parameters onto QUEUE. DeclareExceptions lists every error the action can raise.
 * GetActivityOrder fixes the sequence of its activity types. UpgradeAML rewrites an older tag
 * line's parameter and activity names.
 */
using System;
using System.Collections.Generic;
using AutoMate.Plugins.Msmq.Activities.Msmq;
using AutoMate.Resources.Plugins.Msmq;
using AutoMate.Utilities.UI.Attributes;

namespace AutoMate.Plugins.Msmq.Actions
{
	/// <summary>
	/// Both legacy queue keys land on the same QUEUE parameter, which is the same renaming
	/// UpgradeAML applies to raw tag text.
	/// </summary>
	[ParameterMap(From = "QUEUEPATH", To = "QUEUE")]
	[ParameterMap(From = "QUEUENAME", To = "QUEUE")]
	[ActionMetadata(ResourceClass = typeof(R), HelpId = 1003800, TitleResource = "ActionTitleMsmq", DescriptionResource = "ActionDescriptionMsmq1", KeywordsResource = "KeywordsMsmq", LicenseId = "3BE8E9CE-30BF-470B-8A06-E079DF6608F3", Category = ActionCategory.QueueAndMessages, LicenseNeeded = LicenseType.Full)]
	[Action(Tag = "ammsmq", DefaultActivity = typeof(CreateQueueActivity))]
	public class MsmqAction : ActionInfo
	{
		public override void DeclareExceptions(IList<AutoMateException> exceptions)
		{
			// Inherited declarations are added first, then the plugin's own.
			base.DeclareExceptions(exceptions);
			exceptions.Add(new ActionNotSupportedException());
			exceptions.Add(new MissingRequiredParameterException());
			exceptions.Add(new VariableNotFoundException());
			exceptions.Add(new VariableUpdateException());
			exceptions.Add(new DatasetPopulationException());
			// Each ActivityException pairs an MsmqErrors code with its message resource, and each
			// of the ten MsmqErrors codes gets exactly one entry here.
			exceptions.Add(new ActivityException(MsmqErrors.MsmqNotInstalled, R.ErrorMsmqNotInstalled));
			exceptions.Add(new ActivityException(MsmqErrors.QueueAlreadyExist, R.ErrorQueueAlreadyExist));
			exceptions.Add(new ActivityException(MsmqErrors.QueueDoesNotExist, R.ErrorQueueDoesNotExist));
			exceptions.Add(new ActivityException(MsmqErrors.InvalidQueuePath, R.ErrorInvalidQueuePath));
            exceptions.Add(new ActivityException(MsmqErrors.MessageNotFound, R.ErrorMessageNotFound));
            exceptions.Add(new ActivityException(MsmqErrors.Timeout, R.ErrorTimeout));
            exceptions.Add(new ActivityException(MsmqErrors.FileAlreadyExist, R.ErrorFileAlreadyExist));
            exceptions.Add(new ActivityException(MsmqErrors.FileNotExist, R.ErrorFileNotExist));
            exceptions.Add(new ActivityException(MsmqErrors.MsmqFailed, R.ErrorMsmqFailed));
            exceptions.Add(new ActivityException(MsmqErrors.AccessDenied, R.ErrorAccessDenied));
        }

        protected override Type[] GetActivityOrder()
        {
			// Returns the eleven activity types in a fixed sequence for the base class to use.
			return new[]
			{
				typeof(ListQueuesActivity),
				typeof(CreateQueueActivity),
				typeof(DeleteQueueActivity),
				typeof(PurgeQueueActivity),
				typeof(SetPermissionsActivity),
				typeof(ResetPermissionsActivity),
				typeof(QueueExistsActivity),
				typeof(SendMessageActivity),
				typeof(RetrieveMessageActivity),
				typeof(WaitForMessageActivity),
				typeof(ListMessagesActivity)
			};
		}

        public override string UpgradeAML(string strTagline, int MajorVersion, int MinorVersion, int ReleaseVersion)
        {
            string val = string.Empty;

            // Renames QUEUENAME=" and then QUEUEPATH=" to QUEUE="; val stays empty when neither
            // key is present.
            if (strTagline.Contains("QUEUENAME=\""))
            {
                val = strTagline.Replace("QUEUENAME=\"", "QUEUE=\"");
            }

            if (strTagline.Contains("QUEUEPATH=\""))
            {
                val = strTagline.Replace("QUEUEPATH=\"", "QUEUE=\"");
            }

            // Copying the rename back means the rules below see QUEUE=" instead of the old key,
            // and that includes the no-activity rule that matches on QUEUE=".
            if (!string.IsNullOrEmpty(val))
            {
                strTagline = val;
            }

            // Only the first matching ACTIVITY rule runs; a plain delete becomes delete_queue, and
            // clear becomes purge_queue.
            if (strTagline.Contains("ACTIVITY=\"delete\""))
            {
                val = strTagline.Replace("ACTIVITY=\"delete\"", "ACTIVITY=\"delete_queue\"");
            }
            else if (strTagline.Contains("ACTIVITY=\"clear\""))
            {
                val = strTagline.Replace("ACTIVITY=\"clear\"", "ACTIVITY=\"purge_queue\"");
            }
            else if (strTagline.Contains("ACTIVITY=\"wait_for_message\""))
            {
                // The wait activity is renamed to wait_message, and its MESSAGELABEL= key becomes
                // LABEL=.
                val = strTagline.Replace("ACTIVITY=\"wait_for_message\"", "ACTIVITY=\"wait_message\"").
                    Replace("MESSAGELABEL=", "LABEL=");
            }
            else if (strTagline.Contains("ACTIVITY=\"send_message\""))
            {
                // The send activity keeps its name; only the label and text keys are shortened to
                // LABEL= and TEXT=.
                val = strTagline.Replace("MESSAGELABEL=", "LABEL=").
                    Replace("MESSAGETEXT=", "TEXT=");
            }
            else if (!strTagline.Contains("ACTIVITY="))
            {
                // A line with no ACTIVITY attribute gets its queue key renamed once more:
                // QUEUENAME="orders" becomes QUEUE="orders" above and then NAME="orders" here.
                val = strTagline.Replace("QUEUE=\"", "NAME=\"");
            }

            // When no rule matched, val is still string.Empty and the line comes back unchanged.
            return string.IsNullOrEmpty(val) ? strTagline : val;
        }
	}
}
