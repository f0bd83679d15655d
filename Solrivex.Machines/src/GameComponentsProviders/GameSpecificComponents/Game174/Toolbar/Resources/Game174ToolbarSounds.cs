/*
 * Plays toolbar collect sounds by sending "play" and "stop" events to five scene nodes. Those
 * nodes are looked up once from the game root. Slot indexes are clamped, so any index of 5 or more
 * uses the last node. An exclusive play first stops all five nodes.
 */
using System.Collections.Generic;
using Pulse;
using Pulse.Actions;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174.Toolbar.Resources.Interfaces;
using reelengine.pcl;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game172;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174.Toolbar.Resources
{
    internal class Game174ToolbarSounds : IGame174ToolbarSounds
    {
        private static readonly string _toolbarSoundNodeIdTemplate = "collect_{0}";
        private static readonly string _playState = "play";
        private static readonly string _stopState = "stop";

        private List<Node> _soundNodes { get; } = new List<Node>(); 

        private readonly Node _rootNode;

        public Game174ToolbarSounds(ServiceContainer container)
        {
            var slotGame = container.GetService<ISlotGame>();
            _rootNode = slotGame.GameNode;

            // Index 0 maps to node collect_1, and so on up to index 4 and collect_5.
            for (int i = 0; i < 5; i++)
            {
                _soundNodes.Add(_rootNode.FindById(string.Format(_toolbarSoundNodeIdTemplate, i + 1)));
            }
        }

        public void Play(int collectedItemIndex, bool exclusive)
        {
            // Stopping all nodes first keeps only one collect sound playing at a time.
            if(exclusive)
            {
                foreach(var note in _soundNodes)
                {
                    note.StateMachine.SendEvent(new ParamEvent<string>(_stopState));
                }
            }

            GetSoundNode(collectedItemIndex).StateMachine.SendEvent(new ParamEvent<string>(_playState));
        }

        public void Stop(int collectedItemIndex)
        {
            GetSoundNode(collectedItemIndex).StateMachine.SendEvent(new ParamEvent<string>(_stopState));
        }

        private Node GetSoundNode(int index)
        {
            index = ClampIndex(index);
            var soundNode = _soundNodes[index];

            return soundNode;
        }

        /// <summary>
        /// Example: index 7 returns 4, so it plays collect_5. Indexes below 5 pass through
        /// unchanged.
        /// </summary>
        private int ClampIndex(int index)
        {
            if(index >= 5)
            {
                return 4;
            }

            return index;
        }
    }
}
