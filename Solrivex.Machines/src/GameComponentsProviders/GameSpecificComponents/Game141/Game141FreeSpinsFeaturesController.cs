/*
 * Plays an overlay animation when a free spins round starts and then rewrites the stopped symbols.
 * The constructor puts a lazily built action in front of the free spins state's existing enter
 * action, so the sequence is decided when the state is entered, using that moment's response. For
 * groups other than Free1, the sequence sends the overlay node "anim", waits for that state's
 * duration, calls ChangeIcons, and sends "default".
 */
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141
{
    class Game141FreeSpinsFeaturesController : GameComponentProvider
    {
        protected readonly MultiSceneReelsEngine _reelEngine;
        private ServiceContainer _container;
        private ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> _gameStateMachine;
        private Node _root;
        private reelengine.pcl.src.DefaultGame.GameComponentsProviders.IMultiSceneIconResourceProvider _iconResourceProvider;

        public Game141FreeSpinsFeaturesController(ServiceContainer container) : base(container)
        {
            _container = container;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _root = container.GetService<ISlotGame>().GameNode;
            _reelEngine = container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngine;
            _iconResourceProvider = _container.GetService<reelengine.pcl.src.DefaultGame.GameComponentsProviders.IIconResourceProvider>() as reelengine.pcl.src.DefaultGame.GameComponentsProviders.IMultiSceneIconResourceProvider;

            // LazyAction defers AddWildAction until entry. A null existing enter action is
            // replaced by a zero-length action, so the sequence always has a second step.
            _gameStateMachine.FreeSpins.EnterAction = new SequenceAction(
                new LazyAction(AddWildAction),
                _gameStateMachine.FreeSpins.EnterAction ?? new EmptyIntervalAction(0));
        }

        private AbstractAction AddWildAction()
        {
            // Only the "started" event animates, and a null FreeSpinsInfo gets a zero-length
            // action. A null group name also passes the Free1 test and uses freespins_overlap.
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started"
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup?.Name != "Free1")
            {
                var featureScene = _root.FindById<Node>("freespins_overlap");
                // Free2 uses its own overlay node, and every other group that reaches here uses
                // freespins_overlap.
                if (_gameStateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup?.Name == "Free2")
                    featureScene = _root.FindById<Node>("freespins_overlap_2");
                return new SequenceAction(
                    new FuncIntervalAction(() =>
                    {
                        featureScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                    }),
                    new EmptyIntervalAction((featureScene.StateMachine.FindStateById("anim").EnterAction as AbstractIntervalAction).Duration),
                    new FuncIntervalAction(() =>
                    {
                        ChangeIcons();
                        featureScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                    })
                );
            }
            return new EmptyIntervalAction(0);
        }

        private void ChangeIcons()
        {
            var count = _reelEngine.ReelConfig.ReelCount * _reelEngine.ReelConfig.LineCount;
            for (int i = 0; i < count; i++)
            {
                var reelpos = (int)(i % _reelEngine.ReelConfig.ReelCount);
                var linepos = (int)(i / _reelEngine.ReelConfig.ReelCount);

                // Free2 and Free0 each replace the first stopped entity of every visible cell with
                // their own id and drop its IconValueDescription. Any other group leaves visible
                // cells unchanged.
                if (_gameStateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup?.Name == "Free2")
                {
                    Entity entity = (_reelEngine.GetStopedEntities(reelpos, linepos))
                        .FirstOrDefault();
                    Game141HelperComponent.ReplaceEntityId(_reelEngine, _iconResourceProvider, entity, 32);
                    if (entity.HasComponent<Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues.IconValueDescription>(_reelEngine.EntityEngine.GetComponentIndex("IconValueDescription")))
                    {
                        entity.RemoveComponent("IconValueDescription");
                    }
                }

                if (_gameStateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup?.Name == "Free0")
                {
                    Entity entity = (_reelEngine.GetStopedEntities(reelpos, linepos))
                        .FirstOrDefault();
                    Game141HelperComponent.ReplaceEntityId(_reelEngine, _iconResourceProvider, entity, 30);
                    if (entity.HasComponent<Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues.IconValueDescription>(_reelEngine.EntityEngine.GetComponentIndex("IconValueDescription")))
                    {
                        entity.RemoveComponent("IconValueDescription");
                    }
                }
            }
            // Rows above the visible area are addressed with negative line indices, from -1 down
            // to -AdditionalUpLines, on each reel of InternalConfig.
            for (int reel = 0; reel < _reelEngine.InternalConfig.ReelCount; reel++)
            {
                for (int ip = 1; ip <= _reelEngine.InternalConfig.AdditionalUpLines; ip++)
                {
                    var ents = _reelEngine.GetReelStopedEntities(reel, -ip);
                    foreach (var ent in ents)
                    {
                        int drawid = ent.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                        // Entities with a draw id in this list are replaced with id 8 whatever the
                        // group, and all others are left as they are.
                        switch (drawid)
                        {
                            case 300:
                            case 400:
                            case 500:
                            case 2300:
                            case 2400:
                            case 2500:
                            case 2301:
                            case 2401:
                            case 2501:
                                Game141HelperComponent.ReplaceEntityId(_reelEngine, _iconResourceProvider, ent, 8);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
        }
    }
}
