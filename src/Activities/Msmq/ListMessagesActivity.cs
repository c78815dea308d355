/*
 * Produces the step summary for the MSMQ list-messages activity from a ListMessagesBinder. It
 * formats the queue and the result dataset name into a single resource string, and the attributes
 * tie the class to MsmqAction.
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
        LabelResource = "ActivityLabelMsmqListMessages",
        TitleResource = "ActivityTitleMsmqListMessages",
        CategoryResource = "CategoryMessage",
        KeywordsResource = "KeywordsMsmqListMessages",
        HelpId = 1003804
    )]
    [Activity
    (
        Id = "list_messages",
        BelongsTo = typeof(MsmqAction),
        BinderType = typeof(ListMessagesBinder)
    )]
    public class ListMessagesActivity : ActivityInfo
    {
        public override void DescribeStep(DescribeStepArgs args)
        {
            var binder = args.Binder as ListMessagesBinder;
            // Queue fills slot 0 and ResultDataset fills slot 1. An empty dataset name is still
            // formatted, because nothing here checks it.
            args.Builder.AppendFormat(R.ActivitySDMsmqListMessages, binder.Queue, binder.ResultDataset);
        }
    }
}
