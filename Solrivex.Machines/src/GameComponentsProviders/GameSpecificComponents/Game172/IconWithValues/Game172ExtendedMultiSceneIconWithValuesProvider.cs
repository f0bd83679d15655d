/*
 * Extends the multi-scene icon value provider for Game172 with a "watermark_on" state on base
 * icons. Value descriptions reach icons in two ways. Each time the state machine enters Init,
 * AddInitValuesToIcons attaches an IconValue component and a NeedUpdate flag to stopped entities.
 * SetIconPrice puts a "watermark_on" description into the shared _valueDescriptions map for every
 * position of a "Watermark" special symbol group. GetFakeValueDescription supplies states for
 * icons without a server value, drawing "watermark_on" at random for base icons only while free
 * spins run. CreateSystems registers the Game172 placement and render systems around the engine's
 * own update orders.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Pulse;
using Pulse.Entities;
using Index = Pulse.Entities.Index;
using Pulse.Fsm;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game172.IconWithValues
{
    internal class Game172ExtendedMultiSceneIconWithValuesProvider : MultiSceneIconWithValuesProvider
    {
        private readonly Random _rand = new Random();

        /// <summary>
        /// Cumulative upper bounds paired index by index with _states: a roll below 5 picks
        /// "watermark_on", below 100 "default".
        /// </summary>
        private readonly List<int> _chances = new List<int> { 5, 100 };

        private readonly List<string> _states = new List<string> { "watermark_on", "default" };

        public Game172ExtendedMultiSceneIconWithValuesProvider(ServiceContainer container) : base(container)
        {
            // Values are attached each time the state machine enters the Init state.
            _gameStateMachine.Init.Entering += AddInitValuesToIcons;
        }

        protected override void CreateSystems()
        {
            // Placement runs just after the engine's placement order and rendering just before its
            // render order.
            new Game172MultiSceneIconWithValuesPlacementSystem(ReelEngine.EntityEngine, IconResourceProvider, ReelEngine.EntityCacheHolder, this)
            {
                UpdateOrder = global::ReelEngine.GameComponents.ReelsEngineSystemUpdateOrders.PlacmentUpdateOrder + 1
            }.Register();
            new Game172MultiSceneIconWithValuesRenderSystem(ReelEngine.EntityEngine, IconResourceProvider, ReelEngine.EntityCacheHolder, ReelEngine.AnimatedIconsOnPlacment, ReelEngine.AnimNameOnPlacment)
            {
                UpdateOrder = global::ReelEngine.GameComponents.ReelsEngineSystemUpdateOrders.RenderUpdateOrder - 1
            }.Register();
        }

        private void AddInitValuesToIcons()
        {
            Index componentIndex = ReelEngine.EntityEngine.GetComponentIndex("DrawableIndex");
            var spinResponse = _gameStateMachine.CurrentResponse;
            bool hasWatermark = spinResponse.SpecialSymbolGroups?.Any((SpecialSymbolGroup g) => g.Type == "Watermark") == true;
            if (hasWatermark)
            {
                for (int i = 0; i < (long)(ulong)ReelEngine.ReelConfig.ReelCount; i++)
                {
                    for (int j = 0; j < (long)(ulong)ReelEngine.ReelConfig.LineCount; j++)
                    {
                        // A cell with no stopped entity is skipped.
                        Entity entity = ReelEngine.GetReelStopedEntities(i, j, true)?.FirstOrDefault();
                        if (!(entity == null))
                        {
                            int id = entity.Get<int>(componentIndex);
                            if (Game172IconsInfo.BaseIcons.Contains(id))
                            {
                                // j is never -1 here, so GetFakeValueDescription returns the
                                // "default" state for each base icon.
                                MultiSceneIconValueDescription iconValue = GetFakeValueDescription(i, j, id);
                                entity.AddComponent("IconValue", iconValue);
                                entity.AddComponent("NeedUpdate", true);
                            }
                        }
                    }
                }
                return;
            }
            var selector = spinResponse.SpecialSymbolGroups?.Where((SpecialSymbolGroup g) => g.Type == "Watermark");
            if (selector == null)
            {
                return;
            }
            foreach (var item in selector)
            {
                foreach (int? position in item.Positions)
                {
                    int cellPosition = position ?? 0;
                    Entity iconEntity = ReelEngine.IconAnimationHelper.GetEntities(cellPosition).FirstOrDefault();
                    MultiSceneIconValueDescription multiSceneIconValueDescription = new MultiSceneIconValueDescription(null, 0.0, cellPosition, "default");
                    iconEntity.AddComponent("IconValue", multiSceneIconValueDescription);
                    iconEntity.AddComponent("NeedUpdate", true);
                }
            }
        }

        protected override void SetIconPrice()
        {
            var spinResponse = _gameStateMachine.CurrentResponse;
            bool hasWatermark = spinResponse.SpecialSymbolGroups?.Any((SpecialSymbolGroup g) => g.Type == "Watermark") == true;
            if (!hasWatermark)
            {
                return;
            }
            IEnumerable<SpecialSymbolGroup> watermarkGroups = spinResponse.SpecialSymbolGroups.Where((SpecialSymbolGroup g) => g.Type == "Watermark");
            foreach (SpecialSymbolGroup item in watermarkGroups)
            {
                foreach (int? position in item.Positions)
                {
                    // A null position maps to cell 0.
                    int cellPosition = position ?? 0;
                    // Removing first lets a later group overwrite a position, where Dictionary.Add
                    // alone would throw on a duplicate key.
                    if (_valueDescriptions.ContainsKey(cellPosition))
                    {
                        _valueDescriptions.Remove(cellPosition);
                    }
                    string state = "watermark_on";
                    MultiSceneIconValueDescription valueDescription = new MultiSceneIconValueDescription(null, 0.0, cellPosition, state);
                    _valueDescriptions.Add(cellPosition, valueDescription);
                }
            }
        }

        public override MultiSceneIconValueDescription GetFakeValueDescription(int reel, int line, int drawId)
        {
            int position = ReelEngine.GetPosition(reel, line);
            // Any line other than -1 gets the "default" state. So does any response outside
            // running free spins: not free spins at all, or an event of "finished" or
            // "freeGiftStarted".
            if (!(_gameStateMachine.CurrentResponse.IsFreeSpins && !(_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished") && !(_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "freeGiftStarted")) || line != -1)
            {
                return new MultiSceneIconValueDescription(null, 0.0, position, "default");
            }
            if (!Game172IconsInfo.BaseIcons.Contains(drawId))
            {
                // Non-base icons fall back to the base provider.
                return base.GetFakeValueDescription(reel, line, drawId);
            }
            string state = GetState();
            return new MultiSceneIconValueDescription(null, 0.0, position, state);
        }

        private string GetState()
        {
            // Next(0, 100) returns 0 to 99, so "watermark_on" comes up for 5 of 100 values: a roll
            // of 3 gives it, a roll of 42 gives "default".
            int value = _rand.Next(0, _chances.Max());
            string result = "default";
            for (int i = 0; i < _chances.Count; i++)
            {
                if (!(value < _chances[i]))
                {
                    continue;
                }
                result = _states[i];
                break;
            }
            return result;
        }
    }
}
