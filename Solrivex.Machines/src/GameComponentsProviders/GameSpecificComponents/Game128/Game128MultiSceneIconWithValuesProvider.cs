/*
 * Supplies value descriptions for value-bearing icons, keyed by reel position, and registers the
 * systems that place and render them. The constructor hooks the state machine's Init entry so
 * prize values from the current response are written straight into icon text nodes. SetIconPrice
 * fills _valueDescriptions from the same "PrizeValue" groups. GetFakeValueDescription makes
 * placeholder values chosen by draw id, some scaled by the session's total bet.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues.Systems;
using Solrivex.Machines.Slots.Common;
using Solrivex.Common.Util;
using System.Linq;
using System;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game128
{
    class Game128MultiSceneIconWithValuesProvider : MultiSceneIconWithValuesProvider
    {
        /// <summary>
        /// Read only for TotalBet when fake values are built.
        /// </summary>
        SlotSession _slotSession;
        /// <summary>
        /// One shared generator, so successive fake values differ.
        /// </summary>
        private Random _rand = new Random();
        public Game128MultiSceneIconWithValuesProvider(Pulse.ServiceContainer container) : base(container)
        {
            _slotSession = container.GetService<SlotSession>();
            // Subscribed at construction so icon text is set each time the state machine enters
            // Init.
            _gameStateMachine.Init.Entering += AddInitValuesToIcons;
        }
        protected override void CreateSystems()
        {
            var fsMonsterSystem = new Game128FsMonsterSystem(ReelEngine.EntityEngine, IconResourceProvider, ReelEngine.EntityCacheHolder, this,_gameStateMachine);
            // Gets a higher update order than the placement system at PlacmentUpdateOrder + 1,
            // which fixes their relative order.
            fsMonsterSystem.UpdateOrder = global::ReelEngine.GameComponents.ReelsEngineSystemUpdateOrders.PlacmentUpdateOrder + 2;
            fsMonsterSystem.Register();
            var iconValuesPlacementSystem = new MultiSceneIconWithValuesPlacementSystem(ReelEngine.EntityEngine, IconResourceProvider, ReelEngine.EntityCacheHolder, this);
            iconValuesPlacementSystem.UpdateOrder = global::ReelEngine.GameComponents.ReelsEngineSystemUpdateOrders.PlacmentUpdateOrder + 1;
            iconValuesPlacementSystem.Register();

            // The last two constructor arguments are passed as null here.
            var valueRenderSystem = new MultiSceneIconWithValuesRenderSystem(ReelEngine.EntityEngine, IconResourceProvider, ReelEngine.EntityCacheHolder, this, null,null);
            valueRenderSystem.UpdateOrder = global::ReelEngine.GameComponents.ReelsEngineSystemUpdateOrders.RenderUpdateOrder + 1;
            valueRenderSystem.Register();

        }
        private void AddInitValuesToIcons()
        {
            var newResponse = _gameStateMachine.CurrentResponse;
            var oldResponse = _gameStateMachine.PreviousResponse;
            // Returns early when the response has no special groups or none of type "PrizeValue".
            if (newResponse.SpecialSymbolGroups == null || !newResponse.SpecialSymbolGroups.Any(g => g.Type == "PrizeValue"))
                return;
            var symbolGroup = newResponse.SpecialSymbolGroups.Where(g => g.Type == "PrizeValue");
            foreach (var sg in symbolGroup) {
                // Only the first position of each group is used; an empty Positions list yields
                // the default position value.
                var position = sg.Positions.FirstOrDefault().GetValueOrDefault();
                // Takes the first animation entity found at that position.
                var positionPlayAnimationEntity = ReelEngine.IconAnimationHelper.GetEntities(position).FirstOrDefault();

                // Entities without an "IconNode" component are skipped and keep their current
                // text.
                if(positionPlayAnimationEntity.HasComponent<Pulse.Scene.Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode"))) {
                    var specialPosition = positionPlayAnimationEntity.Get<Pulse.Scene.Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode"));
                    // Every bitmap text node with id "icon_txt" under the icon gets the same text.
                    var iconNode = specialPosition.FindAllById<Pulse.Scene.BitmapTextNode>("icon_txt");
                    if (iconNode != null && iconNode.Any()) {
                        foreach (var node in iconNode) {
                            // A null TotalJackPotWin is shown as 0, formatted by FormatLongCoins1K
                            // with false as its second argument.
                            node.Text = NumberFormatter.FormatLongCoins1K(sg.TotalJackPotWin.GetValueOrDefault(),false);
                        }
                    }
                }

            }

        }
        /// <summary>
        /// Returns null for any drawId not listed. Example: drawId 15 with a total bet of 50 gives
        /// Next(1, 10) in 1..9, so the value is 50 to 450.
        /// </summary>
        public override MultiSceneIconValueDescription GetFakeValueDescription(int reel, int line, int drawId)
        {
            var position = ReelEngine.GetPosition(reel, line);
            var totalBet = _slotSession.TotalBet;
            switch (drawId) {
                // 14 and 34 always show 0.
                case 14:
                    return new MultiSceneIconValueDescription("icon_txt", 0,position);
                case 15:
                    return new MultiSceneIconValueDescription("icon_txt", _rand.Next(1, 10)*totalBet, position);
                case 400:
                    return new MultiSceneIconValueDescription("icon_txt", _rand.Next(1,10)*totalBet, position);
                case 4:
                    return new MultiSceneIconValueDescription("icon_txt", _rand.Next(1, 10)*totalBet, position);
                // 16 and 36 give 1 to 3, and 17 and 37 give 2 to 9, none scaled by bet.
                case 16:
                    return new MultiSceneIconValueDescription("icon_txt", _rand.Next(1, 4), position);
                case 17:
                    return new MultiSceneIconValueDescription("icon_txt", _rand.Next(2, 10), position);
                // 18, 21, 38 and 41 always show 10.
                case 18:
                    return new MultiSceneIconValueDescription("icon_txt", 10, position);
                case 21:
                    return new MultiSceneIconValueDescription("icon_txt", 10, position);
                case 34:
                    return new MultiSceneIconValueDescription("icon_txt", 0, position);
                case 35:
                    return new MultiSceneIconValueDescription("icon_txt", _rand.Next(1, 10)*totalBet, position);
                case 36:
                    return new MultiSceneIconValueDescription("icon_txt", _rand.Next(1, 4), position);
                case 37:
                    return new MultiSceneIconValueDescription("icon_txt", _rand.Next(2, 10), position);
                case 38:
                    return new MultiSceneIconValueDescription("icon_txt", 10, position);
                case 41:
                    return new MultiSceneIconValueDescription("icon_txt", 10, position);


            }
            return null;
        }
        /// <summary>
        /// Rebuilds the descriptions from the current response's "PrizeValue" groups, using each
        /// group's first position, like AddInitValuesToIcons.
        /// </summary>
        protected override void SetIconPrice()
        {
            var newResponse = _gameStateMachine.CurrentResponse;
            var oldResponse = _gameStateMachine.PreviousResponse;
            if (newResponse.SpecialSymbolGroups == null || !newResponse.SpecialSymbolGroups.Any(g => g.Type == "PrizeValue"))
                return;
            var symbolGroup = newResponse.SpecialSymbolGroups.Where(g => g.Type == "PrizeValue");
            
            foreach (var sg in symbolGroup) {
                var position = sg.Positions.FirstOrDefault().GetValueOrDefault();
                
                // Removing first lets Add replace the entry, so when groups share a position the
                // later group's value wins.
                if (_valueDescriptions.ContainsKey(position)) {
                    _valueDescriptions.Remove(position);
                }
                // TotalJackPotWin is passed as is, without defaulting, with "show_perk" as the
                // last argument.
                _valueDescriptions.Add(position, new MultiSceneIconValueDescription("icon_txt", sg.TotalJackPotWin,position, "show_perk"));

            }
        }
    }
}
