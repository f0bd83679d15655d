/*
 * Picks the visual free-spins mode by turning a free-spins name into a mode string and sending it
 * as an event to every scene node whose id matches the picker id. State-machine callbacks drive
 * it: entering or recovering free spins sets the mode from the current response, each stop inside
 * free spins sets it again, and leaving the end-of-free-spins popup resets the nodes to "default".
 * The game node is looked up once from the service container and cached for all later node
 * searches.
 */
using System.Collections.Generic;
using System.Linq;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game103
{
    internal class Game103FreeSpinsModeProvider : StateMachineListener, IFreeSpinsModeProvider
    {
        private readonly string _modeNameFormat;
        private readonly string _modePickerNodeName;
        private readonly string _groupMarker;

        /// <summary>
        /// Filled on first access to Root and reused afterwards.
        /// </summary>
        private Node _root;

        /// <summary>
        /// Lazily resolves the game's root node, since the slot game service may not be ready when
        /// the constructor runs.
        /// </summary>
        private Node Root
        {
            get
            {
                if (_root == null)
                {
                    _root = Container.GetService<reelengine.pcl.ISlotGame>().GameNode;
                }
                return _root;
            }
        }

        public string CurrentMode { get; private set; }

        public string GroupMarker
        {
            get { return _groupMarker; }
        }

        public string[] AllViews { get; private set; }

        public string ModePickerId
        {
            get { return _modePickerNodeName; }
        }

        public Game103FreeSpinsModeProvider(ServiceContainer container, string modePickerNodeName, string modeNameFormat, params string[] allViews)
            : base(container)
        {
            _modeNameFormat = modeNameFormat;
            _modePickerNodeName = modePickerNodeName;
            // A null params array becomes an empty array, so AllViews never returns null.
            AllViews = allViews ?? new string[] { };
        }

        public override void OnBeginFreeSpinsEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            var stateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
            var symbolName = stateMachine.CurrentResponse.FreeSpinsInfo.Name;
            SetMode(symbolName);
        }

        public override void OnFreeSpinRecoveryEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            var stateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
            var symbolName = stateMachine.CurrentResponse.FreeSpinsInfo.Name;
            SetMode(symbolName);
        }

        /// <summary>
        /// Sends "default" directly rather than through SetMode, so CurrentMode keeps the last
        /// free-spins mode.
        /// </summary>
        public override void OnEndFreeSpinsPopupExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            List<Node> nodes = Root.FindAllById<Node>(_modePickerNodeName);
            foreach (var node in nodes)
            {
                node.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        public override void OnStopEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            var gameStateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
            // Outside free spins the mode is left as it is.
            if (gameStateMachine.CurrentResponse.IsFreeSpins)
            {
                // On a "groupSwitched" event that moves from a name containing "hot" to one
                // without it, the previous name is kept. For example, previous "hot_a" and current
                // "b" gives mode "hot_a", while previous "a" and current "b" gives "b".
                var mode = gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched" 
                    && !gameStateMachine.CurrentResponse.FreeSpinsInfo.Name.Contains("hot")
                    && gameStateMachine.PreviousResponse.FreeSpinsInfo.Name.Contains("hot") ? 
                    gameStateMachine.PreviousResponse.FreeSpinsInfo.Name
                    : gameStateMachine.CurrentResponse.FreeSpinsInfo.Name;
                SetMode(mode);
            }
        }

        /// <summary>
        /// Every matching node receives the same event, so several pickers in the scene stay in
        /// step.
        /// </summary>
        public void SetMode(string symbolId)
        {
            // A null id falls back to "free". With a format of "{0}_mode", null gives "free_mode"
            // and "a" gives "a_mode".
            CurrentMode = string.Format(_modeNameFormat, symbolId ?? "free");
            List<Node> nodes = Root.FindAllById<Node>(_modePickerNodeName);
            foreach (var node in nodes)
            {
                node.StateMachine.SendEvent(new ParamEvent<string>(CurrentMode));
            }
        }
    }
}
