/*
 * Switches named scene elements between the free-spin look and the regular look as the game state
 * machine changes state. Entering free spins, closing the begin-free-spins popup and free-spin
 * recovery all send "fs" to every node that matches a configured id. Entering idle, end of free
 * spins or bonus sends "regular" or "default" instead. The root node is fetched from ISlotGame on
 * first use and then cached.
 */
using Pulse;
using reelengine.pcl;
using System.Collections.Generic;
using Solrivex.Machines.Slots.Common;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    /// <summary>
    /// Провайдер который меняет состояния (regular, fs) у элементов в слоте в зависимости от типа спина
    /// </summary>
    public class FreeSpinElemetsProvider : StateMachineListener
    {
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        private Pulse.Scene.Node _root;
        private Pulse.Scene.Node Root
        {
            get
            {
                // Resolved on first access and cached; a null result is looked up again on the
                // next access.
                if (_root == null) _root = Container.GetService<ISlotGame>().GameNode;
                return _root;
            }
        }

        private readonly List<string> _elements = new List<string> { };

        /// <summary>
        /// elements are node ids; a null array leaves the list empty, and then no node is ever
        /// switched.
        /// </summary>
        public FreeSpinElemetsProvider(ServiceContainer container, params string[] elements) : base(container)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            if (elements != null)
            {
                foreach (var e in elements) _elements.Add(e);
            }
        }

        public override void OnBeginFreeSpinsPopupExited(ISpinResponse current, ISpinResponse previous)
        {
            FreeSpin();
        }

        public override void OnFreeSpinEntered(ISpinResponse current, ISpinResponse previous)
        {
            FreeSpin();
        }

        public override void OnIdleEntered(ISpinResponse current, ISpinResponse previous)
        {
            RegularSpin();
        }

        public override void OnEndOfFreeSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            RegularSpin();
        }

        public override void OnFreeSpinRecoveryEntered(ISpinResponse current, ISpinResponse previous)
        {
            FreeSpin();
        }

        public override void OnBonusEntered(ISpinResponse current, ISpinResponse previous)
        {
            RegularSpin();
        }

        private void FreeSpin()
        {
            foreach (var e in _elements)
            {
                // Every node with this id is switched, not just the first one.
                var nodes = Root.FindAllById<Node>(e);
                if (nodes != null)
                {
                    foreach (var node in nodes)
                    {
                        node.StateMachine.SendEvent(new ParamEvent<string>("fs"));
                    }
                }
            }
        }

        private void RegularSpin()
        {
            foreach (var e in _elements)
            {
                if (Root != null)
                {
                    var nodes = Root.FindAllById<Node>(e);
                    if (nodes != null)
                    {
                        foreach (var node in nodes)
                        {
                            // "regular" is sent only when the node defines that state and there is
                            // a previous response. Before any earlier response exists,
                            // PreviousResponse is null and the node gets "default".
                            if (node.StateMachine.FindStateById("regular") != null &&
                                _gameStateMachine.PreviousResponse != null)
                            {
                                node.StateMachine.SendEvent(new ParamEvent<string>("regular"));
                            }
                            else
                            {
                                node.StateMachine.SendEvent(new ParamEvent<string>("default"));
                            }
                        }
                    }
                }
            }
        }
    }
}
