/*
 * Drives a quest progress bar and a prize-state node found in the game scene. The constructor
 * looks up "progress_bar" and "collect_items" once. Every public method returns an action for the
 * caller to run rather than changing the scene directly. SetStepPrize maps a step number to a
 * state name, RecoveryProgress restores both bar and prize state at once, UpdateProgress animates
 * the bar toward the new ratio, and WinCurrentPrize plays the prize node's "anim" state.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.Quest;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using Solrivex.Machines.Slots.ReelsEngine.Actions.NodeActions;
using Solrivex.Machines.Slots.ReelsEngine;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game166.Progress
{
    public class Game166ProgressComponent : IGame166ProgressComponent
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<Game166ProgressComponent>();

        private readonly Pulse.Content.IHierarchicContentManager _collectionContentManager;
        private readonly ServiceContainer _container;
        private readonly ProgressBarNode _progressBar;
        private readonly Node _root;
        private Node _currentWinPrizeNode;
        
        public Game166ProgressComponent(ServiceContainer container)
        {
            _container = container;
            _root = container.GetService<reelengine.pcl.ISlotGame>().GameNode;

            _progressBar = _root.FindById<ProgressBarNode>("progress_bar");

            // Stays null if the scene has no "collect_items" node; WinCurrentPrize checks for that
            // case.
            _currentWinPrizeNode = _root.FindById("collect_items");
        }

        public AbstractAction SwitchToFreeSpinsPanel(string freeSpinsName)
        {
            // Returns a zero-duration empty action, so nothing in the scene changes.
            return new EmptyIntervalAction(0);
        }

        public AbstractAction SetStepPrize(int currentStep)
        {
            // The "item_tipe" child is looked up again on every call, under the cached prize node.
            var _supportSymbol = _currentWinPrizeNode.FindById("item_tipe");
            
            string _state = "";
            // Steps 7, 19, 28 and 37 give "0"; 1, 16, 25 and 40 give "1"; 4, 13, 31 and 43 give
            // "2". Steps 11, 23, 35 and 49 get combined names. Every other step falls through to
            // "wheel", so step 2 gives "wheel" and step 23 gives "02".
            if (currentStep == 7 || currentStep == 19 || currentStep == 28 || currentStep == 37)
                _state = "0";
            else if (currentStep == 1 || currentStep == 16 || currentStep == 25 || currentStep == 40)
                _state = "1";
            else if (currentStep == 4 || currentStep == 13 || currentStep == 31 || currentStep == 43)
                _state = "2";
            else if (currentStep == 11)
                _state = "01";
            else if (currentStep == 23)
                _state = "02";
            else if (currentStep == 35)
                _state = "12";
            else if (currentStep == 49)
                _state = "012";
            else
                _state = "wheel";

            return new SequenceAction(new ChangeStateAction(_supportSymbol, _state));
        }

        public AbstractAction RecoveryProgress(QuestInfoGroup currentQuestInfo)
        {

            var sequence = new List<AbstractAction>();

            var current = currentQuestInfo;

            // The bar ratio is computed once, when the action is built, not when it runs.
            var currentProgress = CalculateCurrentStep(current.ItemsToAlreadyCollected, current.ItemsToCollect);

            sequence.Add(SetStepPrize(current.StepNumber));

            // Runs in parallel with the prize state change and sets the bar directly, with no
            // animation.
            sequence.Add(new FuncIntervalAction(() =>
            {
                _progressBar.Numeric.Value = currentProgress;
            }));

            return new ParallelAction(sequence); 
        }

        public AbstractAction WinCurrentPrize()
        {
            // Without the prize node, the method logs an error and returns an empty action, so
            // callers can still sequence the result.
            if (_currentWinPrizeNode == null)
            {
                Log.Error("Not able to find current prize node. Skip win animation");
                return new EmptyIntervalAction();
            }
            return new ChangeStateAndWaitDurationAction(_currentWinPrizeNode, "anim");            
        }

        public AbstractAction UpdateProgress(QuestInfoGroup currentQuestInfo, bool isQuestCompleted)
        {
            var sequence = new List<AbstractAction>();

            var current = currentQuestInfo;

            var currentStep = CalculateCurrentStep(current.ItemsToAlreadyCollected, current.ItemsToCollect);

            // When the two counts are equal, the ratio is 0 (for example 5 and 5 give 0/5). The
            // bar is then set directly, with no interpolation.
            if (currentQuestInfo.ItemsToAlreadyCollected == currentQuestInfo.ItemsToCollect)
            {
                return new FuncIntervalAction(() =>
                {
                    _progressBar.Numeric.Value = currentStep;
                });
            }

            // The interpolation starts from the bar value read now, while the action is being
            // built. Another change to the bar before this action runs is therefore overwritten
            // from that stale start. The final FuncIntervalAction pins the exact target after the
            // 200-step interpolation.
            sequence.Add(new SequenceAction(new List<AbstractAction>
            {
                new InterpolateIntervalAction<float>()
                    .WithParameters(200, _progressBar.Numeric.Value, currentStep,
                        MathHelper.LinearInterpolation, d => { _progressBar.Numeric.Value = d; }),

                new FuncIntervalAction(() =>
                {
                    _progressBar.Numeric.Value = currentStep;
                })
            }));

            return new SequenceAction(sequence);
        }
        
        private float CalculateCurrentStep(int currentStep, int itemsToCollect)
        {
            // The cast makes this a float division: 10 already collected and 4 to collect give (10
            // - 4) / 10 = 0.6 rather than integer 0.
            var res = (currentStep - itemsToCollect) / (float) currentStep;

            Log.Info("New collect progress: "+res);

            return res;
        }
    }
}
