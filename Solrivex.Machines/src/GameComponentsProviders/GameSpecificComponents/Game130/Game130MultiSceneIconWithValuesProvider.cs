/*
 * Supplies the numeric values shown on value-carrying icons in game 130. Values come from the
 * current spin response: the first special symbol group whose Type and SubType match the
 * configured marker and sub-marker lists reel positions and a win for each. SetIconPrice copies
 * these into the base class's value descriptions, keyed by position. AddInitValuesToIcons is
 * hooked to the Init state's Entering event and writes the values straight into the icons' text
 * nodes. For icons without server data, GetFakeValueDescription makes random multiples of the
 * total bet, and CreateSystems registers the placement and render systems that draw the values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game130;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues.Systems;
using Pulse;
using Pulse.Fsm;
using ReelEngine.GameComponents;
using Pulse.Scene;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.NetAPI;
using Pulse.Entities;
using reelengine.pcl.src;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game130
{
    /// <summary>
    /// The marker and sub-marker select the response group, and _iconIds lists the draw ids that
    /// receive fake values.
    /// </summary>
    class Game130MultiSceneIconWithValuesProvider : GameComponentsProviders.IconWithValues.MultiSceneIconWithValuesProvider
    {
        protected string _marker;
        protected string _subMarker;
        protected SlotSession _slotSession;
        protected int[] _iconIds;
        protected Random _rand = new Random();
        /// <summary>
        /// The defaults select groups of type ActivatedPerk with subtype credits. An empty iconIds
        /// means no draw id gets a fake value. _gameStateMachine is used here after the base
        /// constructor has run.
        /// </summary>
        public Game130MultiSceneIconWithValuesProvider(ServiceContainer container, string marker = "ActivatedPerk", string subType = "credits", params int[] iconIds)
            : base(container)
        {
            _iconIds = iconIds;
            _marker = marker;
            _subMarker = subType;
            _slotSession = container.GetService<SlotSession>();
            _gameStateMachine.Init.Entering += AddInitValuesToIcons;
        }

        protected override void CreateSystems()
        {
            var placementSystem = new Game117MultiSceneIconWithValuesPlacementSystem(ReelEngine.EntityEngine, IconResourceProvider, ReelEngine.EntityCacheHolder, this);
            // Update orders sit one step past the engine's placement and render orders, so these
            // systems are ordered right after those stages.
            placementSystem.UpdateOrder = ReelsEngineSystemUpdateOrders.PlacmentUpdateOrder + 1;
            placementSystem.Register();

            var renderSystem = new MultiSceneIconWithValuesRenderSystem(ReelEngine.EntityEngine, IconResourceProvider, ReelEngine.EntityCacheHolder, this, null, null);
            renderSystem.UpdateOrder = ReelsEngineSystemUpdateOrders.RenderUpdateOrder + 1;
            renderSystem.Register();
        }

        protected override void SetIconPrice()
        {
            var response = _gameStateMachine.CurrentResponse;
            // When the response has no matching group, the method returns and the existing
            // descriptions stay untouched.
            if (response.SpecialSymbolGroups == null || !response.SpecialSymbolGroups.Any(g => g.Type == _marker && g.SubType == _subMarker))
                return;

            var specialGroups = response.SpecialSymbolGroups.Where(g => g.Type == _marker && g.SubType == _subMarker);
            var markerGroup = specialGroups?.FirstOrDefault();
            if (markerGroup == null || markerGroup.Positions == null || !markerGroup.Positions.Any()) return;
            // Null positions and null wins fall back to 0. PositionsWin is read at the same index
            // as Positions, so the two lists are paired by index.
            for (int i = 0; i < markerGroup.Positions.Count; i++)
            {
                var position = markerGroup.Positions[i] ?? 0;
                var price = markerGroup.PositionsWin[i] ?? 0;
                // Removing and then adding replaces any earlier description for the position, so a
                // repeated position keeps its later entry; for example, positions [3,3] with wins
                // [10,20] leave 20 at position 3.
                if (_valueDescriptions.ContainsKey(position))
                {
                    _valueDescriptions.Remove(position);
                }
                _valueDescriptions.Add(position, new MultiSceneIconValueDescription("icon_txt", price, position, ""));
            }
        }

        void AddInitValuesToIcons()
        {
            var response = _gameStateMachine.CurrentResponse;
            if (response.SpecialSymbolGroups == null ||
                !response.SpecialSymbolGroups.Any(g => g.Type == _marker && g.SubType == _subMarker))
                return;
            var specialGroups = response.SpecialSymbolGroups.Where(g => g.Type == _marker && g.SubType == _subMarker);
            var markerGroup = specialGroups?.FirstOrDefault();
            // Unlike SetIconPrice, an empty Positions list does not return early; the loop simply
            // runs zero times.
            if (markerGroup == null || markerGroup.Positions == null) return;
            for (int i = 0; i < markerGroup.Positions.Count; i++)
            {
                int position = markerGroup.Positions[i] ?? 0;
                var price = markerGroup.PositionsWin[i] ?? 0;
                // Only the first entity at each position is updated.
                var entity = ReelEngine.IconAnimationHelper.GetEntities(position).FirstOrDefault();
                if (entity.HasComponent<Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode")))
                {
                    // If the single-scene icon is not loaded yet, its node is looked up by the
                    // name icon_{DrawableIndex} (for example icon_7) and stored in IconNode. The
                    // entity is then flagged for single-scene load and unload, so this lookup
                    // happens once per entity.
                    if (!entity.HasComponent<bool>(ReelEngine.EntityEngine.GetComponentIndex("LoadSingleScene")))
                    {
                        var iconNode = _iconResourceProvider.GetIconNodes(string.Format("icon_{0}", entity.Get<int>(ReelEngine.EntityEngine.GetComponentIndex("DrawableIndex")))).FirstOrDefault();
                        entity.Set(ReelEngine.EntityEngine.GetComponentIndex("IconNode"), iconNode);
                        entity.AddComponent("LoadSingleScene", true);
                        entity.AddComponent("UnloadSingleScene", true);
                    }

                    var node = entity.Get<Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode"));
                    var textNodes = node.FindAllById<BitmapTextNode>("icon_txt");
                    if (textNodes != null && textNodes.Any())
                    {
                        foreach (var bitmapTextNode in textNodes)
                        {
                            // The price is formatted with 3 as the second argument, and then the
                            // sequences ".0 ", ".00 ", ".000 " and ". " are deleted; for example,
                            // "5.00 x" becomes "5x".
                            string format = Game130HelperComponent.Format(price, 3);
                            format = format.Replace(".0 ", "");
                            format = format.Replace(".00 ", "");
                            format = format.Replace(".000 ", "");
                            format = format.Replace(". ", "");
                            
                            bitmapTextNode.Text = format;
                        }
                    }
                }
            }
        }

        public override MultiSceneIconValueDescription GetFakeValueDescription(int reel, int line, int drawId)
        {
            // Values are made up only for draw ids in _iconIds; any other draw id gets null.
            var position = ReelEngine.GetPosition(reel, line);
            var totalBet = _slotSession.TotalBet;
            if (_iconIds.Contains(drawId))
            {
                // _rand.Next(5) picks a number from 0 to 4, and every branch returns Next(4, 10)
                // times the total bet, which is 4 to 9 times the bet; with a total bet of 2 that
                // gives 8 to 18.
                var rand = _rand.Next(5);
                switch (rand)
                {
                    case 1: return new MultiSceneIconValueDescription("icon_txt", _rand.Next(4, 10) * totalBet, position, "");
                    case 2: return new MultiSceneIconValueDescription("icon_txt", _rand.Next(4, 10) * totalBet, position, "");
                    case 3: return new MultiSceneIconValueDescription("icon_txt", _rand.Next(4, 10) * totalBet, position, "");
                    default: return new MultiSceneIconValueDescription("icon_txt", _rand.Next(4, 10) * totalBet, position, "");
                }
            }
            return null;
        }
    }
}
