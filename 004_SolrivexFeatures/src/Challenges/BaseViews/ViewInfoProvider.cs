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
    }
}
