/*
 * Runs the scatter bonus. When it starts, the bonus layer is raised above the slot and the
 * backgrounds switch to their fs state. The icon that WildMap gives for the server's bonus win is
 * recorded on the current spin response. Pooled icon nodes are shuffled into nine holders with
 * that icon appended last, and the free-spin count is shown. Once the choose panel's show action
 * ends, StartFreespins queues a frame-driven sequence: it stops whell_control, plays the icon's
 * sound and animation, hides the panel, marks the icon's progress node, detaches the pooled icons,
 * sends the close selection and restores the draw order. OnBonusFinished stops that sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game172.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using MinigameEngine.Enums;
using MinigameEngine.Messaging;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game172
{
    internal class Game172ScatterGameProvider : ScatterGameProvider
    {
        /// <summary>
        /// Seeded from the UTC tick count truncated to int; used only to pick one of the two stop
        /// states.
        /// </summary>
        private readonly Random _random = new Random((int) DateTime.UtcNow.Ticks);
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;
        private readonly ActionActivator _activator;
        private readonly ExtendedGameStateMachine<ISpinResponse> _gameStateMachine;
        /// <summary>
        /// One node per base icon id, shared by every bonus: each bonus moves these same nodes into
        /// holders, and StartFreespins detaches them at the end of its run.
        /// </summary>
        private readonly Dictionary<int, Node> _iconsPool;
        private readonly Node _backgroundNode;
        private readonly Dictionary<int, Node> _progressNodes;
        private readonly IIconsSoundModel _iconSoundModel;
        /// <summary>
        /// Draw order of bonusMovingNode, saved in OnBonusStarted and written back by the last step
        /// of StartFreespins.
        /// </summary>
        private int _slotDrawOrder;

        public Game172ScatterGameProvider(ServiceContainer container
            , List<string> gameTypes = null
            , List<string> externalScenesIds = null
            , List<string> freeSpinTypes = null
            , string scatterContentManagerId = "scatter"
            , Dictionary<string, string> gameTypeToBonusId = null) 
            : base(container, gameTypes, externalScenesIds, freeSpinTypes, scatterContentManagerId, gameTypeToBonusId: gameTypeToBonusId)
        {
            _iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            // The as cast gives null when the registered provider is not multi-scene, and the loop
            // below calls it, so this game needs a multi-scene icon provider.
            _iconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            var slotGame = container.GetService<ISlotGame>();
            _activator = new ActionActivator(slotGame.GameNode.FramePulse);

            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine as ExtendedGameStateMachine<ISpinResponse>;

            _iconsPool = new Dictionary<int, Node>();
            foreach (var iconId in Game172IconsInfo.BaseIcons)
            {
                // Takes the first node for icon_{id}, or null if there is none; Add throws if
                // BaseIcons repeats an id.
                var icon = _iconResourceProvider
                    .GetIconNodes($"icon_{iconId}")
                    .FirstOrDefault();
                _iconsPool.Add(iconId, icon);
            }

            _backgroundNode = Game172IconsInfo.GetBackgroundNode(container);
            _progressNodes = Game172IconsInfo.GetProgressNodes(container);
        }

        /// <summary>
        /// Sends selection index 0 to the server, both as the argument index and as ServerIndex.
        /// </summary>
        private void SendCloseMessage()
        {
            var response = new SelectionArgs("BtnSet", SelectAction.SendIndex, 0, null);
            response.ServerIndex = 0;
            BonusGame.SendToServer(response);
        }

        protected override void OnBonusStarted()
        {
            base.OnBonusStarted();

            var hudMovingNode = _root.FindById("hudMovingNode");
            var bonusMovingNode = _root.FindById("bonusMovingNode");

            // Lifts the bonus layer above the slot for the whole bonus; the final step of
            // StartFreespins restores the saved order.
            _slotDrawOrder = bonusMovingNode.DrawOrder;
            bonusMovingNode.DrawOrder = 1000;
            
            // Resets every progress node, because StartFreespins leaves the selected one in its
            // win state.
            foreach (var progress in _progressNodes.Values)
            {
                progress.StateMachine.SwitchToState("default");
            }
            
            _root.FindById("reel_bg").StateMachine.SwitchToState("fs");
            _backgroundNode.StateMachine.SwitchToState("fs");

            var notShownIconList = Game172IconsInfo.BaseIcons.ToList();
            
            // The bonus win, cast to int, is the key into WildMap; a key that is not in the map
            // throws here.
            var selectedIcon = Game172IconsInfo.WildMap[(int) BonusGame.BonusResponse.result.bonusWin];

            var backendScatterUpdatedIconSpecialGroup = new SpecialSymbolGroup
            {
                Type = "ScatterUpdatedIcon", 
                SymbolId = selectedIcon
            };
            
            // Adds the chosen icon to the current response as a ScatterUpdatedIcon group, creating
            // the list when the response has none.
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null)
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups = new List<SpecialSymbolGroup>();
            
            _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Add(backendScatterUpdatedIconSpecialGroup);
            
            var rng = new Random(DateTime.Now.Ticks.GetHashCode());

            // Example: with nine base icons, the other eight are shuffled by random keys and the
            // selected icon is appended, so it ends up ninth.
            notShownIconList.Remove(selectedIcon);
            var iconsForBonus = notShownIconList.OrderBy(a => rng.Next()).ToList();
            iconsForBonus.Add(selectedIcon);

            Node stopIconNode = null;
            // Fills holders 1 to 9 in list order, so iconsForBonus needs at least nine entries;
            // the node placed in holder 9 is the one animated after the stop.
            for (var i = 1; i <= 9; i++)
            {
                var iconId = iconsForBonus[i - 1];
                
                var iconPlace = _bonusNode.FindById($"icon_holder_{i}");
                var icon = _iconsPool[iconId];
                iconPlace.AddChild(icon);

                if (i == 9) 
                    stopIconNode = icon;
            }

            var freespinsChooseNode = _bonusNode.FindById("reel_choose");
            
            freespinsChooseNode.StateMachine.SwitchToState("freespins");

            var freespinHolder = freespinsChooseNode.FindById<BitmapTextNode>("freespin_text");
            // First throws if the scatter result has no FreeSpinCount group; a null CollectCount
            // is shown as 0.
            var freespinsCount = _gameStateMachine.CurrentResponse.ScatterInfo
                .result.SpecGroups
                .First(x => x.Type == "FreeSpinCount")
                .CollectCount ?? 0;
            
            freespinHolder.Text = freespinsCount.ToString();

            // Chains StartFreespins after the show state's existing enter action, so the sequence
            // begins only after that action completes.
            var showState = freespinsChooseNode.StateMachine.FindStateById("show");
            var enterAction = showState.EnterAction;
            showState.EnterAction = new SequenceAction(
                enterAction,
                new FuncIntervalAction(() => StartFreespins(stopIconNode, selectedIcon))
            );
        }

        private void StartFreespins(Node stopIconNode, int selectedIcon)
        {
            var steps = new List<AbstractAction>();
            
            var freespinsChooseNode = _bonusNode.FindById("reel_choose");

            var wheelControl = _bonusNode.FindById("whell_control");
            // Next(2) returns 0 or 1, so the state is stop_0 or stop_1.
            var stopState = $"stop_{_random.Next(2)}";
            steps.Add(wheelControl.SwitchStateAndWait(stopState));
            
            // play sound
            
            steps.Add(new FuncIntervalAction(() =>
            {
                // Stops, then plays, the selected icon's sound; the sound is stopped again after
                // the icon animation.
                _iconSoundModel.GetIconSound(selectedIcon).Stop();
                _iconSoundModel.GetIconSound(selectedIcon).Play();
            }));

            steps.Add(stopIconNode.SwitchStateAndWait("anim"));
            
            steps.Add(new FuncIntervalAction(() => _iconSoundModel.GetIconSound(selectedIcon).Stop()));

            steps.Add(freespinsChooseNode.SwitchStateAndWait("hide"));
            

            // This lookup runs while the list is being built, so _progressNodes must contain the
            // selected icon or StartFreespins throws.
            steps.Add(_progressNodes[selectedIcon].SwitchStateAndWait("win"));
            
            steps.Add(new FuncIntervalAction(() =>
            {
                // Detaches every pooled icon, whatever holder it went to, so the next bonus can
                // place the same nodes again; icons with no parent are skipped.
                foreach (var icon in _iconsPool.Values)
                {
                    icon.Parent?.RemoveChild(icon);
                }
            }));

            steps.Add(new FuncIntervalAction(SendCloseMessage));
            
            steps.Add(new FuncIntervalAction(() =>
            {
                var bonusMovingNode = _root.FindById("bonusMovingNode");
                bonusMovingNode.DrawOrder = _slotDrawOrder;    
            }));

            _activator.Action = new SequenceAction(steps);
            
            _activator.Start();
        }

        protected override Task OnBonusFinished()
        {
            // Stops the activator and drops the sequence so any remaining steps do not run after
            // the bonus has ended.
            _activator.Stop();
            _activator.Action = null;

            return base.OnBonusFinished();
        }
    }
}
