/*
 * Produces the step summary for the MSMQ queue-exists activity from a QueueExistsBinder. It
 * formats the queue and the result variable into one resource string, and the attributes tie the
 * class to MsmqAction.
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
        LabelResource = "ActivityLabelMsmqQueueExists",
        TitleResource = "ActivityTitleMsmqQueueExists",
        CategoryResource = "CategoryQueue",
        KeywordsResource = "KeywordsMsmqQueueExists",
        HelpId = 1003806
    )]
    [Activity
    (
        Id = "queue_exist",
        BelongsTo = typeof(MsmqAction),
        BinderType = typeof(QueueExistsBinder)
    )]
    public class QueueExistsActivity : ActivityInfo
    {
        public override void DescribeStep(DescribeStepArgs args)
        {
            var binder = args.Binder as QueueExistsBinder;
            // Queue fills slot 0 and ResultVariable fills slot 1. Neither value is checked for
            // blanks.
            args.Builder.AppendFormat(R.ActivitySDMsmqQueueExists, binder.Queue, binder.ResultVariable);
        }
    }
}
