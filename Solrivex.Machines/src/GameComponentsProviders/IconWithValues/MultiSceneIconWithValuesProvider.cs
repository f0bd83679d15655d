/*
 * Keeps price descriptions for multi-scene reel icons, keyed by reel position, and registers the
 * placement and render systems that read them through this provider. The constructor resolves the
 * game node, sound model, state machine, resource providers and reels engine. It subscribes two
 * handlers to Stopping.Entered: the first clears _valueDescriptions and the second, SetIconPrice,
 * refills it from the current response's SymbolPrice groups. GetFakeValueDescription returns null
 * here and is overridden by the game-specific subclass.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues.Systems;
using Pulse;
using Pulse.Entities;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.src;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    class MultiSceneIconWithValuesProvider
    {
        protected readonly ReelsEngine ReelEngine;
        protected readonly ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ServiceContainer _serviceContainer;
        protected Node _gameNode;
        protected readonly IGameResourcesProvider _gameResourceProvider;
        protected readonly IReelSoundModel _reelSoundModel;

        Node _instructions;
        Node _bonus_types;
        Node _symbol;
        BitmapTextNode _win_count;
        BitmapTextNode _collect_count;
        protected readonly IIconsNodeProvider _iconNodeProvider;
        protected IMultiSceneIconResourceProvider _iconResourceProvider;
        /// <summary>
        /// Resolved lazily on first read. The as cast leaves the field null if the icon resource
        /// service lacks the multi-scene interface, and a null field is looked up again on the next
        /// read.
        /// </summary>
        protected IMultiSceneIconResourceProvider IconResourceProvider
        {
            get
            {
                if (_iconResourceProvider == null)
                {
                    _iconResourceProvider = _serviceContainer.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
                }
                return _iconResourceProvider;
            }
        }
        protected readonly Dictionary<int, MultiSceneIconValueDescription> _valueDescriptions = new Dictionary<int, MultiSceneIconValueDescription>();

        public MultiSceneIconWithValuesProvider(ServiceContainer container)
        {
            _serviceContainer = container;
            _gameNode = container.GetService<ISlotGame>().GameNode;
            var game = container.GetService<ISlotGame>().GameNode;

            _reelSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;

            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _gameResourceProvider = container.GetService<IGameResourcesProvider>();
            // A direct cast, so an engine of another type throws here instead of leaving the field
            // null.
            ReelEngine = (ReelsEngine)container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
            _iconNodeProvider = container.GetService<IIconsNodeProvider>();
            // The clear handler is added first so it runs before SetIconPrice refills the
            // dictionary; SetIconPrice binds virtually, so a subclass override is the one that
            // runs.
            _gameStateMachine.Stopping.Entered += () => { _valueDescriptions.Clear(); };
            _gameStateMachine.Stopping.Entered += SetIconPrice;

            // Called from the constructor, so an override runs before the derived constructor body
            // has set its own fields.
            CreateSystems();
        }

        protected virtual void CreateSystems()
        {
            MultiSceneIconWithValuesPlacementSystem sys = new MultiSceneIconWithValuesPlacementSystem(ReelEngine.EntityEngine, IconResourceProvider, ReelEngine.EntityCacheHolder, this);
            sys.UpdateOrder = ReelsEngineSystemUpdateOrders.PlacmentUpdateOrder + 1;
            sys.Register();

            MultiSceneIconWithValuesRenderSystem renderSys = new MultiSceneIconWithValuesRenderSystem(ReelEngine.EntityEngine, IconResourceProvider, ReelEngine.EntityCacheHolder, this, ReelEngine.AnimatedIconsOnPlacment, ReelEngine.AnimNameOnPlacment);
            // Render runs one step before the engine render stage and receives the engine's
            // animated-icon list and the animation name used on placement.
            renderSys.UpdateOrder = ReelsEngineSystemUpdateOrders.RenderUpdateOrder - 1;
            renderSys.Register();
        }

        public MultiSceneIconValueDescription GetValueDescription(int reel, int line)
        {
            // Uses GetTruePosition, so a lookup hits only if that numbering matches the positions
            // carried by the response groups.
            var position = ReelEngine.IconAnimationHelper.GetTruePosition(reel, line);
            MultiSceneIconValueDescription valueDescription;
            _valueDescriptions.TryGetValue(position, out valueDescription);
            return valueDescription;
        }

        public virtual MultiSceneIconValueDescription GetFakeValueDescription(int reel, int line, int drawId)
        {
            return null;
        }

        protected virtual void SetIconPrice()
        {
            var response = _gameStateMachine.CurrentResponse;
            if (response.SpecialSymbolGroups == null || !response.SpecialSymbolGroups.Any(g => g.Type == "SymbolPrice"))
                return;

            var groups = response.SpecialSymbolGroups.Where(g => g.Type == "SymbolPrice");
            foreach (var group in groups)
            {
                // A group with no positions yields null from FirstOrDefault and therefore key 0;
                // when two groups share a first position, the later one replaces the earlier.
                var position = group.Positions.FirstOrDefault().GetValueOrDefault();
                if (_valueDescriptions.ContainsKey(position))
                {
                    _valueDescriptions.Remove(position);
                }

                // The value text always targets the icon_txt node, with the group's
                // TotalJackPotWin as the number and its SubType as the state.
                _valueDescriptions.Add(position, new MultiSceneIconValueDescription("icon_txt", group.TotalJackPotWin, position, group.SubType));
            }
        }
    }

    /// <summary>
    /// Like IconValueDescription but with no scene path and no overridden equality, so two
    /// instances compare by reference; null strings are stored as empty.
    /// </summary>
    public class MultiSceneIconValueDescription
    {
        public string ValueTextNodeId { get; }
        public string State { get; }
        public double? NumberValue { get; }
        public int? PositionOnReels { get; }

        public MultiSceneIconValueDescription(string valueTextNodeId = null, double? numberValue = null, int? positionOnReels = null, string state = null)
        {
            ValueTextNodeId = valueTextNodeId ?? string.Empty;
            NumberValue = numberValue;
            PositionOnReels = positionOnReels;
            State = state ?? string.Empty;
        }
    }
}
