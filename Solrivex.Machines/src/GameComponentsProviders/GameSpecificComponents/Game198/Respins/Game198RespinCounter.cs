/*
 * Shows the respin count on the "respin_panel" node and its "respin_text" child. Show and Hide
 * switch the panel's state, and Set returns a deferred action that redraws the text.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game136;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.Respins;
using Solrivex.Machines.Slots.ReelsEngine.Actions.NodeActions;
using reelengine.pcl;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using ReelEngine.Actions.Infra;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game198.Respins
{
    internal class Game198RespinCounter : IRespinCounter
    {
        public Game198RespinCounter(ServiceContainer serviceContainer)
        {
            _rootNode = serviceContainer.GetService<ISlotGame>().GameNode.FindById("respin_panel");
            _textNode = _rootNode.FindById<TextRendererNode>("respin_text");
        }

        public AbstractAction Hide()
        {
            return new ChangeStateAction(_rootNode, "default");
        }

        private void DrawSpinsLeft(int value)
        {
            _textNode.Text = value.ToString();
        }

        /// <summary>
        /// The value check runs when the action executes, not when Set is called. Because _oldValue
        /// starts at -1, the first Set always draws. Repeating a value returns an empty action, and
        /// an initial Set still records its value.
        /// </summary>
        public AbstractAction Set(int value, bool isInitial = false)
        {
            return new LazyAction(() =>
            {
                if (_oldValue == value)
                {
                    return new EmptyIntervalAction(0);
                }

                _oldValue = value;

                var drawSpins = new FuncIntervalAction(() => DrawSpinsLeft(value));

                if (isInitial)
                {
                    return drawSpins;
                }
                
                // A value of 3 plays "anim", and any other value plays "update". An initial Set
                // only writes the text.
                var state = value == 3 ? "anim" : "update";

                return new ParallelIntervalAction(drawSpins,
                    new ChangeStateAction(_rootNode, state));
            });
        }

        public AbstractAction Show()
        {
            return new ChangeStateAction(_rootNode, "respin");
        }

        private readonly Node _rootNode;
        private int _oldValue = -1;
        private readonly TextRendererNode _textNode;
    }
}
