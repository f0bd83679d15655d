using System;
using System.Collections.Generic;
using MetroLog;
using Solrivex.Common.View;
using Solrivex.BaseViews;

namespace Solrivex.BaseViews
{
    /// <summary>
    /// Exposes view information through IViewInfoProvider.
    /// </summary>
    public class ViewInfoProvider : IViewInfoProvider
    {
        /// <summary>
        /// The table that pairs this assembly's view types with their scene package and scene name
        /// is not in the tree (nor are the packages), so no entry is listed.
        /// </summary>
        public IList<Tuple<Type, ViewInfo>> GetViewInfos()
        {
            return new List<Tuple<Type, ViewInfo>>();
        }
    }
}
