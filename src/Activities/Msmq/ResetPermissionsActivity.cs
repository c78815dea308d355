/*
 * Produces the step summary for the MSMQ reset-permissions activity, formatting the binder's Queue
 * into one resource string. The attributes register the class under MsmqAction with
 * ResetPermissionsBinder.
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
        LabelResource = "ActivityLabelMsmqResetPermissions",
        TitleResource = "ActivityTitleMsmqResetPermissions",
        CategoryResource = "CategoryQueue",
        KeywordsResource = "KeywordsMsmqResetPermissions",
        HelpId = 1003807
    )]
    [Activity
    (
        Id = "reset_permissions",
        BelongsTo = typeof(MsmqAction),
        BinderType = typeof(ResetPermissionsBinder)
    )]
    public class ResetPermissionsActivity : ActivityInfo
    {
        public override void DescribeStep(DescribeStepArgs args)
        {
            var binder = args.Binder as ResetPermissionsBinder;
            // Only the queue appears, because this binder's other settings are not part of the
            // summary.
            args.Builder.AppendFormat(R.ActivitySDMsmqResetPermissions, binder.Queue);
        }
    }
}
