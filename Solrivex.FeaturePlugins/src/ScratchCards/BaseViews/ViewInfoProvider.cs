#pragma warning disable 1591
using System;
using System.Collections.Generic;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.ScratchCards.BaseViews
{
    /// <summary>
    /// Empty implementation of IViewInfoProvider; it supplies no view info of its own.
    /// </summary>
    public class ViewInfoProvider : IViewInfoProvider
    {
        /// <summary>
        /// The table that pairs these view types with their scene package and scene name is not
        /// in the tree (nor are the packages), so no entry is listed.
        /// </summary>
        public IList<Tuple<Type, ViewInfo>> GetViewInfos()
        {
            return new List<Tuple<Type, ViewInfo>>();
        }

        public ViewInfoProvider() { }

    }

}
#pragma warning restore 1591
