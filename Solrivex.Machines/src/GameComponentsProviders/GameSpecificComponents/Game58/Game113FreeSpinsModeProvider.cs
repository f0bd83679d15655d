/*
 * Chooses a free spins mode name and sends it as an event to every scene node carrying the mode
 * picker id. Entering begin free spins and free spins recovery both read the free spins name from
 * the state machine's current response and call SetMode. SetMode uses "Free5" when the
 * NextQuestInfoGroup special group reports CollectCount 0. Otherwise it fills the mode name format
 * with the name, or with "free" when the name is null. Exiting the end free spins popup sends
 * "default" to the same nodes. The game root node is fetched on first use and cached.
 */
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.NetAPI;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game58
{
    internal class Game113FreeSpinsModeProvider : StateMachineListener, IFreeSpinsModeProvider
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

        public Game113FreeSpinsModeProvider(ServiceContainer container, string modePickerNodeName,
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
            // Reads the state machine's current response rather than the parameter; FreeSpinsInfo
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
            var gameStateMachineProvider = Container.GetService<IGameStateMachineProvider>();
            var gameStateMachine = gameStateMachineProvider.GameStateMachine;
            
            // Null when the response has no special groups or none of type NextQuestInfoGroup;
            // otherwise the first such group.
            var groupSwapInfo = gameStateMachine.CurrentResponse.SpecialSymbolGroups?
                .Any(g => g.Type == "NextQuestInfoGroup") == true
                ? gameStateMachine.CurrentResponse.SpecialSymbolGroups
                    .FirstOrDefault(g => g.Type == "NextQuestInfoGroup")
                : null;

            // A missing group makes the left side null, which does not equal 0, so the format
            // branch runs.
            if (groupSwapInfo?.CollectCount == 0)
            {
                // The literal has no placeholder, so the result is always "Free5" and symbolId has
                // no effect.
                CurrentMode = string.Format("Free5", symbolId);
            }
            else
            {
                // For example, a format of "fs_{0}" with a null name gives "fs_free".
                CurrentMode = string.Format(_modeNameFormat, symbolId ?? "free");
            }
            
            var nodes = this.Root.FindAllById<Node>(_modePickerNodeName);
            foreach (var node in nodes)
            {
                // Every picker node gets the same mode name as its state event.
                node.StateMachine.SendEvent(new ParamEvent<string>(CurrentMode));
            }
        }
    }
}
