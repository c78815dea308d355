/*
 * Produces the summary of an MSMQ send-message step from a SendMessageBinder. It describes either
 * a file body or a text body, together with the target queue. The attributes tie the class to
 * MsmqAction and give it a legacy selector.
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
        LabelResource = "ActivityLabelMsmqSendMessage",
        TitleResource = "ActivityTitleMsmqSendMessage",
        CategoryResource = "CategoryMessage",
        KeywordsResource = "KeywordsMsmqSendMessage",
        HelpId = 1003809
    )]
    [LegacyActivity(Selector = "action")]
    [Activity
    (
        Id = "send_message",
        BelongsTo = typeof(MsmqAction),
        BinderType = typeof(SendMessageBinder)
    )]
    public class SendMessageActivity : ActivityInfo
    {
        public override void DescribeStep(DescribeStepArgs args)
        {
            var binder = args.Binder as SendMessageBinder;
            // A non-blank File wins. Otherwise Text is shown even when it is empty, and Queue
            // takes slot 1 in both forms.
            if (!string.IsNullOrWhiteSpace(binder.File))
            {
                args.Builder.AppendFormat(R.ActivitySDMsmqSendMessageFile, binder.File, binder.Queue);
            }
            else
            {
                args.Builder.AppendFormat(R.ActivitySDMsmqSendMessageText, binder.Text, binder.Queue);
            }
        }
    }
}
