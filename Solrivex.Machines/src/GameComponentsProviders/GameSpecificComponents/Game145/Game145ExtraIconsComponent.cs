/*
 * Shows extra icons over the reels when the current spin response carries an "ExtraPicsGroup"
 * special symbol group, and clears them again later. The constructor reads its services from the
 * container and hooks two engine events: a reel direction change strips "TopLayerIcon" from that
 * reel's extra icons, and leaving the Accelerate state removes every "ExtraIcon" entity. It also
 * registers a cache-update system for entities with the "ExtraIcon" component. AddExtraIcons
 * builds a hidden entity per group position and returns a sequence that reveals each one,
 * refreshes the entity cache, waits out its "show" animation and then stops it.
 */
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Scene;
using System;
using System.Linq;
using Pulse;
using Solrivex.Machines.Slots.Common;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;
using Solrivex.Machines.Slots.ReelsEngine;
using reelengine.pcl.src.Actions;
using reelengine.pcl.EntitySystems;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game145
{
    public class Game145ExtraIconsComponent
    {
        protected readonly MultiSceneReelsEngineV2 _reelEngine;

        private ServiceContainer _container;
        private GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly Node _gameNode;
        protected SlotSession _slotSession;
        private IGameResourcesProvider _gameResourceProvider;
        private int _animations = 0;
        private IMultiSceneIconResourceProvider _iconResourceProvider;

        /// <summary>
        /// Resolved from the container on first read and then reused.
        /// </summary>
        protected ITotalWinController TotalWinController
        {
            get
            {
                if (_totalWinController == null)
                {
                    _totalWinController = _container.GetService<ITotalWinControllerProvider>().Controller;
                }

                return _totalWinController;
            }
        }

        protected ITotalWinController _totalWinController;

        public Game145ExtraIconsComponent(ServiceContainer container)
        {
            _container = container;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _gameNode = container.GetService<ISlotGame>().GameNode;
            _reelEngine = (container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngineV2);
            _gameResourceProvider = container.GetService<IGameResourcesProvider>() as GameResourcesProvider;
            _slotSession = container.GetService<SlotSession>();
            _iconResourceProvider = _container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;

            // Only extra icons whose "ReelIndex" equals the changed reel are touched; icons on
            // other reels keep the top-layer flag set in AddExtraIcons.
            _reelEngine.ReelDirectionChanged += (reel) =>
            {
                var extraIconFilter = _reelEngine.EntityEngine.GetFilterByName("ExtraIcon");
                var reelExtraIcons =
                    _reelEngine.EntityEngine.GetEntities(extraIconFilter).Array.ToList()
                        .Where(e => e.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("ReelIndex")) == reel);

                foreach (var icon in reelExtraIcons)
                {
                    icon.RemoveComponent("TopLayerIcon");
                }
            };

            // Clears the extra icons from the previous spin once acceleration ends, so a new spin
            // does not start with old icons on screen.
            _gameStateMachine.Accelerate.Exited += () => MultiSceneReelEngineExtension.RemoveEntitiesByFilter(_reelEngine, _iconResourceProvider, "ExtraIcon");

            // Covers entities carrying the "ExtraIcon" component, so they are part of the entity
            // cache as well as the reel symbols.
            var updateCache = new UpdateEntityCacheSystem(
                _reelEngine.EntityEngine,
                _reelEngine.EntityCacheHolder,
                new[] { _reelEngine.EntityEngine.GetComponentIndex("ExtraIcon") },
                UpdateEntityCacheMode.Replace,
                UpdateEntityCacheMode.Replace
                )
            { UpdateOrder = 502 };

            updateCache.Register(); ;
        }

        public AbstractAction AddExtraIcons()
        {
            var response = _gameStateMachine.CurrentResponse;
            // A missing group list or no matching group gives a zero-length action, so callers can
            // always put the result into a sequence.
            if (response.SpecialSymbolGroups == null || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "ExtraPicsGroup"))
            {
                return new EmptyIntervalAction(0);
            }
            // Only the first "ExtraPicsGroup" is used; any further ones are ignored.
            var specialSymbol = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "ExtraPicsGroup");

            var actions = new System.Collections.Generic.List<AbstractAction>();
            foreach (var position in specialSymbol.Positions)
            {
                // Each position value is a single index that the engine splits into a reel and a
                // line.
                int reel = _reelEngine.GetReelByPosition(position.Value);
                int line = _reelEngine.GetLineByPosition(position.Value);

                var icon = MultiSceneReelEngineExtension.CreateEntity(_reelEngine, reel, line, specialSymbol.SymbolId.Value, _iconResourceProvider, new string[] { "ExtraIcon" });

                var stopedIcon = _reelEngine.GetReelStopedEntities(reel, line, true).FirstOrDefault();

                var reelOffset = _reelEngine.InternalConfig.ReelsOffset[reel];
                // X is that reel's symbol width times the reel index plus the reel's X offset, and
                // Y works the same way with height and line; for example, width 200, reel 2 and
                // offset 10 give X = 410.
                icon.AddComponent("Position", new Vector2D(_reelEngine.ReelConfig.SymbolSizeByReel[reel].X * reel + reelOffset.X, _reelEngine.ReelConfig.SymbolSizeByReel[reel].Y * line + reelOffset.Y));

                // The entity starts hidden and is registered only when the sequence reaches it, so
                // nothing appears before its turn.
                icon.AddComponent("Visible", false);

                actions.Add(new FuncIntervalAction(() =>
                {
                    icon.Register();
                    _reelEngine.StartAnimation(icon, "show");
                    icon.AddComponent("Visible", true);
                    icon.AddComponent("TopLayerIcon", true);
                }, true));

                actions.Add(new UpdateEntityCacheAction(
                    _container,
                    icon,
                    UpdateEntityCacheMode.Replace,
                    UpdateEntityCacheMode.Replace));

                // The pause equals the "show" animation length, which is read when the sequence is
                // built.
                actions.Add(new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(icon, "show")));

                actions.Add(new FuncIntervalAction(() => _reelEngine.StopAnimation(icon, "show"), true));
            }

            // Icons are revealed one after another, each finishing its animation before the next
            // starts.
            return new SequenceAction(actions);
        }
    }
}
