/*
 * Plugin descriptor whose Group returns the R.PluginGroup resource string.
 */
using AutoMate.Core;
using AutoMate.Utilities.UI;
using AutoMate.Resources.Plugins.Msmq;

namespace AutoMate.Plugins.Msmq
{
    public class MsmqPlugin : PluginInfo
    {
        public override string Group
        {
            get { return R.PluginGroup; }
        }
    }
}
