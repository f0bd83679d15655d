/*
 * View for the War info popup that adds a BlockEvents flag.
 */
using Solrivex.FeaturePlugins.War.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.War.UI
{
    public class WarInfoView : WarPopupsInfoViewBase
    {

        public WarInfoView(Node root) : base(root)
        {
           
        }

        /// <summary>
        /// Read by WarInfoOperation to ignore the back key, and settable only from this assembly.
        /// </summary>
        public bool BlockEvents { get; internal set;}
    }
}
