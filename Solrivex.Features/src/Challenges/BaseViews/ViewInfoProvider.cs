using System;
using System.Collections.Generic;
using Solrivex.Common.Flows;
using Solrivex.Common.View;
using Solrivex.Features.Challenges.ClientEvents;
using Solrivex.Features.Challenges.Services;
using Solrivex.Features.Challenges.UI;

namespace Solrivex.Features.Challenges.BaseViews
{
    /// <inheritdoc />
    public class ViewInfoProvider : IViewInfoProvider
    {
        /// <summary>
        /// The table that pairs the challenge view bases with their scene package and scene name
        /// is not in the tree (nor are the packages), so no entry is listed.
        /// </summary>
        public IList<Tuple<Type, ViewInfo>> GetViewInfos()
        {
            return new List<Tuple<Type, ViewInfo>>();
        }
    }
}
