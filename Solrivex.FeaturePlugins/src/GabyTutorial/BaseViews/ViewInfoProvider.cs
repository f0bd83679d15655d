using Autofac;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.GabyTutorial.BaseViews
{
    public class ViewInfoProvider : IViewInfoProvider
    {
        /// <summary>
        /// The table that pairs this plugin's view types with their scene package and scene name
        /// is not in the tree (nor are the packages), so no entry is listed.
        /// </summary>
        public System.Collections.Generic.IList<System.Tuple<System.Type, ViewInfo>> GetViewInfos()
        {
            return new System.Collections.Generic.List<System.Tuple<System.Type, ViewInfo>>();
        }
    }
}
