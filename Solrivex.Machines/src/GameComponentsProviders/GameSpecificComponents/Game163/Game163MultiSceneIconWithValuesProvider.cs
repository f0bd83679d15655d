/*
 * Shows prize values on special icons of a multi-scene reel engine. When the state machine enters
 * Init, the code writes the formatted win of each "SymbolPrize" group into the text nodes of the
 * icon at that group's position. For spin results, SetIconPrice stores one value description per
 * prize position, and GetFakeValueDescription invents random values for certain draw ids. The reel
 * engine, session and feature config are fetched once in the constructor and reused by these
 * methods.
 */
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game150.Utils;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Pulse;
using Pulse.Scene;
using ReelEngine.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game163
{
	internal class Game163MultiSceneIconWithValuesProvider : MultiSceneIconWithValuesProvider
	{
		private SlotSession _slotSession;
        private readonly Game150ConstantsConfig _slotFeatureConfig;
        private MultiSceneReelsEngine _reelsEngine;
        private System.Random _rand = new System.Random();

        public Game163MultiSceneIconWithValuesProvider(ServiceContainer container) : base(container)
        {
	        // Runs AddInitValuesToIcons every time the Init state is entered.
	        _gameStateMachine.Init.Entering += AddInitValuesToIcons;
	        _reelsEngine = ReelEngine as MultiSceneReelsEngine;
	        _slotSession = container.GetService<SlotSession>();
            _slotFeatureConfig = container.GetService<Game150ConstantsConfig>();
        }

        private void AddInitValuesToIcons()
        {
	        var currentResponse = _gameStateMachine.CurrentResponse;
	        var previousResponse = _gameStateMachine.PreviousResponse;
	       
            // Returns early when the group list is null or holds no "SymbolPrize" group, so
            // nothing is written.
            if (currentResponse.SpecialSymbolGroups == null || !currentResponse.SpecialSymbolGroups.Any(g => g.Type == "SymbolPrize"))
            {
	            return;
            }

            var specialSymbolGroups =
		        currentResponse.SpecialSymbolGroups.Where(g => g.Type == "SymbolPrize");
	        foreach (var specialSymbolGroup in specialSymbolGroups)
	        {
		        // Only the first position of each group is used; an empty position list yields the
		        // type's default value.
		        var iconPosition = specialSymbolGroup.Positions.FirstOrDefault().GetValueOrDefault();
		        var iconId = specialSymbolGroup.Positions.FirstOrDefault().GetValueOrDefault();
		        var entity = ReelEngine.IconAnimationHelper.GetEntities(iconPosition).FirstOrDefault();
		        // Only entities that carry an "IconNode" component get text; other entities are
		        // skipped.
		        if (entity.HasComponent<Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode")))
		        {
			        // Puts the icon in its "default" state before its text is set.
			        _reelsEngine.SwitchIconToState(entity, "default");
			        var iconNode = entity.Get<Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode"));
			        var valueNodes = iconNode.FindAllById<BitmapTextNode>("icon_txt");
			        if (valueNodes!=null && valueNodes.Any())
			        {
				        foreach (var valueNode in valueNodes)
				        {
					        // Every "icon_txt" node under the icon gets the same text, and a
					        // missing win formats as 0.
					        valueNode.Text = NumberFormatter.FormatLongCoins1K(specialSymbolGroup.TotalJackPotWin.GetValueOrDefault(), false);
				        }
			        }
		        }
	        }
        }

        public override MultiSceneIconValueDescription GetFakeValueDescription(int reel, int line, int drawId)
        {
            var currentIconPosition = ReelEngine.GetPosition(reel, line);
            var bet = _slotSession.TotalBet;
            // Next(3) returns 0, 1 or 2, so about one fake icon in three is shown in the
            // "complete" state.
            var state = _rand.Next(3)== 1 ? "complete" : "default";
            switch (drawId)
            {
                case 12:
                    // Picks one multiplier uniformly from PossibleCoinsWinBase and scales it by
                    // the total bet, e.g. 5 with a bet of 20 shows 100.
                    var randomValue = _slotFeatureConfig.PossibleCoinsWinBase[_rand.Next(0, _slotFeatureConfig.PossibleCoinsWinBase.Length)];
                    return new MultiSceneIconValueDescription("icon_txt", randomValue * bet, currentIconPosition, state);
                case 18:
                    // The upper bound of Next is exclusive, so draw ids 18 to 21 show a value of
                    // 1, 2 or 3.
                    return new MultiSceneIconValueDescription("icon_txt", _rand.Next(1, 4), currentIconPosition, state);
                case 19:
                    return new MultiSceneIconValueDescription("icon_txt", _rand.Next(1, 4), currentIconPosition, state);
                case 20:
                    return new MultiSceneIconValueDescription("icon_txt", _rand.Next(1, 4), currentIconPosition, state);
                case 21:
                    return new MultiSceneIconValueDescription("icon_txt", _rand.Next(1, 4), currentIconPosition, state);
            }
            // Any other draw id gets no fake value.
            return null;
        }

        protected override void SetIconPrice()
        {
	        var currentResponse = _gameStateMachine.CurrentResponse;
	        if (currentResponse.SpecialSymbolGroups == null || !currentResponse.SpecialSymbolGroups.Any(g => g.Type == "SymbolPrize"))
	        {
		        return;
	        }

	        var specialSymbolGroups =
		        currentResponse.SpecialSymbolGroups.Where(g => g.Type == "SymbolPrize");
	        foreach (var specialSymbolGroup in specialSymbolGroups)
	        {
		        var pos = specialSymbolGroup.Positions.FirstOrDefault().GetValueOrDefault();
		        // Drops an earlier description for this position, so the Add below replaces it.
		        if (_valueDescriptions.ContainsKey(pos))
		        {
			        _valueDescriptions.Remove(pos);
		        }
		        // A win of -1 selects the "complete" state; any other win uses the group's SubType
		        // as the state name.
		        var winValue = specialSymbolGroup.TotalJackPotWin == -1 ? "complete" : specialSymbolGroup.SubType;
		        _valueDescriptions.Add(pos, new MultiSceneIconValueDescription("icon_txt", specialSymbolGroup.TotalJackPotWin, pos, winValue));
	        }
        }
    }
}
