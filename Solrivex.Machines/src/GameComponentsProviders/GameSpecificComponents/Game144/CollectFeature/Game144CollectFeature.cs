/*
 * Builds action trees that fly crystal counts and multipliers from reel icon positions to scene
 * holders, using the fly helpers inherited from FlyActionHelper, and tracks collect actions that
 * run on their own. The batch methods build one flight per group or position and wrap them in a
 * ParallelAction so all icons animate together, alongside a restart of the "collect" sound. The
 * crystal target node is looked up once at construction, so it must already be in the game node
 * then. Background collects are listed in _collectActionActivators until each one's last step
 * removes it, and IsAsyncCollectionFinished reads that list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using Tuple = System.Tuple;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144.CollectFeature
{
    /// <summary>
    /// Builds collect animations that fly crystals and multipliers from reel icons to on-screen
    /// holders, and runs listed collect animations in the background.
    /// </summary>
    public class Game144CollectFeature : FlyActionHelper, IGame144CollectFeature
    {
        private ServiceContainer _container;
        private Pulse.Scene.Node _gameNode;
        private Node _crystalAmmountHolder;
        private readonly Pulse.GameTimer _gameTimer;
        /// <summary>
        /// Activators of background collects still running; added and removed only by
        /// AddCollectForAsyncExecution and its trailing step.
        /// </summary>
        private List<ActionActivator> _collectActionActivators;
        private readonly IReelSoundModel _reelSound;
        public Game144CollectFeature(ServiceContainer container) : base(container)
        {
            _container = container;
            _gameNode = container.GetService<ISlotGame>().GameNode;
            _crystalAmmountHolder = _gameNode.FindById("crystal_amount_holder");
            _collectActionActivators = new List<ActionActivator>();
            _reelSound = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
        }
        public AbstractAction CollectMultiplierToHud(int pos, double multiplier)
        {
            // The helper returns two actions, and they run one after the other with Item1 first.
            Tuple<AbstractAction, AbstractAction> actions = CollectSceneOnIconToHud(pos, multiplier, true, true, "feature_multiplier.scene", "icon_txt", "anim", 0, null, default(Vector2D));;
            return new SequenceAction(actions.Item1, actions.Item2);
        }
        
        public AbstractAction ProcessFeatureResponseForCrystalsCollect(List<SpecialSymbolGroup> groups)
        {
            AbstractAction collectSoundAction;
            // A zero-length empty action is returned instead of null, so callers can always put
            // the result into a sequence.
            if (groups == null || groups.Count == 0)
            {
                collectSoundAction = new Pulse.Actions.Interval.EmptyIntervalAction(0);
            }
            else
            {
                // Stop is called before Play on the same instance, and the null-conditional calls
                // skip both when no "collect" instance exists.
                collectSoundAction = new Pulse.Actions.Interval.FuncIntervalAction(() =>
                {
                    _reelSound.GetSoundInstance("collect")?.Stop("");
                    _reelSound.GetSoundInstance("collect")?.Play("");
                });

                List<AbstractAction> actions = new List<AbstractAction>();

                foreach (SpecialSymbolGroup specialSymbolGroup in groups)
                {
                    // Only the group's first position is used, and missing values become 0; for
                    // example, an empty position list with a null CollectCount flies 0 crystals
                    // from position 0.
                    actions.Add(CollectCrystalsForShop(specialSymbolGroup.Positions.FirstOrDefault() ?? 0,
                        specialSymbolGroup.CollectCount ?? 0));
                }
                
                if (actions.Count == 0)
                    collectSoundAction = new Pulse.Actions.Interval.EmptyIntervalAction(0);
                else
                    collectSoundAction = new SequenceAction(collectSoundAction, new ParallelAction(actions));
            }

            return collectSoundAction;
        }

        public AbstractAction CollectMultipliersToHud(IList<int?> positions, IList<int?> multipliers)
        {
            if (positions == null || positions.Count == 0)
            {
                return new Pulse.Actions.Interval.EmptyIntervalAction(0);
            }

            List<AbstractAction> actions = new List<AbstractAction>();

            actions.Add(new Pulse.Actions.Interval.FuncIntervalAction(() =>
                {
                    _reelSound.GetSoundInstance("collect")?.Stop("");
                    _reelSound.GetSoundInstance("collect")?.Play("");
                }));

            // Multipliers are matched to positions by index, so the multipliers list must have at
            // least as many entries as positions.
            for (int i = 0; i < positions.Count; i++)
            {
                var pos = positions[i] ?? 0;
                var multiplier = multipliers[i] ?? 0;
                actions.Add(CollectMultiplierToHud(pos, multiplier));
            }

            // Here the sound step sits inside the ParallelAction with the flights, so it starts
            // together with them rather than before them.
            return new ParallelAction(actions);
        }
        
        /// <summary>
        /// Starts the action at once and keeps its activator listed until the action ends.
        /// </summary>
        public void AddCollectForAsyncExecution(AbstractAction action)
        {
            ActionActivator collectAction = new ActionActivator(_gameNode.Game);
            collectAction.Action = new SequenceAction(action, new Pulse.Actions.Interval.FuncIntervalAction(() =>
            {
                // Each finishing action removes its own entry from the list.
                _collectActionActivators.Remove(collectAction);
            }));
            // The activator is listed before Start, so the removal step always finds its entry,
            // even if the action ends during Start.
            _collectActionActivators.Add(collectAction);
            collectAction.Start();
        }

        /// <summary>
        /// True when nothing is listed or every listed activator reports not started.
        /// </summary>
        public bool IsAsyncCollectionFinished()
        {
            if (_collectActionActivators.Count == 0) return true;
            return _collectActionActivators.All(collectActionActivator => !collectActionActivator.Started);
        }
        
        public AbstractAction CollectCrystalsForShop(int pos, double countOfCrystals)
        {
            List<AbstractAction> actions = new List<AbstractAction>();
                    
            // The target position is taken from the holder node each time this method is called.
            Vector2D destination = GetDestinationMovingScenePosition(_crystalAmmountHolder);
            Tuple<AbstractAction, AbstractAction> actionTuple = 
                CollectFromIconToMachineHolder(pos,destination,countOfCrystals,false, false, "feature.scene",null,"anim",null ,true, true, true, default(Vector2D), default(Vector2D), 0, null, 100000);
            
            actions.Add(actionTuple.Item1);
            actions.Add(actionTuple.Item2);

            return new SequenceAction(actions);
        }
    }
}
