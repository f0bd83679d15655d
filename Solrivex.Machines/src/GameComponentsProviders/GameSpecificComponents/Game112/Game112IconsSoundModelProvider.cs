/*
 * Replaces the base icon sound model with this game's model and passes the optional sound remap
 * through. maxIconId defaults to 60 and goes to both the base class and the model.
 */
using System.Collections.Generic;
using Pulse;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game112
{
    public class Game112IconsSoundModelProvider : IconsSoundModelProvider, IIconsSoundModelProvider
    {
        public Game112IconsSoundModelProvider(ServiceContainer container, int maxIconId = 60, Dictionary<int, int> soundMap = null) : base(container, maxIconId)
        {
            IconsSoundModel = new Game112IconsSoundModel(container, maxIconId, soundMap);
        }
    }
}
