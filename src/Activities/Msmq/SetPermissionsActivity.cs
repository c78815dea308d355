/*
 * Produces the summary of an MSMQ set-permissions step. It appends a queue sentence and then a
 * rights sentence built from the binder's access control type, rights and user. The attributes
 * register the class under MsmqAction with SetPermissionsBinder.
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
        LabelResource = "ActivityLabelMsmqSetPermissions",
        TitleResource = "ActivityTitleMsmqSetPermissions",
        CategoryResource = "CategoryQueue",
        KeywordsResource = "KeywordsMsmqSetPermissions",
        HelpId = 1003810
    )]
    [Activity
    (
        Id = "set_permissions",
        BelongsTo = typeof(MsmqAction),
        BinderType = typeof(SetPermissionsBinder)
    )]
    public class SetPermissionsActivity : ActivityInfo
    {
        public override void DescribeStep(DescribeStepArgs args)
        {
            var binder = args.Binder as SetPermissionsBinder;

            args.Builder.AppendFormat(R.ActivitySDMsmqSetPermissions, binder.Queue);
            // Appended straight after the queue text: AccessControlType, AccessRights and User
            // fill slots 0, 1 and 2 in that order.
            args.Builder.AppendFormat(R.ActivitySDMsmqSetPermissionsRights,
                    binder.AccessControlType,
                    binder.AccessRights,
                    binder.User);
        }
    }
}
