/*
 * Drives the quest progress panel: a progress bar, the character shown on it and the prize marker
 * for the current map step. Each public method builds a deferred action; config reads, node
 * lookups and scene loading happen when the action is built, while node changes happen when it
 * runs. SetStepPrize records the prize node that WinCurrentPrize later animates, so it must run
 * first, either directly or through RecoveryProgress. RecoveryProgress restores the bar and
 * character instantly, while UpdateProgress animates the bar toward the new fraction.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.Quest;
using Solrivex.Machines.Slots.ReelsEngine.Actions.NodeActions;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Events;
using Pulse.Scene;
using reelengine.pcl;
using ReelEngine.DefaultGame.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game153.Progress
{
    public class Game153ProgressComponent : IGame153ProgressComponent
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(Game153ProgressComponent));
        private readonly IHierarchicContentManager _collectionContentManager;
        private readonly ServiceContainer _container;
        private readonly IFlyActionHelper _flyActionHelper;
        private readonly ProgressBarNode _progressBar;
        private readonly Node _progressBarCharacter;
        private readonly IHierarchicContentManager _progressCharManager;
        private readonly ISlotContentManagerProvider _slotContentManagerProvider;
        private readonly Node _panelView;
        private readonly Game153Config _slotFeatureConfig;
        private readonly Node _nextPrizeSteps;
        /// <summary>
        /// Set by SetStepPrize and read by WinCurrentPrize; stays null until SetStepPrize has run,
        /// or when no node carries the chosen step id.
        /// </summary>
        private Node _currentWinPrizeNode;

        public Game153ProgressComponent(ServiceContainer container, IHierarchicContentManager progressCharManager)
        {
            _container = container;
            _progressCharManager = progressCharManager;
            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            _flyActionHelper = container.GetService<IFlyActionHelper>();
            _slotFeatureConfig = container.GetService<Game153Config>();
            
            var scene = container.GetService<ISlotGame>().GameNode;
            _progressBar = scene.FindById<ProgressBarNode>("ProgressBarNode");
            _progressBarCharacter = scene.FindById("Progress_chatacter");
            _panelView = scene.FindById("free_big_states");
            _nextPrizeSteps = scene.FindById("location_states");
        }

        public AbstractAction SwitchToFreeSpinsPanel(string freeSpinsName)
        {
            // Only free-spin names listed in the reel-freeze config have their own panel state;
            // any other name falls back to the "default" state.
            if (_slotFeatureConfig.FreeSpinsWithReelFreeze.Contains(freeSpinsName))
            {
                return new ChangeStateAndWaitDurationAction(_panelView, freeSpinsName, null);
            }

            return new ChangeStateAndWaitDurationAction(_panelView, "default", null);
        }

        public AbstractAction SetStepPrize(int currentStep)
        {
            // Step numbers are looked up as string keys; a step with no entry, e.g. 7 with no key
            // "7", uses the generic "small_step" state.
            var step = _slotFeatureConfig.BigMapSteps.ContainsKey(currentStep.ToString())
                ? _slotFeatureConfig.BigMapSteps[currentStep.ToString()]
                : "small_step";

            _currentWinPrizeNode = _nextPrizeSteps.FindById(step);

            // Resetting to "default" before entering the step state makes the step animation
            // replay even when the new step matches the current one.
            return new SequenceAction(new AbstractAction[]
            {
                new ChangeStateAction(_nextPrizeSteps, "default"),
                new ChangeStateAndWaitDurationAction(_nextPrizeSteps, step, null)
            });
        }
        
        public AbstractAction RecoveryProgress(QuestInfoGroup currentQuestInfo)
        {
            var actions = new List<AbstractAction>();

            var questInfoGroup = currentQuestInfo;
            // The character scene is loaded and initialized now, when the action is built, not
            // when it runs.
            var scene = GetCharScene();
            var currentProgress = CalculateCurrentStep(questInfoGroup.ItemsToAlreadyCollected, questInfoGroup.ItemsToCollect);
            actions.Add(SetStepPrize(questInfoGroup.StepNumber));

            // Runs alongside the prize reset: swaps in the freshly loaded character and sets the
            // bar directly, with no tween.
            actions.Add(new FuncIntervalAction(() =>
            {
                _progressBarCharacter.RemoveAllChildren();
                _progressBarCharacter.AddChild(scene);
                _progressBar.Numeric.Value = currentProgress;
            }));
            
            return new ParallelAction(actions); 
        }

        public AbstractAction WinCurrentPrize()
        {
            if (_currentWinPrizeNode == null)
            {
                Log.Error("Not able to find current prize node. Skip win animation");
                return new EmptyIntervalAction(0);
            }

            return new ChangeStateAndWaitDurationAction(_currentWinPrizeNode, "win", "win_off");
        }

        public AbstractAction UpdateProgress(QuestInfoGroup currentQuestInfo, bool isQuestCompleted)   
        {
            var actions = new List<AbstractAction>();
            var questInfoGroup = currentQuestInfo;
            var perk = _progressBarCharacter.FindById("character");

            var animState = "character_anim";

            if (isQuestCompleted)
                animState = "character_finish";
            
            // The tween length comes from the chosen state's enter action, so it matches the
            // character animation; it falls back to 100 when the state or an interval enter action
            // is missing.
            var duration = (perk.StateMachine?.FindStateById(animState)?.EnterAction as AbstractIntervalAction)?.Duration ?? 100;
            var currentStep = CalculateCurrentStep(questInfoGroup.ItemsToAlreadyCollected, questInfoGroup.ItemsToCollect);

            // When collected equals the target, the fraction computed above is 0 for a nonzero
            // count, so the character is put in its static state and the bar is set directly.
            if (currentQuestInfo.ItemsToAlreadyCollected == currentQuestInfo.ItemsToCollect)
            {
                animState = "character_static";
                return new FuncIntervalAction(() =>
                {
                    perk.StateMachine.SendEvent(new ParamEvent<string>(animState));
                    _progressBar.Numeric.Value = currentStep;
                });
            }

            // The bar tweens from the value it holds when this action is built, not when it runs,
            // and the last step snaps it to the exact target.
            actions.Add(new SequenceAction(new FuncIntervalAction(() =>
                {
                    perk.StateMachine.SendEvent(new ParamEvent<string>(animState));
                }),
                new InterpolateIntervalAction<float>().WithParameters(duration, _progressBar.Numeric.Value,
                    currentStep, MathHelper.LinearInterpolation, d => { _progressBar.Numeric.Value = d; }),
                new FuncIntervalAction(() => _progressBar.Numeric.Value = currentStep)));
            
            return new SequenceAction(actions);
        }

        /// <summary>
        /// Returns (first - second) / first as a float, e.g. 10 and 4 give 0.6. Because the
        /// division is done in float, a first argument of 0 yields infinity or NaN instead of
        /// throwing.
        /// </summary>
        private float CalculateCurrentStep(int currentStep, int itemsToCollect)
        {
            var currentCurrentStep = (float) (currentStep - itemsToCollect) / currentStep;

            Log.Info("New collect progress: " + currentCurrentStep);
            return currentCurrentStep;
        }

        private Node GetCharScene()
        {
            var perkNode =
                _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_progressCharManager, "perk.scene");
            perkNode.Initialize();
            // A very high draw order keeps the character above the rest of the panel.
            perkNode.DrawOrder = 10000000;
            perkNode.Visible = true;

            return perkNode;
        }
    }
}
