/*
 * Tracks the current free spins mode and sends it to every scene node whose id matches the mode
 * picker name. On entering begin free spins or free spin recovery, it reads the group name from
 * the state machine's current response and passes it to SetMode. SetMode formats CurrentMode and
 * sends it as an event to each matching node. Exiting the end popup sends "default" to the same
 * nodes. CurrentMode and ModePickerId implement IFreeSpinsModeProvider, which the end popup
 * controller looks up in the container.
 */
using Solrivex.Common.View;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141
{
    class Game141FreeSpinsModeProvider : StateMachineListener, IFreeSpinsModeProvider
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
        /// The root is looked up on first access rather than in the constructor, and a null result
        /// is retried on the next access.
        /// </summary>
        private Node Root
        {
            get
            {
                if (_root == null)
                    _root = Container.GetService<ISlotGame>().GameNode;
                return _root;
            }
        }

        public Game141FreeSpinsModeProvider(Pulse.ServiceContainer container, string modePickerNodeName, string modeNameFormat,
            params string[] allViews) : base(container)
        {
            _modeNameFormat = modeNameFormat;
            _modePickerNodeName = modePickerNodeName;
            // A null params array becomes an empty one.
            AllViews = allViews ?? new string[0];
        }

        public override void OnBeginFreeSpinsEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            GameStateMachine<ISpinResponse> gameStateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
            // FreeSpinsInfo and its current group must be set here. The group is read from the
            // state machine's CurrentResponse, not from the currentResponse argument.
            var group = gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name;
            SetMode(group);
        }

        public override void OnFreeSpinRecoveryEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            GameStateMachine<ISpinResponse> gameStateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
            var group = gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name;
            SetMode(group);
        }

        public override void OnEndFreeSpinsPopupExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            List<Node> nodes = Root.FindAllById<Node>(_modePickerNodeName);
            foreach (Node node in nodes)
            {
                node.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        public void SetMode(string symbolId)
        {
            // The group name fills {0} in the format, with "free" used when it is null. For
            // example, "mode_{0}" with Free2 gives "mode_Free2".
            CurrentMode = string.Format(_modeNameFormat, symbolId ?? "free");
            List<Node> nodes = Root.FindAllById<Node>(_modePickerNodeName);
            foreach (Node node in nodes)
            {
                node.StateMachine.SendEvent(new ParamEvent<string>(CurrentMode));
            }
        }
    }
}
