/*
 * Builds the timed action sequences that change reel icons during a slot game's free-spin
 * features. Four of the public methods first check the current spin response from the game state
 * machine. If a free-spin round whose name matches has just started, they return actions that
 * rewrite each reel entity's DrawableIndex, lay temporary animated entities over cells, or play a
 * full-screen scene; otherwise they return a zero-length action. The methods only build actions,
 * and entity changes happen later when the returned sequence or parallel action runs. The set of
 * entities and every random draw, however, are fixed when the method is called. The small info
 * classes beside the feature are plain field holders.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.ReelsEngine;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game150.HotZoneFeature;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game150.Utils;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.Transform;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Content;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using reelengine.pcl;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl.EntitySystems;
using ReelEngine.GameStateMachine;
using reelengine.pcl.src.Actions;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game163
{
    /// <summary>
    /// Holds a sticky icon's cell position, id, value description and a flag for whether it needs
    /// transforming; the constructor only copies its arguments.
    /// </summary>
    public class Game163NewStickyInfo
    {
        public int Position;
        public int Id;
        public MultiSceneIconValueDescription Value;

        public bool NeedTransform;

        public Game163NewStickyInfo(int position, int id, MultiSceneIconValueDescription value, bool needTransform)
        {
            Position = position;
            Id = id;
            Value = value;
            NeedTransform = needTransform;
        }
    }

    /// <summary>
    /// Pairs a cell position with an id; the constructor copies both arguments.
    /// </summary>
    public class Game163AdvanceCollectionInfo
    {
        public int Position;
        public int Id;

        public Game163AdvanceCollectionInfo(int position, int id)
        {
            Position = position;
            Id = id;
        }
    }

    /// <summary>
    /// Records a sticky icon moving from PrevPosition to Position, with its id and value
    /// description.
    /// </summary>
    public class Game163MoveStickyInfo
    {
        public int Position;
        public int PrevPosition;
        public int Id;
        public MultiSceneIconValueDescription Value;

        public Game163MoveStickyInfo(int position, int prevPosition, int id, MultiSceneIconValueDescription value)
        {
            Position = position;
            PrevPosition = prevPosition;
            Id = id;
            Value = value;
        }
    }

    /// <summary>
    /// Groups three parallel integer lists for quest progress; the constructor stores the given
    /// list references as they are.
    /// </summary>
    public class Game163QuestsData
    {
        public List<int> CollectCount;
        public List<int> StepCount;
        public List<int> PrizeType;

        public Game163QuestsData(List<int> collectCount, List<int> stepCount, List<int> prizeType)
        {
            CollectCount = collectCount;
            StepCount = stepCount;
            PrizeType = prizeType;
        }
    }

    /// <summary>
    /// Produces the free-spin icon transformations as composed actions, using services resolved
    /// once in the constructor and the transform helpers of IconTransformProviderBase.
    /// </summary>
    public class Game163HotZoneIconsFeature : IconTransformProviderBase, IGame150HotZoneIconsFeature
    {
        #region private members

        /// <summary>
        /// Scene node named "animFreeSpinHolder"; HotZoneFreeSpinsShowFeature temporarily attaches
        /// its animation scene here.
        /// </summary>
        private readonly Node _hotZoneAnimationHolder;
        private readonly IHierarchicContentManager _hotZoneShowFeatureManager;
        private readonly ISlotContentManagerProvider _slotContentManagerProvider;
        private readonly Game150ConstantsConfig _slotFeatureConfig;
        private readonly SlotSession _slotSession;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly MultiSceneReelsEngine _reelsEngine;
        private readonly IFadeReelsProvider _fadeReelsProvider;
        private readonly IReelSoundModel _reelsSoundModel;
        /// <summary>
        /// Null when the registered icon resource provider is not multi-scene, so code that returns
        /// icons to the pool checks it first.
        /// </summary>
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;
        
        /// <summary>
        /// Shared generator for the random DrawableIndex values picked when the transform actions
        /// are built.
        /// </summary>
        private Random _rnd = new Random();
        /// <summary>
        /// Maps the low drawable ids 8 to 11 to the ids 3 to 6 they become in
        /// TransformLowsIntoHighs; an id outside 8 to 11 has no entry, and the lookup throws.
        /// </summary>
        Dictionary<int, int> _transformIds = new Dictionary<int, int>()
        {
            { 8, 3},
            { 9, 4},
            { 10, 5},
            { 11, 6},
        };
        #endregion

        /// <summary>
        /// Resolves every dependency from the service container up front; a missing service or a
        /// wrong engine type fails here rather than during a spin.
        /// </summary>
        public Game163HotZoneIconsFeature(ServiceContainer container, IHierarchicContentManager hotZoneShowFeatureManager) : base(container)
        {
            _hotZoneShowFeatureManager = hotZoneShowFeatureManager;
            Node stlNode = container.GetService<ISlotGame>().GameNode;
            _iconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            _hotZoneAnimationHolder = stlNode.FindById("animFreeSpinHolder");
            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            _slotFeatureConfig = container.GetService<Game150ConstantsConfig>();
            _slotSession = container.GetService<SlotSession>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            // Hard cast, so a game engine that is not a MultiSceneReelsEngine throws
            // InvalidCastException at construction.
            _reelsEngine = (MultiSceneReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _fadeReelsProvider = container.GetService<IFadeReelsProvider>();
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
        }

        /// <summary>
        /// Turns the icon at pos into wildId by showing a temporary overlay entity that plays
        /// defaultTransfromedState over the cell. Once that animation's length has passed, the real
        /// entity is switched to wildId in its "default" state, the overlay is hidden, and its icon
        /// node goes back to the pool. The steps run as one sequence, so nothing changes until the
        /// returned action is played.
        /// </summary>
        protected override AbstractAction CreateHoverTransformationIcon(
            int pos,
            int wildId, 
            string text = null, 
            string valueState = null,
            string defaultTransfromedState = "transform", 
            string underIconAnimationState = null,
            string soundName = null,
            bool animatedUnderTransform = true,
            bool animatedResultIcon = true)
        {
            int reelIndex = reelEngine.GetReelByPosition(pos);
            int lineIndex = reelEngine.GetLineByPosition(pos);

            List<AbstractAction> actionList = new List<AbstractAction>();

            var currentIconsStates = reelEngine.GetStopedEntities(reelIndex, lineIndex, true);
            // Picks the first stopped entity at the cell that lacks the MovingStickyIcon
            // component, so a sticky icon passing over the cell is not the one transformed; it is
            // null when no such entity exists.
            var originalEntity = currentIconsStates?.FirstOrDefault(e => !e.HasComponent<bool>(_reelsEngine.EntityEngine.GetComponentIndex("MovingStickyIcon")));
            if (soundName != null)
            {
                // START TRANSFORMATION SOUND
                actionList.Add(new FuncIntervalAction(() =>
                {
                    string name = soundName;
                    // Stopping before playing restarts the sound from the beginning if it is
                    // already playing.
                    reelsSoundModel.GetSoundInstance(name)?.Stop();
                    reelsSoundModel.GetSoundInstance(name)?.Play();
                }));
            }

            // create new icon and view it under old one
            var newEntity = reelEngine.CreateEntity(reelIndex, lineIndex, wildId, _iconResourceProvider, new[] { "FrozenSymbol" });

            Vector2D externalOffset = reelEngine.InternalConfig.ReelsOffset[reelIndex];

            newEntity.AddComponent<Vector2D>("Position", new Vector2D(reelEngine.ReelConfig.SymbolSize.X * reelIndex + externalOffset.X, reelEngine.ReelConfig.SymbolSize.Y * lineIndex + externalOffset.Y));
            // Created hidden and registered only inside the first action, so the overlay does not
            // appear before the sequence reaches this point.
            newEntity.AddComponent<bool>("Visible", false);

            actionList.Add(new FuncIntervalAction(() =>
            {
                newEntity.Register();
                ProcessEntitiesWithIconFromPool(wildId, newEntity, defaultTransfromedState, text, valueState, animatedUnderTransform);
                newEntity.AddComponent<bool>("Visible", true);

                if (!string.IsNullOrWhiteSpace(underIconAnimationState))
                {
                    // The under-icon animation plays on the original entity while the overlay
                    // shows on top of it.
                    reelEngine.StartAnimation(originalEntity, underIconAnimationState);
                }
            }));

            // Waits exactly one play of the overlay's transform state; the clamp turns a negative
            // reported duration into no wait.
            actionList.Add(new EmptyIntervalAction(Math.Max(reelEngine.IconAnimationHelper.GetEntityAnimDuration(newEntity, defaultTransfromedState), 0)));

            actionList.Add(new FuncIntervalAction(() =>
            {
                if (!string.IsNullOrWhiteSpace(underIconAnimationState))
                {
                    reelEngine.StopAnimation(originalEntity, "default");
                }

                // The real entity receives the new icon in its "default" state, with the same text
                // and value state as the overlay, before the overlay is hidden, so the cell never
                // shows blank.
                ProcessEntitiesWithIconFromPool(wildId, originalEntity, "default", text, valueState, animatedResultIcon);

                if (animatedUnderTransform)
                {
                    reelEngine.StopAnimation(newEntity, defaultTransfromedState);
                }

                newEntity.AddComponent<bool>("Visible", false);
                
                if (soundName != null)
                {
                    reelsSoundModel.GetSoundInstance(soundName)?.Stop();
                }
            }));

            // Refreshes the cached data for the original entity once its icon has changed.
            actionList.Add(new UpdateEntityCacheAction(xdp, originalEntity, UpdateEntityCacheMode.Replace,
                UpdateEntityCacheMode.Replace));

            actionList.Add(new FuncIntervalAction(() =>
            {
                // Only overlays that carry an IconNode and the LoadSingleScene component give
                // their node back to the pool. The state machine is restarted first, so a reused
                // node does not resume mid-animation.
                if (newEntity.HasComponent<Node>(reelEngine.EntityEngine.GetComponentIndex("IconNode")) &&
                    newEntity.HasComponent<bool>(reelEngine.EntityEngine.GetComponentIndex("LoadSingleScene")) && _iconResourceProvider != null)
                {
                    var iconNode = newEntity.Get<Node>(reelEngine.EntityEngine.GetComponentIndex("IconNode"));

                    if (iconNode != null)
                    {
                        iconNode.StateMachine?.Restart();
                        _iconResourceProvider.ReturnIcon(new List<Node>() {iconNode});
                    }
                }

                // Unregistering removes the overlay from the entity engine; the local is cleared
                // so the closure no longer refers to it.
                newEntity.Unregister();
                newEntity = null;
            }));
            return new SequenceAction(actionList);
        }

        /// <summary>
        /// Builds one hover transformation per dictionary entry, keyed by cell position, and runs
        /// them all in parallel between a single start and stop of the "transform" sound. An empty
        /// dictionary yields only the sound start and stop.
        /// </summary>
        public AbstractAction TransformIcons(IDictionary<int, ReplaceSymbol> transformIcons)
         {
             List<AbstractAction> actions = new List<AbstractAction>();

             string soundName = "transform";

             foreach (KeyValuePair<int, ReplaceSymbol> iconInfo in transformIcons)
             {
                 int position = iconInfo.Key;
                 ReplaceSymbol symbol = iconInfo.Value;

                 List<AbstractAction> actionList = new List<AbstractAction>();

                 // A negative numeric IconValue selects the "complete" value state, and null or
                 // non-negative values select none. A non-numeric string makes double.Parse throw,
                 // and parsing follows the current culture.
                 string valuesState = (symbol.IconValue != null &&
                                       double.Parse(symbol.IconValue) < 0 ?
                                           "complete" :
                                           null);

                 // Overlay plays "show" while the original plays "hide"; no per-icon sound is
                 // used, because the shared sound is handled around the parallel block, and the
                 // resulting icon is not animated.
                 actionList.Add(CreateHoverTransformationIcon(position, symbol.ReplaceTo, symbol.IconValue, valuesState, "show", "hide", null, true, false));

                 actions.Add(new SequenceAction(actionList));
             }

             AbstractAction transformAction = new SequenceAction(
                 new FuncIntervalAction(() =>
                 {
                     reelsSoundModel.GetSoundInstance(soundName)?.Stop();
                     reelsSoundModel.GetSoundInstance(soundName)?.Play();
                 }),
                 new ParallelAction(actions),
                 new FuncIntervalAction(() =>
                 {
                     reelsSoundModel.GetSoundInstance(soundName)?.Stop();
                 }));

             return transformAction;
         }

         /// <summary>
         /// Builds a random replacement for every cell of the reel grid, keyed by the position from
         /// GetPosition. Each entry holds a target id, a drawable id, a value string and a sound
         /// name.
         /// </summary>
         private Dictionary<int, ReplaceSymbol> GetReplacedSymbols()
         {
             var replaceSymbols = new Dictionary<int, ReplaceSymbol>();
             // Repeated entries make ids 29 and 30 more likely to be drawn than the others.
             var possibleTransformNames = new List<int>() { 24, 25, 26, 27, 28, 29,
        29, 30, 30, 30, 30, 30, 30 };

             Random rnd = new Random();

             for (int reelIndex = 0; reelIndex < reelEngine.ReelConfig.ReelCount; reelIndex++)
             {
                 for (int lineIndex = 0; lineIndex < reelEngine.ReelConfig.LineCount; lineIndex++)
                 {
                     int position = reelEngine.GetPosition(reelIndex, lineIndex);
                     int transformTo = possibleTransformNames[rnd.Next(0, possibleTransformNames.Count - 1)];
                     // PossibleCoinsWinBase and PossibleMultipliers must be non-empty: with zero
                     // elements the upper bound becomes -1, and Random.Next throws
                     // ArgumentOutOfRangeException.
                     double wonBase = _slotFeatureConfig.PossibleCoinsWinBase[rnd.Next(0, _slotFeatureConfig.PossibleCoinsWinBase.Length - 1)];
                     int mult = _slotFeatureConfig.PossibleMultipliers[rnd.Next(0, _slotFeatureConfig.PossibleMultipliers.Length - 1)];
                     // Id 29 carries the multiplier itself, and the others carry a coin win scaled
                     // by the bet; for example, a base of 2 with TotalBet 50 gives "100".
                     double iconValue = transformTo == 29 ? mult : wonBase * _slotSession.TotalBet;

                     string soundName = "default";
                     int drawId = 0;
                     // Each target id is paired with a fixed drawable id and sound name; any id
                     // not listed keeps drawable 0 and the "default" sound.
                     switch (transformTo)
                     {
                         case 24:
                             drawId = 34;
                             soundName = "mini";
                             break;
                         case 25:
                             drawId = 35;
                             soundName = "minor";
                             break;
                         case 26:
                             drawId = 36;
                             soundName = "major";
                             break;
                         case 27:
                             drawId = 37;
                             soundName = "mega";
                             break;
                         case 28:
                             soundName = "grand";
                             drawId = 38;
                             break;
                         case 29:
                             drawId = 22;
                             soundName = "multiplier";
                             break;
                         case 30:
                             drawId = 23;
                             soundName = "credits";
                             break;
                     }
                     
                     replaceSymbols.Add(position, new ReplaceSymbol(transformTo, drawId, iconValue.ToString(), soundName));
                 }
             }

             return replaceSymbols;
         }

        /// <summary>
        /// Randomises every drawable reel entity to an id from 3 to 10 when an FG3, SFG3 or GFG3
        /// round has just started. In any other case it returns an empty action and changes
        /// nothing.
        /// </summary>
        public AbstractAction TransformAllIntoRandomIcons()
        {
            // Both conditions must hold: the response is free spins and the free-spin event is
            // "started", so later spins of the same round are skipped.
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
            {
                 if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name != "FG3" && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name != "SFG3" &&
                     _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name != "GFG3")
                 {
                     return new EmptyIntervalAction(0);
                 }
             }
             else
             {
                 return new EmptyIntervalAction(0);
             }
             
             // Fading is switched off before any action runs, as soon as the feature applies.
             _fadeReelsProvider.EnableFade(false);
             
             var actions = new List<AbstractAction>();

             // Every entity carrying a DrawableIndex is collected now, so entities that appear
             // after this call are not changed.
             var icons = _reelsEngine.EntityEngine.GetAllEntities().Array.Where(
                 e => 
                     e.HasComponent<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")))
                 .ToList();

             foreach (var entity in icons)
             {
                 List<AbstractAction> iconActions = new List<AbstractAction>();

                 // Random.Next excludes its upper bound, so the ids drawn are 3 through 10.
                 var drawId = _rnd.Next(3, 11);

                 iconActions.Add(new FuncIntervalAction(() =>
                 {
                     // Replacing the DrawableIndex component is what changes the displayed symbol
                     // once the action plays.
                     entity.AddComponent<int>("DrawableIndex", drawId);
                 }));

                 actions.Add(new SequenceAction(iconActions));
             }

             return new ParallelAction(actions);
         }
         
         /// <summary>
         /// Same flow as TransformAllIntoRandomIcons, but only for FG0, SFG0 or GFG0 round starts,
         /// and only the low ids 8 to 10 are used.
         /// </summary>
         public AbstractAction TransformAllIntoLows()
         {
             if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
             {
                 if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name != "FG0" && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name != "SFG0" &&
                     _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name != "GFG0")
                 {
                     return new EmptyIntervalAction(0);
                 }
             }
             else
             {
                 return new EmptyIntervalAction(0);
             }
             
             _fadeReelsProvider.EnableFade(false);
             
             var actions = new List<AbstractAction>();

             var icons = _reelsEngine.EntityEngine.GetAllEntities().Array.Where(
                     e => e.HasComponent<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")))
                 .ToList();

             foreach (var entity in icons)
             {
                 List<AbstractAction> iconActions = new List<AbstractAction>();

                 // Draws 8, 9 or 10, each a key of _transformIds, so the result can be fed to
                 // TransformLowsIntoHighs.
                 var drawId = _rnd.Next(8, 11);

                 iconActions.Add(new FuncIntervalAction(() =>
                 {
                     entity.AddComponent<int>("DrawableIndex", drawId);
                 }));

                 actions.Add(new SequenceAction(iconActions));
             }

             return new ParallelAction(actions);
         }

         /// <summary>
         /// Replaces every low icon with its high counterpart from _transformIds behind an
         /// explosion overlay, for FG0, SFG0 or GFG0 round starts. The DrawableIndex is read now,
         /// when the action is built, so the action returned by TransformAllIntoLows must already
         /// have run. Any id other than 8 to 11 makes the dictionary lookup throw.
         /// </summary>
         public AbstractAction TransformLowsIntoHighs()
         {
             if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
             {
                 if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name != "FG0" && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name != "SFG0" &&
                     _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name != "GFG0")
                 {
                     return new EmptyIntervalAction(0);
                 }
             }
             else
             {
                 return new EmptyIntervalAction(0);
             }

             _fadeReelsProvider.EnableFade(false);
             
             var actions = new List<AbstractAction>();

             var icons = _reelsEngine.EntityEngine.GetAllEntities().Array.Where(
                     e =>
                         e.HasComponent<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")))
                 .ToList();

             foreach (var entity in icons)
             {
                 var reelIndex = entity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("ReelIndex"));
                 var lineIndex = entity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("LineIndex"));
                 var drawId = entity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                 // The overlay uses the target high id, tagged ExplosionIcon, and is placed with
                 // the same grid-plus-offset formula as the hover overlay.
                 var newEntity = reelEngine.CreateEntity(reelIndex, lineIndex, _transformIds[drawId], _iconResourceProvider, new[] { "ExplosionIcon" });

                 Vector2D externalOffset = reelEngine.InternalConfig.ReelsOffset[reelIndex];

                 newEntity.AddComponent<Vector2D>("Position", new Vector2D(reelEngine.ReelConfig.SymbolSize.X * reelIndex + externalOffset.X, reelEngine.ReelConfig.SymbolSize.Y * lineIndex + externalOffset.Y));
                 newEntity.AddComponent<bool>("Visible", false);

                 List<AbstractAction> actionList = new List<AbstractAction>();
                 // Shows the overlay and restarts the "explosion" sound. The underlying entity
                 // switches to drawable 23 for the duration of the explosion, and its icon is
                 // rebuilt through the Game141 helper so the new index takes effect.
                 actionList.Add(new FuncIntervalAction(() =>
                 {
                     newEntity.Register();
                     newEntity.AddComponent<bool>("Visible", true);
                     _reelsSoundModel.GetSoundInstance("explosion").Stop();
                     _reelsSoundModel.GetSoundInstance("explosion").Play();
                     _reelsEngine.StartAnimation(newEntity, "explosion");
                     entity.AddComponent<int>("DrawableIndex", 23);
                     Game141.Game141HelperComponent.AddIconToEntity(_reelsEngine, _iconResourceProvider, entity);
                 }));
                
                 // Waits the explosion length of the target icon; for example, a low id of 9 waits
                 // the explosion of id 4.
                 actionList.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetAnimDurationByIconId(_transformIds[drawId], "explosion")));

                 actionList.Add(new FuncIntervalAction(() =>
                 {
                     // After the explosion, the entity takes its high id (8 to 3, 9 to 4, 10 to 5,
                     // 11 to 6) and its icon is rebuilt again before the overlay is removed.
                     entity.AddComponent<int>("DrawableIndex", _transformIds[drawId]);
                     Game141.Game141HelperComponent.AddIconToEntity(_reelsEngine, _iconResourceProvider, entity);
                     _reelsSoundModel.GetSoundInstance("explosion").Stop();
                     _reelsEngine.StopAnimation(newEntity, "explosion");

                     newEntity.Unregister();
                 }));

                 actions.Add(new SequenceAction(actionList));
             }
             
             // All explosions run together, padded by a fixed 300 pause on each side.
             return new SequenceAction(
                 new EmptyIntervalAction(300),
                 new ParallelAction(actions),
                 new EmptyIntervalAction(300));
         }
         
         /// <summary>
         /// Plays the "freespinAnim.scene" show animation and, after it ends, sets every drawable
         /// reel entity to id 2 and removes the scene. It applies only when an FG3, SFG3 or GFG3
         /// round has just started.
         /// </summary>
         public AbstractAction HotZoneFreeSpinsShowFeature()
         {
             // The round name is checked before the event, and IsFreeSpins is not checked;
             // FreeSpinsInfo is read directly.
             if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name != "FG3" && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name != "SFG3" &&
                 _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name != "GFG3")
             {
                 return new EmptyIntervalAction(0);
             }

             if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
             {
                 return new EmptyIntervalAction(0);
             }
             
             _fadeReelsProvider.EnableFade(false);
             
             var actions = new List<AbstractAction>();

             // The scene is loaded and initialised now but kept hidden until the first action
             // attaches it to the holder.
             Node animationNode = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_hotZoneShowFeatureManager, "freespinAnim.scene");
             animationNode.Initialize();
	        animationNode.Visible = false;

             var animState = "show";
             // The duration is read before the sequence runs, so the wait below matches one play
             // of the "show" state.
             var animDuration = animationNode.StateMachine.GetStateDuration(animState);

             actions.Add(new FuncIntervalAction(() =>
             {
                 _hotZoneAnimationHolder.AddChild(animationNode);
                 animationNode.StateMachine.SendEvent(new ParamEvent<string>(animState));
                 animationNode.Visible = true;
             }));

             actions.Add(new EmptyIntervalAction(animDuration));

             List<AbstractAction> actionTransform = new List<AbstractAction>();
             
             // Entities are collected at call time, as in the other transforms.
             var icons = _reelsEngine.EntityEngine.GetAllEntities().Array.Where(
                 e => e.HasComponent<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"))).ToList();
             
             foreach (var entity in icons)
             {
                 actionTransform.Add(new FuncIntervalAction(() =>
                 {
                     // Every collected icon becomes drawable 2 at the same moment, right after the
                     // show animation ends.
                     entity.AddComponent<int>("DrawableIndex", 2);
                 }));
             }
             
             actions.Add(new ParallelAction(actionTransform));
             
             // The scene is hidden and detached last, after the icons have changed under it.
             actions.Add(new FuncIntervalAction(() =>
             {
                 animationNode.Visible = false;
                 _hotZoneAnimationHolder.RemoveChild(animationNode);
             }));

             return new SequenceAction(actions);
         }
    }
}
