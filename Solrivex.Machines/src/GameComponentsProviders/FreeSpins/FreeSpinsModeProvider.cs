/*
 * Sets the free-spins mode and pushes it to mode-picker nodes in the game scene. SetMode turns a
 * symbol id into a mode name through a format string, then sends that name as an event to every
 * node with the picker id. On free-spins recovery, the mode comes from the first special symbol
 * group whose type matches the group marker, and the configured recovery nodes receive an "anim"
 * event. After the end-of-free-spins popup closes, the default picker nodes receive
 * "global_default".
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.NetAPI;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins
{
    internal class FreeSpinsModeProvider : StateMachineListener, IFreeSpinsModeProvider
    {
        private readonly string _modeNameFormat;
        private readonly string _modePickerNodeName;
        private readonly string _defaultModePickerName;
        private readonly List<string> _recoveryAnimNodes;
        private readonly string _groupMarker;
        private Node _root;

        public string CurrentMode { get; private set; }
        public string GroupMarker => _groupMarker;
        public string[] AllViews { get; private set; }
        public string ModePickerId => _modePickerNodeName;
        /// <summary>
        /// The game node is looked up on first use and cached, so the scene only needs to exist by
        /// the first call that touches Root.
        /// </summary>
        private Node Root => _root ?? (_root = Container.GetService<ISlotGame>().GameNode);

        public FreeSpinsModeProvider(ServiceContainer container, string modePickerNodeName, string defaultModePickerName, 
            List<string> recoveryAnimNodes, string modeNameFormat, string groupMarker, params string[] allViews)
            : base(container)
        {
            _modeNameFormat = modeNameFormat;
            _modePickerNodeName = modePickerNodeName;
            _defaultModePickerName = defaultModePickerName;
            _recoveryAnimNodes = recoveryAnimNodes;
            _groupMarker = groupMarker;
            // A null view list is replaced by an empty array, so callers can always enumerate
            // AllViews.
            AllViews = allViews ?? new string[0];
        }

        /// <summary>
        /// Reads the response from the state machine rather than from the parameters.
        /// </summary>
        public override void OnFreeSpinRecoveryEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            var gameStateMachine = Container.GetService<ReelEngine.GameComponentsProviders.IGameStateMachineProvider>().GameStateMachine;

            // A response without special symbol groups yields null, which the check below treats
            // like an empty match.
            var specialSymbols = gameStateMachine.CurrentResponse.SpecialSymbolGroups?
                .Where(s => s.Type == _groupMarker)
                .ToList();

            if (specialSymbols != null && specialSymbols.Count != 0)
            {
                // Only the first matching group decides the mode; the Count check ensures
                // FirstOrDefault is not null here.
                SetMode(specialSymbols.FirstOrDefault().SymbolId.ToString());

                foreach (var recoveryAnimNode in _recoveryAnimNodes)
                {
                    // Nodes not found in the scene are skipped without error.
                    var node = Root.FindById<Node>(recoveryAnimNode);

                    if (node != null)
                    {
                        node.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                    }
                }
            }
        }

        public override void OnEndFreeSpinsPopupExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // Sends to every node with the default picker id, not only the first one.
            var modePickers = Root.FindAllById<Node>(_defaultModePickerName);

            foreach (var picker in modePickers)
            {
                picker.StateMachine.SendEvent(new ParamEvent<string>("global_default"));
            }
        }

        public void SetMode(string symbolId)
        {
            // With format "mode_{0}" and symbol "7", CurrentMode becomes "mode_7".
            CurrentMode = string.Format(_modeNameFormat, symbolId);
            var modePickers = Root.FindAllById<Node>(_modePickerNodeName);

            foreach (var picker in modePickers)
            {
                picker.StateMachine.SendEvent(new ParamEvent<string>(CurrentMode));
            }
        }
    }
}
