/*
 * Produces the step summary for the MSMQ delete-queue activity by formatting the binder's Queue
 * into one resource string. The attributes register the class under MsmqAction with
 * DeleteQueueBinder and its resource keys, and add a legacy selector of "action".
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
        LabelResource = "ActivityLabelMsmqDeleteQueue",
        TitleResource = "ActivityTitleMsmqDeleteQueue",
        CategoryResource = "CategoryQueue",
        KeywordsResource = "KeywordsMsmqDeleteQueue",
        HelpId = 1003803
    )]
    [LegacyActivity(Selector = "action")]
    [Activity
    (
        Id = "delete_queue",
        BelongsTo = typeof(MsmqAction),
        BinderType = typeof(DeleteQueueBinder)
    )]
    public class DeleteQueueActivity : ActivityInfo
    {
        public override void DescribeStep(DescribeStepArgs args)
        {
            // An as-cast, so a binder of another type gives null and the next line throws.
            var binder = args.Binder as DeleteQueueBinder;
            args.Builder.AppendFormat(R.ActivitySDMsmqDeleteQueue, binder.Queue);
        }
    }
}
