using System;
using System.Collections.Generic;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Tournaments.BaseViews
{
    /// <summary>
    /// Lists no view infos of its own; it exists only to supply an IViewInfoProvider implementation for
    /// the tournament views.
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
        public ViewInfoProvider()
        {
        }
    }
}
