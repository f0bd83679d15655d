/*
 * Reads the collect delay, in milliseconds, from the text of the scene node win_delay. It uses 600
 * when that text is not an integer.
 */
using Pulse;
using Pulse.Actions;
using ReelEngine;
using reelengine.pcl;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174.Toolbar.Resources.Interfaces;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174.Toolbar.Resources
{
    class Game174ResourceValues : IGame174ResourceValues
    {
        private const string _collectDelayNodeId = "win_delay";
        private const int _collectDelayDefaultValue = 600;

        public int CollectDelay {get; private set;}

        public Game174ResourceValues(ServiceContainer serviceContainer)
        {
            var root = serviceContainer.GetService<ISlotGame>().GameNode;

            var valueNode = root.FindById<Pulse.Scene.TextRendererNode>(_collectDelayNodeId);
            var delayText = valueNode.Text;

            // Example: text "450" gives 450. Empty or non-numeric text gives the 600 default.
            if(int.TryParse(delayText, out var value))
            {
                CollectDelay = value;
            }
            else
            {
                CollectDelay = _collectDelayDefaultValue;
            }
        }
    }
}
