/*
 * Drives the base-game quest display: 50 star nodes and 13 stripe nodes, looked up by id once at
 * construction. RecoveryProgress rebuilds the display from quest info and sets the star counter.
 * CollectBaseGameProgressAsync flies a star from each collected reel position to the next star
 * slot and queues those animations. UpdateProgress and ResetProgress play or clear stripe states.
 * Most methods return actions for the caller to run, while the collect method queues its own.
 * _currentCollectedStars is shared between recovery and collection, so recovery must run before
 * collections for the counter to match the stars on screen.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DelayedActions;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.Quest;
using Solrivex.Machines.Slots.ReelsEngine.Actions.NodeActions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game156.BaseGameComponents
{
    public class Game156BaseGameComponents : FlyActionHelper, IGame156BaseGameComponents
    {
        private readonly ServiceContainer _container;
        private readonly MultiSceneReelsEngine _reelsEngine;
        protected readonly IReelSoundModel _reelsSoundModel;
        private Node _gameNode;
        private readonly Dictionary<int, Node> _collectHolders;
        private readonly Dictionary<int, Node> _stripeHolders;

        private readonly IDelayedActionHolder _delayedActionHolder;
        /// <summary>
        /// Index of the most recently lit star. RecoveryProgress sets it and each collection
        /// advances it before use, so starting from 0 without recovery, the first collection
        /// targets star 1.
        /// </summary>
        private int _currentCollectedStars;
        private readonly ActionActivator _clearStarsActivator;

        public Game156BaseGameComponents(ServiceContainer container) : base(container)
        {
            _delayedActionHolder = container.GetService<IDelayedActionHolder>();
            _gameNode = container.GetService<reelengine.pcl.ISlotGame>().GameNode;
            _container = container;
            _collectHolders = new Dictionary<int, Node>();
            _stripeHolders = new Dictionary<int, Node>();
            _clearStarsActivator = new ActionActivator(_gameNode.Game);
            _reelsEngine = (MultiSceneReelsEngine)(container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine as ReelEngine.GameComponents.ReelsEngine);
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;

            InitCollectHolders();

        }

        /// <summary>
        /// Keys 0 to 49 map to nodes "star_0" to "star_49", and keys 0 to 12 map to "stripe_0" to
        /// "stripe_12".
        /// </summary>
        private void InitCollectHolders()
        {
            for (int i = 0; i < 50; i++)
            {
                _collectHolders.Add(i, _gameNode.FindById("star_" + i));
            }
             for (int i = 0; i < 13; i++)
            {
                _stripeHolders.Add(i, _gameNode.FindById("stripe_" + i));
            }
        }

        /// <summary>
        /// Resets every star, and the stripes from StepNumber onward, to "default". Then it marks
        /// the first ItemsToAlreadyCollected stars and the first StepNumber stripes as finished.
        /// With 7 collected and step 3, stars 0 to 6 get "star_finish", stripes 0 to 2 get
        /// "finish", and stripes 3 to 12 go to "default".
        /// </summary>
        public AbstractAction RecoveryProgress(QuestInfoGroup currentQuestInfo)
        {
            if (currentQuestInfo == null) return new EmptyIntervalAction(0);
            List<AbstractAction> actions = new List<AbstractAction>();
            int stars = currentQuestInfo.ItemsToAlreadyCollected;
            int stripes = currentQuestInfo.StepNumber;
            for (int i = 0; i < 50; i++)
            {
                actions.Add(new ChangeStateAction(_collectHolders[i], "default"));
            }
            
            for (int i = currentQuestInfo.StepNumber; i < 13; i++)
            {
                actions.Add(new ChangeStateAction(_stripeHolders[i], "default"));
            }

            for (int i = 0; i < stars; i++)
            {
                actions.Add(new ChangeStateAction(_collectHolders[i], "star_finish"));
            }
            for (int i = 0; i < stripes; i++)
            {
                actions.Add(new ChangeStateAction(_stripeHolders[i], "finish"));
            }
            // The counter is set only when this action runs. With 7 collected it becomes 6, so the
            // next collection targets star 7.
            actions.Add(new FuncIntervalAction(() => { _currentCollectedStars = currentQuestInfo.ItemsToAlreadyCollected -1; }));

            return new ParallelAction(actions);
        }

        public AbstractAction UpdateProgress(QuestInfoGroup currentStep, bool finished)
        {
            var result= new List<AbstractAction>();
            if (finished)
            {
                // A StepNumber of 0 on finish counts as all 13 stripes. All counted stripes switch
                // to "anim" when the first action runs, then the last one is waited through "anim"
                // and left in "finish".
                int collectedSteps = currentStep.StepNumber == 0 ? 13 : currentStep.StepNumber;
                result.Add(new FuncIntervalAction(() =>
                {
                    for (int i = 0; i < collectedSteps; i++)
                    {
                        _gameNode.FindById(string.Format("stripe_{0}",i)).StateMachine.SwitchToState("anim");
                    }
                }));
                Node stripeNode = _stripeHolders[collectedSteps - 1];
                result.Add(new ChangeStateAndWaitDurationAction(stripeNode, "anim"));
                result.Add(new ChangeStateAction(stripeNode, "finish"));
            }

            // When not finished, nothing is played and a zero-length action is returned.
            if (!result.Any())
            {
                return new EmptyIntervalAction(0);
            }

            return new SequenceAction(result);
        }


        /// <summary>
        /// Returns a zero-length action, so callers can sequence it without any visible effect.
        /// </summary>
        public AbstractAction PlayWinQuestAnimation()
        {
            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Only stripes are reset; stars and the star counter are left as they are.
        /// </summary>
        public AbstractAction ResetProgress()
        {
            List<AbstractAction> actions = new List<AbstractAction>();
            foreach (var collectHolder in _stripeHolders)
            {
                actions.Add(new ChangeStateAction(collectHolder.Value, "default"));
            }
            return new ParallelAction(actions);
        }

        /// <summary>
        /// Staggers the star resets by 10 times each star's order: the first waits 10, the fiftieth
        /// waits 500.
        /// </summary>
        private AbstractAction ResetSelectedStars()
        {
            List<AbstractAction> actions = new List<AbstractAction>();
			var counter = 0;
            foreach (var collectHolder in _collectHolders)
            {
                counter++;
                var seq = new List<AbstractAction>();
                seq.Add(new EmptyIntervalAction(10 * counter));
                seq.Add(new ChangeStateAction(collectHolder.Value, "default"));
                actions.Add(new SequenceAction(seq));
            }
            return new ParallelAction(actions);
        }
     
        /// <summary>
        /// Collecting in machine screen
        /// </summary>
        public void CollectBaseGameProgressAsync(IEnumerable<QuestCollection> collections)
        {
            var list = collections == null ? null : collections.ToList();
            if (list == null || list.Any()  == false) return;
            var actions = new List<AbstractAction>();
            foreach (var questCollection in list)
            {
                List<AbstractAction> acts = new List<AbstractAction>();
				
                // The counter stops at 49, so once all 50 stars are lit, further collections keep
                // flying to the last star.
                if (!(_currentCollectedStars + 1 < 50))
                {
                }
                else
                {
                    _currentCollectedStars++;
                }
                // The target star is fixed now, when the sequence is built, not when it later
                // plays.
                var curr = _currentCollectedStars;
                // Takes the first collection with the same Position, so its Position always equals
                // questCollection's.
                var item = list.First(arg => arg.Position == questCollection.Position);
                var stars = _collectHolders[curr];
                var colLength = item.Position;
                var dest_pos = GetDestinationMovingScenePosition(stars);
                // Builds a flight from the collected reel position to the star's scene position
                // using "feature_stars.scene". The two returned actions are played one after the
                // other below.
                var flyAction = CollectFromIconToMachineHolder(colLength,
                    dest_pos,
                    0,
                    false,
                    false,
                    "feature_stars.scene",
                    "icon_txt",
                    "anim",
                    null,
                    true,
                    true,
                    true);
                // The sound is stopped before it plays, so each flight restarts it even if an
                // earlier one is still playing.
                acts.Add(new FuncIntervalAction(() =>
                {
                    _reelsSoundModel.GetSoundInstance("collect_star").Stop("");
                    _reelsSoundModel.GetSoundInstance("collect_star").Play("");
                }));
                acts.Add(flyAction.Item1);
                acts.Add(flyAction.Item2);
                acts.Add(new FuncIntervalAction(() =>
                {
                    _reelsSoundModel.GetSoundInstance("collect_star").Stop("");
                }));
                acts.Add(new ChangeStateAndWaitDurationAction(stars, "star_anim"));
                actions.Add(new SequenceAction(acts));
            }


            // Every collection's sequence runs in parallel, and the whole group is handed to the
            // delayed-action holder for lazy execution rather than returned.
            _delayedActionHolder.AppendActionToLazyExecute(new ParallelAction(actions), true);
        }
    }
}
