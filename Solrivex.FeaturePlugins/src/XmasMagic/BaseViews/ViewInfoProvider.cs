using System;
using System.Collections.Generic;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.XmasMagic.BaseViews
{
    public partial class ViewInfoProvider : IViewInfoProvider
    {
        /// <summary>
        /// The table that pairs these view types with their scene package and scene name is not
        /// in the tree (nor are the packages), so no entry is listed.
        /// </summary>
        public IList<Tuple<Type, ViewInfo>> GetViewInfos()
        {
            return new List<Tuple<Type, ViewInfo>>();
        }
        /// <summary>
        /// Empty constructor; the partial class supplies the rest.
        /// </summary>
        public ViewInfoProvider()
        {
        }
    }
}
