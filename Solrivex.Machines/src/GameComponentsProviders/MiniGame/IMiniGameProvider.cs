/*
 * Declares what a mini-game provider exposes: the bonus game, its scene and scene node, plus an
 * event carrying the created game.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.MiniGame
{
    using System;
    using Solrivex.Features.Bonus.Interface;
    using MinigameEngine.Interface;
    using Pulse.Scene;

    public interface IMiniGameProvider
    {
        IBonusGame BonusGame { get; }
        IBonusScene BonusScene { get; }
        Node BonusNode { get; }

        event Action<IBonusGame> BonusGameCreated;
    }
}
