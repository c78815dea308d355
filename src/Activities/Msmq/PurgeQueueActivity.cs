/*
 * Produces the step summary for the MSMQ purge-queue activity by formatting the binder's Queue
 * into one resource string. The attributes tie the class to MsmqAction and PurgeQueueBinder and
 * give it a legacy selector.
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
        LabelResource = "ActivityLabelMsmqPurgeQueue",
        TitleResource = "ActivityTitleMsmqPurgeQueue",
        CategoryResource = "CategoryQueue",
        KeywordsResource = "KeywordsMsmqPurgeQueue",
        HelpId = 1003801
    )]
    [LegacyActivity(Selector = "action")]
    [Activity
    (
        Id = "purge_queue",
        BelongsTo = typeof(MsmqAction),
        BinderType = typeof(PurgeQueueBinder)
    )]
    public class PurgeQueueActivity : ActivityInfo
    {
        public override void DescribeStep(DescribeStepArgs args)
        {
            var binder = args.Binder as PurgeQueueBinder;
            // The queue value is formatted as given, with no blank check, so an empty Queue still
            // yields the sentence.
            args.Builder.AppendFormat(R.ActivitySDMsmqPurgeQueue, binder.Queue);
        }
    }
}
