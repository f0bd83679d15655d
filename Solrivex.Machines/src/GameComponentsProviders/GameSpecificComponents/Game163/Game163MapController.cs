/*
 * Drives the quest map UI for four quest slots, each with a remaining-count text, a star-size
 * state, a progress state and a map node. UpdateQuests returns actions that refresh all four slots
 * in parallel and play a completion state where a count is zero. RestoreQuests sets the same text
 * and states at once, plus each map's step state, with no animation. CompleetQuest shows all maps,
 * advances one, waits and hides them.
 */
using Solrivex.Common.Util;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game163
{
    public class Game163MapController
    {
        private readonly IReelSoundModel _reelsSoundModel;
        private readonly MultiSceneReelsEngineV2 _reelEngine;
        private Node _gameNode;
        private Node _maps_stm;
        private ButtonNode _maps_btn;
        private ButtonNode _close_map;

        /// <summary>
        /// The displayed count is this value minus the collected count. For example, CollectCount 3
        /// shows "7".
        /// </summary>
        private readonly int _collectCount = 10;

        public Game163MapController(ServiceContainer container)
        {
            _gameNode = container.GetService<ISlotGame>().GameNode;
            _maps_stm = _gameNode.FindById("maps_stm");
            _maps_btn = _gameNode.FindById<ButtonNode>("maps_btn");
            _close_map = _gameNode.FindById<ButtonNode>("close_map");
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _reelEngine = (MultiSceneReelsEngineV2)container.GetService<ISlotGameEngineProvider>().GameEngine;
        }


        #region Maps
        public void CloseMap()
        {
            _maps_stm.StateMachine.SwitchToState("hide_maps");
        }

        /// <summary>
        /// Both the open and close buttons get the same state, "up" or "dis", so they are enabled
        /// and disabled together.
        /// </summary>
        public void EnableMapButton(bool enable)
        {
            string stateMapButton = enable ? "up" : "dis";
            _maps_btn.StateMachine.SwitchToState(stateMapButton);
            _close_map.StateMachine.SwitchToState(stateMapButton);
        }

        /// <summary>
        /// questsData.CollectCount and PrizeType must hold at least four entries. Fewer throws
        /// IndexOutOfRangeException, either while building (CollectCount) or when the step runs.
        /// </summary>
        public AbstractAction UpdateQuests(Game163QuestsData questsData)
        {
            List<AbstractAction> actionList = new List<AbstractAction>();
            for (int i = 0; i < 4; i++)
            {
                // A per-iteration copy is needed because the lambda runs later. With i captured
                // directly, every step would see 4 and index past the arrays.
                int id = i;
                List<AbstractAction> actionListUpdate = new List<AbstractAction>();
                actionListUpdate.Add(new FuncIntervalAction(() =>
                {
                    _gameNode.FindById<BitmapTextNode>($"progress{id}").Text = 
                    (_collectCount - questsData.CollectCount[id]).ToString();
                    var starSize = _gameNode.FindById($"star_size_{id}");
                    starSize.StateMachine.SwitchToState(questsData.PrizeType[id].ToString());
                }));

                // When CollectCount is 0, the text shows "10" and this slot's sequence also plays
                // "progress_complete" and waits for that state's length. The parallel action ends
                // when the longest slot does.
                if (questsData.CollectCount[id] == 0)
                {
                    var progressStm = _gameNode.FindById($"progress_stm_{id}");
                    actionListUpdate.Add(new FuncIntervalAction(() =>
                    {
                        progressStm.StateMachine.SwitchToState("progress_complete");
                    }));
                    actionListUpdate.Add(new EmptyIntervalAction(progressStm.StateMachine.GetStateDuration("progress_complete")));
                }
                actionList.Add(new SequenceAction(actionListUpdate));
            }
            return new ParallelAction(actionList);
        }

        public void RestoreQuests(Game163QuestsData questsData)
        {
            for (int i = 0; i < 4; i++)
            {
                _gameNode.FindById<BitmapTextNode>($"progress{i}").Text =
                    (_collectCount - questsData.CollectCount[i]).ToString();
                var starSize = _gameNode.FindById($"star_size_{i}");
                starSize.StateMachine.SwitchToState(questsData.PrizeType[i].ToString());
                // The map state is chosen from the step count, so StepCount 2 selects "point_2".
                _maps_stm.FindById($"map{i}").StateMachine.SwitchToState(string.Format("point_{0}", questsData.StepCount[i]));
            }
        }

        public AbstractAction CompleetQuest(int id)
        {
            List<AbstractAction> actionList = new List<AbstractAction>();
            actionList.Add(new FuncIntervalAction(() =>
            {
                _maps_stm.StateMachine.SwitchToState("all_maps");
            }));
            // The wait uses the "all_maps" state's length, so the selected map advances only after
            // all maps are shown.
            actionList.Add(new EmptyIntervalAction(_maps_stm.StateMachine.GetStateDuration("all_maps")));
            actionList.Add(new FuncIntervalAction(() =>
            {
                _maps_stm.FindById($"map{id}").StateMachine.SwitchToState("next");
            }));
            // A fixed wait before hiding, not tied to the length of the "next" state.
            actionList.Add(new EmptyIntervalAction(3000));
            actionList.Add(new FuncIntervalAction(() =>
            {
                _maps_stm.StateMachine.SwitchToState("hide_maps");
            }));
            return new SequenceAction(actionList);
        }
        #endregion
    }
}
