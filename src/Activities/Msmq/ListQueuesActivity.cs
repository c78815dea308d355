/*
 * Produces the step summary for the MSMQ list-queues activity, putting the binder's queue type and
 * result dataset into one resource string. The attributes register the class under MsmqAction with
 * ListQueuesBinder.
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
        LabelResource = "ActivityLabelMsmqListQueues",
        TitleResource = "ActivityTitleMsmqListQueues",
        CategoryResource = "CategoryQueue",
        KeywordsResource = "KeywordsMsmqListQueues",
        HelpId = 1003805
    )]
    [Activity
    (
        Id = "list_queues",
        BelongsTo = typeof(MsmqAction),
        BinderType = typeof(ListQueuesBinder)
    )]
    public class ListQueuesActivity : ActivityInfo
    {
        public override void DescribeStep(DescribeStepArgs args)
        {
            var binder = args.Binder as ListQueuesBinder;

            // Both values go straight into the format with no blank checks. QueueType takes slot 0
            // and ResultDataset takes slot 1.
            args.Builder.AppendFormat(R.ActivitySDMsmqListQueues, binder.QueueType, binder.ResultDataset);
        }
    }
}
