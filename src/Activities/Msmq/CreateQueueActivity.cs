/*
 * Builds the readable summary of an MSMQ create-queue step from its CreateQueueBinder settings. It
 * appends the queue's name and machine first, then one fragment for each option that is set, to
 * the builder passed in the arguments. The attributes link the class to MsmqAction, to its binder
 * type and to its resource keys.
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
        LabelResource = "ActivityLabelMsmqCreateQueue",
        TitleResource = "ActivityTitleMsmqCreateQueue",
        CategoryResource = "CategoryQueue",
        KeywordsResource = "KeywordsMsmqCreateQueue",
        HelpId = 1003802
    )]
    [Activity
    (
        Id = "create_queue",
        BelongsTo = typeof(MsmqAction),
        BinderType = typeof(CreateQueueBinder)
    )]
    public class CreateQueueActivity : ActivityInfo
    {
        public override void DescribeStep(DescribeStepArgs args)
        {
            // The binder must be a CreateQueueBinder; any other type makes the as-cast yield null,
            // and the next property read throws.
            var binder = args.Binder as CreateQueueBinder;

            // A blank or whitespace-only machine name shows R.Local in its place, so a queue
            // "orders" with RemoteMachine "  " reads as local.
            if (string.IsNullOrWhiteSpace(binder.RemoteMachine))
                args.Builder.AppendFormat(R.ActivitySDMsmqCreateQueue, binder.Name, R.Local);
            else
                args.Builder.AppendFormat(R.ActivitySDMsmqCreateQueue, binder.Name, binder.RemoteMachine);

            // These fragments follow the machine text in a fixed order, and each appears only when
            // its flag is true.
            if (binder.Private)
            {
                args.Builder.AppendFormat(R.ActivitySDMsmqPrivate);
            }
            if (binder.Transactional)
            {
                args.Builder.AppendFormat(R.ActivitySDMsmqTransactional);
            }
            if (!string.IsNullOrWhiteSpace(binder.ResultDataset))
            {
                args.Builder.AppendFormat(R.ActivitySDMsmqQueueDataset, binder.ResultDataset);
            }
        }
    }
}
