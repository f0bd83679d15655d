/*
 * Sends the current free spins mode name as a state event to every scene node carrying the mode
 * picker id. Entering begin free spins and free spins recovery both read the free spins name from
 * the state machine's current response and pass it to SetMode. SetMode fills the mode name format
 * with that name and records the result as CurrentMode. Exiting the end free spins popup sends
 * "default" to the same nodes. The game root node is fetched on first use and cached.
 */
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using ReelEngine.NetAPI;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game58
{
    internal class Game58FreeSpinsModeProvider : StateMachineListener, IFreeSpinsModeProvider
    {
        private readonly string _modeNameFormat;
        private readonly string _modePickerNodeName;
        private readonly string _groupMarker;

        private Node _root;
        public string CurrentMode { get; private set; }
        public string GroupMarker => _groupMarker;
        public string[] AllViews { get; private set; }
        public string ModePickerId => _modePickerNodeName;

        /// <summary>
        /// Resolved on first use and cached thereafter.
        /// </summary>
        private Node Root => _root ?? (_root = Container.GetService<reelengine.pcl.ISlotGame>().GameNode);

        public Game58FreeSpinsModeProvider(ServiceContainer container, string modePickerNodeName,
            string modeNameFormat, params string[] allViews)
            : base(container)
        {
            _modeNameFormat = modeNameFormat;
            _modePickerNodeName = modePickerNodeName;
            // A null view list becomes an empty array, so AllViews is never null.
            AllViews = allViews ?? new string[0];
        }

        public override void OnBeginFreeSpinsEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            var gameStateMachineProvider = Container.GetService<IGameStateMachineProvider>();
            var gameStateMachine = gameStateMachineProvider.GameStateMachine;
            // Uses the state machine's current response rather than the parameter; FreeSpinsInfo
            // has to be present here.
            string symbolId = gameStateMachine.CurrentResponse.FreeSpinsInfo.Name;
            
            SetMode(symbolId);
        }

        public override void OnFreeSpinRecoveryEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            var gameStateMachineProvider = Container.GetService<IGameStateMachineProvider>();
            var gameStateMachine = gameStateMachineProvider.GameStateMachine;
            string symbolId = gameStateMachine.CurrentResponse.FreeSpinsInfo.Name;
            
            SetMode(symbolId);
        }

        public override void OnEndFreeSpinsPopupExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            var nodes = this.Root.FindAllById<Node>(_modePickerNodeName);
            foreach (var node in nodes)
            {
                node.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        public void SetMode(string symbolId)
        {
            // A null name falls back to "free". For example, a format of "fs_{0}" gives "fs_free",
            // and the name "torrid" gives "fs_torrid".
            CurrentMode = string.Format(_modeNameFormat, symbolId ?? "free");
            
            // The picker nodes are looked up on every call, and all of them receive the same
            // event.
            var nodes = this.Root.FindAllById<Node>(_modePickerNodeName);
            foreach (var node in nodes)
            {
                node.StateMachine.SendEvent(new ParamEvent<string>(CurrentMode));
            }
        }
    }
}
