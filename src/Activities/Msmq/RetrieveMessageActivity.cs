/*
 * Builds the summary of an MSMQ retrieve-message step from a RetrieveMessageBinder in four parts:
 * the queue, an optional removal note, the selection mode, and the destination. A dataset note is
 * appended last when one is named. Each part is appended in turn to the builder passed in, so the
 * order of the blocks is the order of the text.
 */
using AutoMate.Core;
using AutoMate.Plugins.Msmq.Actions;
using AutoMate.Plugins.Msmq.Binders;
using AutoMate.Resources.Plugins.Msmq;

namespace AutoMate.Plugins.Msmq.Activities.Msmq
{
    [ActivityMetadata
    (
        ResourceClass = typeof(R),
        LabelResource = "ActivityLabelMsmqRetrieveMessage",
        TitleResource = "ActivityTitleMsmqRetrieveMessage",
        CategoryResource = "CategoryMessage",
        KeywordsResource = "KeywordsMsmqRetrieveMessage",
        HelpId = 1003808
    )]
    [LegacyActivity(Selector = "action")]
    [Activity
    (
        Id = "retrieve_message",
        BelongsTo = typeof(MsmqAction),
        BinderType = typeof(RetrieveMessageBinder)
    )]
    public class RetrieveMessageActivity : ActivityInfo
    {
        public override void DescribeStep(DescribeStepArgs args)
        {
            var binder = args.Binder as RetrieveMessageBinder;

            args.Builder.AppendFormat(R.ActivitySDMsmqRetrieveMessage, binder.Queue);

            // This note is added only when the binder asks for the message to be removed.
            if (binder.RemoveMessage)
            {
                args.Builder.AppendFormat(R.ActivitySDMsmqRemoveMessage);
            }

            // Any value other than RetrieveBy.First is treated as a lookup, and both the enum
            // value and binder.ID go into the format. For example, a non-First mode with ID 42
            // shows that mode followed by 42.
            if (binder.RetrieveBy == RetrieveBy.First)
            {
                args.Builder.AppendFormat(R.ActivitySDMsmqRetrieveByFirst);
            }
            else
            {
                args.Builder.AppendFormat(R.ActivitySDMsmqRetrieveById, binder.RetrieveBy, binder.ID);
            }

            // A non-blank File takes precedence over ResultVariable, so only one destination is
            // ever described.
            if (!string.IsNullOrWhiteSpace(binder.File))
            {
                args.Builder.AppendFormat(R.ActivitySDMsmqRetrieveMessageFile, binder.File);
            }
            else
            {
                args.Builder.AppendFormat(R.ActivitySDMsmqRetrieveMessageText, binder.ResultVariable);
            }

            // The dataset note is skipped for a null, empty or whitespace-only name.
            if (!string.IsNullOrWhiteSpace(binder.ResultDataset))
            {
                args.Builder.AppendFormat(R.ActivitySDMsmqMessageDataset, binder.ResultDataset);
            }
        }
    }
}
