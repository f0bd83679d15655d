/*
 * Declares a hook that gets a game icon view and its model so it can apply a badge when needed.
 */
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Features.GameIconsScroll;

namespace Solrivex.Features.FeatureSystem
{
    public interface ILobbyIconBadgeConfiguration
    {
        void ApplyBadgeIfNeeded(IGameIconView view, GameIconModel model);
    }
}
