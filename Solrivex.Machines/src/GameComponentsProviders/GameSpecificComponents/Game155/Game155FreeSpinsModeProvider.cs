/*
 * Switches free-spins presentation modes by sending a mode name as an event to every node whose id
 * matches the mode picker id. On entering free spins, it reads the name from the free-spins info
 * of the state machine's current response and passes it to SetMode. On recovery, it appends
 * "_recovery" to that name. After the end-of-free-spins popup closes, it sends "default" to the
 * pickers. SetMode stores the formatted name in CurrentMode, so the format string decides the
 * exact event every picker receives.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Solrivex.Machines.Slots.Common;
using ParamEvent = Pulse.Events.ParamEvent<string>;
using ReelEngine.NetAPI;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game155
{
    internal class Game155FreeSpinsModeProvider : StateMachineListener, IFreeSpinsModeProvider
    {
        /// <summary>
        /// Cached game node, filled by Root on first use.
        /// </summary>
        private Node _root;

        private readonly string _modeNameFormat;

        private readonly string _modePickerNodeName;

        private readonly string _groupMarker;

        public string CurrentMode { get; private set; }

        public string GroupMarker => _groupMarker;

        public string[] AllViews { get; private set; }

        public string ModePickerId => _modePickerNodeName;

        /// <summary>
        /// The game node is looked up through ISlotGame only on first access, so that service need
        /// not exist when this provider is constructed.
        /// </summary>
        private Node Root => _root ?? (_root = Container.GetService<ISlotGame>().GameNode);

        public Game155FreeSpinsModeProvider(ServiceContainer container, string modePickerNodeName, string modeNameFormat, params string[] allViews)
            : base(container)
        {
            _modeNameFormat = modeNameFormat;
            _modePickerNodeName = modePickerNodeName;
            // A null views array becomes an empty one, so callers can enumerate AllViews without a
            // null check.
            AllViews = allViews ?? new string[0];
        }

        public override void OnBeginFreeSpinsEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            var gameStateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
            string symbolId = gameStateMachine.CurrentResponse.FreeSpinsInfo.Name;
            
            SetMode(symbolId);  
        }

        public override void OnFreeSpinRecoveryEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            var gameStateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
            string symbolId = gameStateMachine.CurrentResponse.FreeSpinsInfo.Name;
            
            // A null name stays null so SetMode uses its "free" fallback instead of formatting
            // "_recovery" alone; for example, "bonus" becomes "bonus_recovery".
            SetMode(symbolId == null ? null : symbolId + "_recovery");
        }

        public override void OnEndFreeSpinsPopupExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            var modePickers = Root.FindAllById<Node>(_modePickerNodeName);
            foreach (var modePicker in modePickers)
            {
                modePicker.StateMachine.SendEvent(new ParamEvent("default"));
            }
        }

        public void SetMode(string symbolId)
        {
            // Example: with format "fs_{0}", the name "bonus" gives "fs_bonus" and a null name
            // gives "fs_free"; every matching picker then receives that same string.
            CurrentMode = string.Format(_modeNameFormat, symbolId ?? "free");

            var modePickers = Root.FindAllById<Node>(_modePickerNodeName);
            foreach (var modePicker in modePickers)
            {
                modePicker.StateMachine.SendEvent(new ParamEvent(CurrentMode));
            }
        }
    }
}
