/*
 * Declares an async call that creates a list of inbox item views.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Features.Inapps.UI;

namespace Solrivex.Features.FeatureSystem
{
    public interface IInboxItemViewConfiguration
    {
        Task<List<IInBoxItemView>> CreateItemViews();
    }
}
