/*
 * Holds Game164 feature settings read from JSON, a helper that refills the visible reel cells with
 * a random run of spun symbols, and a controller for the respin counter panel. The controller
 * hooks into the game state machine in its constructor. It puts a counter update before the
 * accelerate state's own enter action and one after the free-spins recovery enter action. It also
 * shows or resets the panel when the begin and end free-spins popups close. Each panel update
 * reads the free-spin group named "freeRespin" from the current response and changes nothing
 * visible when that group is absent.
 */
using System;
using Pulse;
using Pulse.Json;
using Pulse.Scene;
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using ReelEngine.GameComponents;
using System.Linq;
using ReelEngine.NetAPI;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using Pulse.Events;
using reelengine.pcl;
using Pulse.Actions.Interval;
using Pulse.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using System.Net.Http.Headers;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
using Pulse.Entities;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game152;
using reelengine.pcl.src;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game164
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game164Constants : BaseSlotFeatureConfig
    {

        /// <summary>
        /// Wheel sector lists keyed first by a string and then by an integer, bound from the
        /// "wheelConfigs" JSON member.
        /// </summary>
        [JsonMember("wheelConfigs")]
        public Dictionary<string, Dictionary<int, List<WheelSectorConfig>>> WheelConfigs { get; set; }


        /// <summary>
        /// One random start index is shared by all reels, so each reel shows the window of its own
        /// strip that begins at that index.
        /// </summary>
        public static void ReplaceIconsOnEndFSPopup(List<List<int>> spinnedReels, ReelsEngine reelEngine, IMultiSceneIconResourceProvider iconResourceProvider)
        {
            var random = new Random();
            var maxCount = spinnedReels.Min(arg => arg.Count()) - 1;
            // Random.Next excludes its upper bound and returns the lower bound when both are
            // equal, so begin lies in [LineCount, maxCount), or equals LineCount when the shortest
            // strip has no more than LineCount + 1 symbols.
            var begin = random.Next((int)reelEngine.InternalConfig.LineCount, Math.Max(maxCount, (int)reelEngine.InternalConfig.LineCount));
            for (var i = 0; i < reelEngine.InternalConfig.ReelCount; ++i)
            {
                // Rows run from -AdditionalUpLines to LineCount - AdditionalUpLines - 1, while k
                // counts the same rows from zero; with LineCount 3 and AdditionalUpLines 1, j
                // takes -1, 0, 1 and k takes 0, 1, 2.
                for (int k = 0, j = -(int)reelEngine.InternalConfig.AdditionalUpLines;
                    j < reelEngine.InternalConfig.LineCount - reelEngine.InternalConfig.AdditionalUpLines; ++j)
                {
                    // The modulus is Count - 1, so the last strip entry is never picked; with a
                    // 20-symbol strip and begin 17, k = 0, 1, 2 reads indices 17, 18 and 0.
                    var spinnedSymbolId = spinnedReels[i][(begin + k) % (spinnedReels[i].Count() - 1)];
                    // Cells without a stopped entity keep their current symbol.
                    var reelEntity = reelEngine.GetReelStopedEntities(i, j, true).FirstOrDefault();
                    if (reelEntity != null)
                    {
                        Game141HelperComponent.ReplaceEntityId(reelEngine, iconResourceProvider, reelEntity, spinnedSymbolId);
                    }
                    ++k;
                }
            }
        }
    }

    public class WheelSectorConfig
    {
        [JsonMember("type")]
        public string Type { get; set; }
        [JsonMember("value")]
        public int Value { get; set; }
        [JsonMember("color")]
        public string Color { get; set; }
    }

    public class Game164RespinPanelController : ResponseDependentGameComponentProvider
    {

        private BitmapTextNode _respinTextNode; 
        private Node _respinNode;

        /// <summary>
        /// Found by ID under the game root on first use and cached; a failed lookup leaves the
        /// field null, so it is tried again on the next access.
        /// </summary>
        private BitmapTextNode RespinTextNode {

            get

            {
                if (_respinTextNode == null)
                {
                    _respinTextNode = _root.FindById<BitmapTextNode>(_respinTextName);
                }
                return _respinTextNode;
            }
        }
        private Node RespinNode {
            get

            {
                if (_respinNode == null)
                {
                    _respinNode = _root.FindById(_respinNodeName);
                }
                return _respinNode;
            }
        }
        
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ServiceContainer _container;
        private readonly Node _root;
        protected readonly ReelsEngine _reelEngine;

        private string _respinNodeName;
        private string _respinTextName;

        public Game164RespinPanelController(ServiceContainer container, 
                            string respinNodeName = "respin_panel", string respinTextName = "respin_text") : base(container) 
        {
            _container = container;
            _respinNodeName = respinNodeName;
            _respinTextName = respinTextName;
            _root = Container.GetService<reelengine.pcl.ISlotGame>().GameNode;            
            _reelEngine = (ReelsEngine)container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            // The counter update is sequenced ahead of the existing accelerate enter action, so
            // the panel changes before that state's own work runs.
            _gameStateMachine.Accelerate.EnterAction =
                new SequenceAction(new LazyAction(SetFreeSpins),
                _gameStateMachine.Accelerate.EnterAction);
            // When the begin popup closes, the panel switches to "respin" and shows the full group
            // count, without the animation and countdown that SetFreeSpins uses.
            _gameStateMachine.BeginFreeSpinsPopup.Exited += () =>
            {
                var rsGroup = CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name == "freeRespin");
                if (rsGroup != null)
                {
                    RespinNode.StateMachine.SendEvent(new ParamEvent<String>("respin"));
                    RespinTextNode.Text = rsGroup.Count.ToString();
                }
            };
            // Recovery runs its existing enter action first and only then restores the panel from
            // the recovered response.
            _gameStateMachine.FreeSpinsRecovery.EnterAction =
                new SequenceAction(_gameStateMachine.FreeSpinsRecovery.EnterAction, 
                                            new LazyAction(ShowRespinPanel));
            // The panel returns to "default" on a group switch or while the active group is
            // "freeRespin"; the second check reads the response through the state machine rather
            // than the base property.
            _gameStateMachine.EndFreeSpinsPopup.Exited += () =>
            {
                if (CurrentResponse.FreeSpinsInfo.Event == "groupSwitched" || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
                    RespinNode.StateMachine.SendEvent(new ParamEvent<String>("default"));
            };
        }

        /// <summary>
        /// Outside free spins, or with no "freeRespin" group, a zero-length action is returned so
        /// the surrounding sequence still has something to run.
        /// </summary>
        protected virtual AbstractAction ShowRespinPanel()
        {
            if (CurrentResponse.IsFreeSpins == false)
            {
                return new EmptyIntervalAction(0);
            }
            var steps = new List<AbstractAction>();
            var rsGroup = CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name == "freeRespin");
            if (rsGroup != null)
            {
                steps.Add(new FuncIntervalAction(() => RespinNode.StateMachine.SendEvent(new ParamEvent<String>("respin")), true));
                steps.Add(new FuncIntervalAction(() => RespinTextNode.Text = rsGroup.Count.ToString(), true));
            }
            else
            {
                steps.Add(new EmptyIntervalAction(0));
            }

            return new SequenceAction(steps);
        }

        /// <summary>
        /// A spin that adds, starts or switches into "freeRespin" animates the panel, shows Count,
        /// holds for EmptyIntervalAction(1000), then shows Count - 1; other free spins show Count -
        /// 1 at once. With Count 3 the first case shows 3, then 2.
        /// </summary>
        protected virtual AbstractAction SetFreeSpins()
        {
            if (CurrentResponse.IsFreeSpins == false)
            {
                return new EmptyIntervalAction(0);
            }
            var steps = new List<AbstractAction>();
            var rsGroup = CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name == "freeRespin");
            
            if (rsGroup != null)
            {
                if (CurrentResponse.FreeSpinsInfo.Event == "added" ||
                    CurrentResponse.FreeSpinsInfo.Event == "started" ||
                    (CurrentResponse.FreeSpinsInfo.Event == "groupSwitched" &&
                     CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
                )
                {
                    steps.Add(new FuncIntervalAction(
                        () => RespinNode.StateMachine.SendEvent(new ParamEvent<String>("anim")), true));
                    steps.Add(new FuncIntervalAction(() => RespinTextNode.Text = rsGroup.Count.ToString(), true));
                    steps.Add(new EmptyIntervalAction(1000));
                    steps.Add(new FuncIntervalAction(() => RespinTextNode.Text = (rsGroup.Count - 1).ToString(), true));
                }
                else
                {
                    steps.Add(new FuncIntervalAction(() => RespinTextNode.Text = (rsGroup.Count - 1).ToString(), true));
                }
            }
            else
            {
                steps.Add(new EmptyIntervalAction(0));
            }

            return new SequenceAction(steps);
        }
    }
}
