/*
 * An inbox item view that also holds a Machine and a flag for whether the item is a bonus game.
 */
using Solrivex.Features.Inapps.UI;
using Solrivex.Network.Api.Game.Dto;

namespace Solrivex.Features.UplayedFeatures.UI
{
    public interface INotComplitedItemView : IInBoxItemView
    {
        Machine Machine { get; set; }
        bool IsBonusGame { get; set; }
    }
}
