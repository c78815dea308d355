/*
 * Builds the wait-for-message step summary from raw AmlParam values rather than from a binder. For
 * the queue and the label it prefers the newer key and falls back to the older one. It then adds
 * the removal, timeout and dataset fragments in order and returns the joined string.
 */
using System;
using System.Text;
using AutoMate.Core;
using AutoMate.Plugins.Msmq.Actions;
using AutoMate.Plugins.Msmq.Binders;
using AutoMate.Resources.Plugins.Msmq;

namespace AutoMate.Plugins.Msmq.Activities.Msmq
{
    [ActivityMetadata
    (
        ResourceClass = typeof(R),
        LabelResource = "ActivityLabelMsmqWaitForMessage",
        TitleResource = "ActivityTitleMsmqWaitForMessage",
        CategoryResource = "CategoryMessage",
        KeywordsResource = "KeywordsMsmqWaitForMessage",
        HelpId = 1003811
    )]
    [LegacyActivity(Selector = "action")]
    [Activity
    (
        Id = "wait_message",
        BelongsTo = typeof(MsmqAction),
        BinderType = typeof(WaitForMessageBinder)
    )]
    public class WaitForMessageActivity : ActivityInfo
    {
        public override string GetStepDescription(AmlParam p)
        {
            StringBuilder stepDescriptionBuilder = new StringBuilder();

            string queueName;
            // QUEUENAME is used when present; otherwise the value comes from QUEUE.
            if (p.Has("QUEUENAME"))
                queueName = p.GetString("QUEUENAME");
            else
                queueName = p.GetString("QUEUE");

            string messageLabel;
            // The same fallback applies to the label: MESSAGELABEL first, then LABEL.
            if (p.Has("MESSAGELABEL"))
                messageLabel = p.GetString("MESSAGELABEL");
            else
                messageLabel = p.GetString("LABEL");

            stepDescriptionBuilder.Append(String.Format(R.ActivitySDMsmqWaitForMessage, messageLabel, queueName));

            if (p.GetBoolean("REMOVEMESSAGE"))
            {
                stepDescriptionBuilder.Append(R.ActivitySDMsmqRemoveMessage);
            }

            // The timeout fragment is always added. Parameters.Default_Timeout, converted to int,
            // is passed as GetInt's second argument.
            stepDescriptionBuilder.Append(String.Format(R.ActivitySDMsmqTimeout, p.GetInt("TIMEOUT", Convert.ToInt32(Parameters.Default_Timeout))));

            string resultDataset = p.GetString("RESULTDATASET");
            // This check is IsNullOrEmpty, so a whitespace-only dataset name still adds the
            // dataset fragment.
            if (!String.IsNullOrEmpty(resultDataset))
                stepDescriptionBuilder.Append(String.Format(R.ActivitySDMsmqMessageDataset, resultDataset));

            return stepDescriptionBuilder.ToString();
        }
    }
}
