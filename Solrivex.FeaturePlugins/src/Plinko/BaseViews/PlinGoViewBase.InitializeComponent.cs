/*
 * Looks up each named scene node under its parent, stores it in a field, and throws
 * ViewVerificationException if any node is missing.
 */
using Solrivex.Common.View;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Plinko.BaseViews
{
    public partial class PlinGoViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// Click handlers are attached only after every lookup succeeds, so a missing node throws
        /// before any handler is subscribed.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root=root;
            
            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
			if(_modes == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");
			
			_hotDealController = _modes.BfSearch<Pulse.Scene.Node>("hotDealController");
			if(_hotDealController == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _hotDealController");
			
			_amount_1 = _hotDealController.BfSearch<Pulse.Scene.BitmapTextNode>("amount_1");
			if(_amount_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _amount_1");
			
			_boosterHolder_1 = _hotDealController.BfSearch<Pulse.Scene.Node>("boosterHolder_1");
			if(_boosterHolder_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _boosterHolder_1");
			
			_hotDealControlleramount = _hotDealController.BfSearch<Pulse.Scene.BitmapTextNode>("amount");
			if(_hotDealControlleramount == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _hotDealControlleramount");
			
			_hotDealDisksTxt = _hotDealController.BfSearch<Pulse.Scene.BitmapTextNode>("hotDealDisksTxt");
			if(_hotDealDisksTxt == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _hotDealDisksTxt");
			
			_hotDealControllerboosterHolder = _hotDealController.BfSearch<Pulse.Scene.Node>("boosterHolder");
			if(_hotDealControllerboosterHolder == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _hotDealControllerboosterHolder");
			
			_hotDealPrizeTxt = _hotDealController.BfSearch<Pulse.Scene.BitmapTextNode>("hotDealPrizeTxt");
			if(_hotDealPrizeTxt == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _hotDealPrizeTxt");
			
			_buyBtn = _hotDealController.BfSearch<Pulse.Scene.ButtonNode>("buyBtn");
			if(_buyBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _buyBtn");
			
			_loyaltyTxt = _buyBtn.BfSearch<Pulse.Scene.BitmapTextNode>("loyaltyTxt");
			if(_loyaltyTxt == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _loyaltyTxt");
			
			_priceTxt = _buyBtn.BfSearch<Pulse.Scene.BitmapTextNode>("priceTxt");
			if(_priceTxt == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _priceTxt");
			
			_bgSound = _modes.BfSearch<Pulse.Scene.Node>("bgSound");
			if(_bgSound == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bgSound");
			
			_tooltips = _modes.BfSearch<Pulse.Scene.Node>("tooltips");
			if(_tooltips == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _tooltips");
			
			_tooltipDiskTxt = _tooltips.BfSearch<Pulse.Scene.BitmapTextNode>("tooltipDiskTxt");
			if(_tooltipDiskTxt == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _tooltipDiskTxt");
			
			_tooltipsBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("tooltipsBtn");
			if(_tooltipsBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _tooltipsBtn");
			
			_round = _modes.BfSearch<Pulse.Scene.Node>("Round");
			if(_round == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round");
			
			_round_2_8_8 = _round.BfSearch<Pulse.Scene.Node>("round_2_8_8");
			if(_round_2_8_8 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_2_8_8");
			
			_round_2_8_7 = _round.BfSearch<Pulse.Scene.Node>("round_2_8_7");
			if(_round_2_8_7 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_2_8_7");
			
			_round_2_8_6 = _round.BfSearch<Pulse.Scene.Node>("round_2_8_6");
			if(_round_2_8_6 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_2_8_6");
			
			_round_2_8_5 = _round.BfSearch<Pulse.Scene.Node>("round_2_8_5");
			if(_round_2_8_5 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_2_8_5");
			
			_round_2_8_4 = _round.BfSearch<Pulse.Scene.Node>("round_2_8_4");
			if(_round_2_8_4 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_2_8_4");
			
			_round_2_8_3 = _round.BfSearch<Pulse.Scene.Node>("round_2_8_3");
			if(_round_2_8_3 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_2_8_3");
			
			_round_2_8_2 = _round.BfSearch<Pulse.Scene.Node>("round_2_8_2");
			if(_round_2_8_2 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_2_8_2");
			
			_round_2_8_1 = _round.BfSearch<Pulse.Scene.Node>("round_2_8_1");
			if(_round_2_8_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_2_8_1");
			
			_round_2_8_0 = _round.BfSearch<Pulse.Scene.Node>("round_2_8_0");
			if(_round_2_8_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_2_8_0");
			
			_round_2_9_9 = _round.BfSearch<Pulse.Scene.Node>("round_2_9_9");
			if(_round_2_9_9 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_2_9_9");
			
			_round_2_9_8 = _round.BfSearch<Pulse.Scene.Node>("round_2_9_8");
			if(_round_2_9_8 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_2_9_8");
			
			_round_2_9_7 = _round.BfSearch<Pulse.Scene.Node>("round_2_9_7");
			if(_round_2_9_7 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_2_9_7");
			
			_round_2_9_6 = _round.BfSearch<Pulse.Scene.Node>("round_2_9_6");
			if(_round_2_9_6 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_2_9_6");
			
			_round_2_9_5 = _round.BfSearch<Pulse.Scene.Node>("round_2_9_5");
			if(_round_2_9_5 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_2_9_5");
			
			_round_2_9_4 = _round.BfSearch<Pulse.Scene.Node>("round_2_9_4");
			if(_round_2_9_4 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_2_9_4");
			
			_round_2_9_3 = _round.BfSearch<Pulse.Scene.Node>("round_2_9_3");
			if(_round_2_9_3 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_2_9_3");
			
			_round_2_9_2 = _round.BfSearch<Pulse.Scene.Node>("round_2_9_2");
			if(_round_2_9_2 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_2_9_2");
			
			_round_2_9_1 = _round.BfSearch<Pulse.Scene.Node>("round_2_9_1");
			if(_round_2_9_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_2_9_1");
			
			_round_2_9_0 = _round.BfSearch<Pulse.Scene.Node>("round_2_9_0");
			if(_round_2_9_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_2_9_0");
			
			_round_2_7_7 = _round.BfSearch<Pulse.Scene.Node>("round_2_7_7");
			if(_round_2_7_7 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_2_7_7");
			
			_round_2_7_6 = _round.BfSearch<Pulse.Scene.Node>("round_2_7_6");
			if(_round_2_7_6 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_2_7_6");
			
			_round_1_7_7 = _round.BfSearch<Pulse.Scene.Node>("round_1_7_7");
			if(_round_1_7_7 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_1_7_7");
			
			_round_2_7_5 = _round.BfSearch<Pulse.Scene.Node>("round_2_7_5");
			if(_round_2_7_5 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_2_7_5");
			
			_round_1_7_6 = _round.BfSearch<Pulse.Scene.Node>("round_1_7_6");
			if(_round_1_7_6 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_1_7_6");
			
			_round_2_7_4 = _round.BfSearch<Pulse.Scene.Node>("round_2_7_4");
			if(_round_2_7_4 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_2_7_4");
			
			_round_1_7_5 = _round.BfSearch<Pulse.Scene.Node>("round_1_7_5");
			if(_round_1_7_5 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_1_7_5");
			
			_round_2_7_3 = _round.BfSearch<Pulse.Scene.Node>("round_2_7_3");
			if(_round_2_7_3 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_2_7_3");
			
			_round_1_7_4 = _round.BfSearch<Pulse.Scene.Node>("round_1_7_4");
			if(_round_1_7_4 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_1_7_4");
			
			_round_2_7_2 = _round.BfSearch<Pulse.Scene.Node>("round_2_7_2");
			if(_round_2_7_2 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_2_7_2");
			
			_round_1_7_3 = _round.BfSearch<Pulse.Scene.Node>("round_1_7_3");
			if(_round_1_7_3 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_1_7_3");
			
			_round_2_7_1 = _round.BfSearch<Pulse.Scene.Node>("round_2_7_1");
			if(_round_2_7_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_2_7_1");
			
			_round_1_7_2 = _round.BfSearch<Pulse.Scene.Node>("round_1_7_2");
			if(_round_1_7_2 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_1_7_2");
			
			_round_2_7_0 = _round.BfSearch<Pulse.Scene.Node>("round_2_7_0");
			if(_round_2_7_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_2_7_0");
			
			_round_1_7_1 = _round.BfSearch<Pulse.Scene.Node>("round_1_7_1");
			if(_round_1_7_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_1_7_1");
			
			_round_2_6_6 = _round.BfSearch<Pulse.Scene.Node>("round_2_6_6");
			if(_round_2_6_6 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_2_6_6");
			
			_round_1_7_0 = _round.BfSearch<Pulse.Scene.Node>("round_1_7_0");
			if(_round_1_7_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_1_7_0");
			
			_round_2_6_5 = _round.BfSearch<Pulse.Scene.Node>("round_2_6_5");
			if(_round_2_6_5 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_2_6_5");
			
			_round_1_6_6 = _round.BfSearch<Pulse.Scene.Node>("round_1_6_6");
			if(_round_1_6_6 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_1_6_6");
			
			_round_2_6_4 = _round.BfSearch<Pulse.Scene.Node>("round_2_6_4");
			if(_round_2_6_4 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_2_6_4");
			
			_round_1_6_5 = _round.BfSearch<Pulse.Scene.Node>("round_1_6_5");
			if(_round_1_6_5 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_1_6_5");
			
			_round_2_6_3 = _round.BfSearch<Pulse.Scene.Node>("round_2_6_3");
			if(_round_2_6_3 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_2_6_3");
			
			_round_1_6_4 = _round.BfSearch<Pulse.Scene.Node>("round_1_6_4");
			if(_round_1_6_4 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_1_6_4");
			
			_round_2_6_2 = _round.BfSearch<Pulse.Scene.Node>("round_2_6_2");
			if(_round_2_6_2 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_2_6_2");
			
			_round_1_6_3 = _round.BfSearch<Pulse.Scene.Node>("round_1_6_3");
			if(_round_1_6_3 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_1_6_3");
			
			_round_2_6_1 = _round.BfSearch<Pulse.Scene.Node>("round_2_6_1");
			if(_round_2_6_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_2_6_1");
			
			_round_1_6_2 = _round.BfSearch<Pulse.Scene.Node>("round_1_6_2");
			if(_round_1_6_2 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_1_6_2");
			
			_round_2_6_0 = _round.BfSearch<Pulse.Scene.Node>("round_2_6_0");
			if(_round_2_6_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_2_6_0");
			
			_round_1_6_1 = _round.BfSearch<Pulse.Scene.Node>("round_1_6_1");
			if(_round_1_6_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_1_6_1");
			
			_round_2_0_0 = _round.BfSearch<Pulse.Scene.Node>("round_2_0_0");
			if(_round_2_0_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_2_0_0");
			
			_round_1_6_0 = _round.BfSearch<Pulse.Scene.Node>("round_1_6_0");
			if(_round_1_6_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_1_6_0");
			
			_round_2_1_1 = _round.BfSearch<Pulse.Scene.Node>("round_2_1_1");
			if(_round_2_1_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_2_1_1");
			
			_round_1_0_0 = _round.BfSearch<Pulse.Scene.Node>("round_1_0_0");
			if(_round_1_0_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_1_0_0");
			
			_round_2_1_0 = _round.BfSearch<Pulse.Scene.Node>("round_2_1_0");
			if(_round_2_1_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_2_1_0");
			
			_round_1_1_1 = _round.BfSearch<Pulse.Scene.Node>("round_1_1_1");
			if(_round_1_1_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_1_1_1");
			
			_round_2_2_2 = _round.BfSearch<Pulse.Scene.Node>("round_2_2_2");
			if(_round_2_2_2 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_2_2_2");
			
			_round_0_0_0 = _round.BfSearch<Pulse.Scene.Node>("round_0_0_0");
			if(_round_0_0_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_0_0_0");
			
			_round_1_1_0 = _round.BfSearch<Pulse.Scene.Node>("round_1_1_0");
			if(_round_1_1_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_1_1_0");
			
			_round_2_2_1 = _round.BfSearch<Pulse.Scene.Node>("round_2_2_1");
			if(_round_2_2_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_2_2_1");
			
			_round_0_1_1 = _round.BfSearch<Pulse.Scene.Node>("round_0_1_1");
			if(_round_0_1_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_0_1_1");
			
			_round_1_2_2 = _round.BfSearch<Pulse.Scene.Node>("round_1_2_2");
			if(_round_1_2_2 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_1_2_2");
			
			_round_2_2_0 = _round.BfSearch<Pulse.Scene.Node>("round_2_2_0");
			if(_round_2_2_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_2_2_0");
			
			_round_0_1_0 = _round.BfSearch<Pulse.Scene.Node>("round_0_1_0");
			if(_round_0_1_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_0_1_0");
			
			_round_1_2_1 = _round.BfSearch<Pulse.Scene.Node>("round_1_2_1");
			if(_round_1_2_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_1_2_1");
			
			_round_2_5_5 = _round.BfSearch<Pulse.Scene.Node>("round_2_5_5");
			if(_round_2_5_5 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_2_5_5");
			
			_round_0_2_2 = _round.BfSearch<Pulse.Scene.Node>("round_0_2_2");
			if(_round_0_2_2 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_0_2_2");
			
			_round_1_2_0 = _round.BfSearch<Pulse.Scene.Node>("round_1_2_0");
			if(_round_1_2_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_1_2_0");
			
			_round_2_5_4 = _round.BfSearch<Pulse.Scene.Node>("round_2_5_4");
			if(_round_2_5_4 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_2_5_4");
			
			_round_0_2_1 = _round.BfSearch<Pulse.Scene.Node>("round_0_2_1");
			if(_round_0_2_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_0_2_1");
			
			_round_1_5_5 = _round.BfSearch<Pulse.Scene.Node>("round_1_5_5");
			if(_round_1_5_5 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_1_5_5");
			
			_round_2_5_3 = _round.BfSearch<Pulse.Scene.Node>("round_2_5_3");
			if(_round_2_5_3 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_2_5_3");
			
			_round_0_2_0 = _round.BfSearch<Pulse.Scene.Node>("round_0_2_0");
			if(_round_0_2_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_0_2_0");
			
			_round_1_5_4 = _round.BfSearch<Pulse.Scene.Node>("round_1_5_4");
			if(_round_1_5_4 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_1_5_4");
			
			_round_2_5_2 = _round.BfSearch<Pulse.Scene.Node>("round_2_5_2");
			if(_round_2_5_2 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_2_5_2");
			
			_round_0_5_5 = _round.BfSearch<Pulse.Scene.Node>("round_0_5_5");
			if(_round_0_5_5 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_0_5_5");
			
			_round_1_5_3 = _round.BfSearch<Pulse.Scene.Node>("round_1_5_3");
			if(_round_1_5_3 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_1_5_3");
			
			_round_2_5_1 = _round.BfSearch<Pulse.Scene.Node>("round_2_5_1");
			if(_round_2_5_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_2_5_1");
			
			_round_0_5_4 = _round.BfSearch<Pulse.Scene.Node>("round_0_5_4");
			if(_round_0_5_4 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_0_5_4");
			
			_round_1_5_2 = _round.BfSearch<Pulse.Scene.Node>("round_1_5_2");
			if(_round_1_5_2 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_1_5_2");
			
			_round_2_5_0 = _round.BfSearch<Pulse.Scene.Node>("round_2_5_0");
			if(_round_2_5_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_2_5_0");
			
			_round_0_5_3 = _round.BfSearch<Pulse.Scene.Node>("round_0_5_3");
			if(_round_0_5_3 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_0_5_3");
			
			_round_1_5_1 = _round.BfSearch<Pulse.Scene.Node>("round_1_5_1");
			if(_round_1_5_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_1_5_1");
			
			_round_2_3_3 = _round.BfSearch<Pulse.Scene.Node>("round_2_3_3");
			if(_round_2_3_3 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_2_3_3");
			
			_round_0_5_2 = _round.BfSearch<Pulse.Scene.Node>("round_0_5_2");
			if(_round_0_5_2 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_0_5_2");
			
			_round_1_5_0 = _round.BfSearch<Pulse.Scene.Node>("round_1_5_0");
			if(_round_1_5_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_1_5_0");
			
			_round_2_3_2 = _round.BfSearch<Pulse.Scene.Node>("round_2_3_2");
			if(_round_2_3_2 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_2_3_2");
			
			_round_0_5_1 = _round.BfSearch<Pulse.Scene.Node>("round_0_5_1");
			if(_round_0_5_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_0_5_1");
			
			_round_1_3_3 = _round.BfSearch<Pulse.Scene.Node>("round_1_3_3");
			if(_round_1_3_3 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_1_3_3");
			
			_round_2_3_1 = _round.BfSearch<Pulse.Scene.Node>("round_2_3_1");
			if(_round_2_3_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_2_3_1");
			
			_round_0_5_0 = _round.BfSearch<Pulse.Scene.Node>("round_0_5_0");
			if(_round_0_5_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_0_5_0");
			
			_round_1_3_2 = _round.BfSearch<Pulse.Scene.Node>("round_1_3_2");
			if(_round_1_3_2 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_1_3_2");
			
			_round_2_3_0 = _round.BfSearch<Pulse.Scene.Node>("round_2_3_0");
			if(_round_2_3_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_2_3_0");
			
			_round_0_3_3 = _round.BfSearch<Pulse.Scene.Node>("round_0_3_3");
			if(_round_0_3_3 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_0_3_3");
			
			_round_1_3_1 = _round.BfSearch<Pulse.Scene.Node>("round_1_3_1");
			if(_round_1_3_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_1_3_1");
			
			_round_2_4_4 = _round.BfSearch<Pulse.Scene.Node>("round_2_4_4");
			if(_round_2_4_4 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_2_4_4");
			
			_round_0_3_2 = _round.BfSearch<Pulse.Scene.Node>("round_0_3_2");
			if(_round_0_3_2 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_0_3_2");
			
			_round_1_3_0 = _round.BfSearch<Pulse.Scene.Node>("round_1_3_0");
			if(_round_1_3_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_1_3_0");
			
			_round_2_4_3 = _round.BfSearch<Pulse.Scene.Node>("round_2_4_3");
			if(_round_2_4_3 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_2_4_3");
			
			_round_0_3_1 = _round.BfSearch<Pulse.Scene.Node>("round_0_3_1");
			if(_round_0_3_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_0_3_1");
			
			_round_1_4_4 = _round.BfSearch<Pulse.Scene.Node>("round_1_4_4");
			if(_round_1_4_4 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_1_4_4");
			
			_round_2_4_2 = _round.BfSearch<Pulse.Scene.Node>("round_2_4_2");
			if(_round_2_4_2 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_2_4_2");
			
			_round_0_3_0 = _round.BfSearch<Pulse.Scene.Node>("round_0_3_0");
			if(_round_0_3_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_0_3_0");
			
			_round_1_4_3 = _round.BfSearch<Pulse.Scene.Node>("round_1_4_3");
			if(_round_1_4_3 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_1_4_3");
			
			_round_2_4_1 = _round.BfSearch<Pulse.Scene.Node>("round_2_4_1");
			if(_round_2_4_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_2_4_1");
			
			_round_0_4_4 = _round.BfSearch<Pulse.Scene.Node>("round_0_4_4");
			if(_round_0_4_4 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_0_4_4");
			
			_round_1_4_2 = _round.BfSearch<Pulse.Scene.Node>("round_1_4_2");
			if(_round_1_4_2 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_1_4_2");
			
			_round_2_4_0 = _round.BfSearch<Pulse.Scene.Node>("round_2_4_0");
			if(_round_2_4_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_2_4_0");
			
			_round_0_4_3 = _round.BfSearch<Pulse.Scene.Node>("round_0_4_3");
			if(_round_0_4_3 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_0_4_3");
			
			_round_1_4_1 = _round.BfSearch<Pulse.Scene.Node>("round_1_4_1");
			if(_round_1_4_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_1_4_1");
			
			_basket_10 = _round.BfSearch<Pulse.Scene.Node>("basket_10");
			if(_basket_10 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _basket_10");
			
			_basket_10basketPrizeController = _basket_10.BfSearch<Pulse.Scene.Node>("basketPrizeController");
			if(_basket_10basketPrizeController == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _basket_10basketPrizeController");
			
			_basket_10basketPrizeControllerprizeTxt = _basket_10basketPrizeController.BfSearch<Pulse.Scene.BitmapTextNode>("prizeTxt");
			if(_basket_10basketPrizeControllerprizeTxt == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _basket_10basketPrizeControllerprizeTxt");
			
			_basket_10basketLights = _basket_10.BfSearch<Pulse.Scene.Node>("basketLights");
			if(_basket_10basketLights == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _basket_10basketLights");
			
			_basket_10basketLightsbasketColor = _basket_10basketLights.BfSearch<Pulse.Scene.Node>("basketColor");
			if(_basket_10basketLightsbasketColor == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _basket_10basketLightsbasketColor");
			
			_round_0_4_2 = _round.BfSearch<Pulse.Scene.Node>("round_0_4_2");
			if(_round_0_4_2 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_0_4_2");
			
			_round_1_4_0 = _round.BfSearch<Pulse.Scene.Node>("round_1_4_0");
			if(_round_1_4_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_1_4_0");
			
			_basket_9 = _round.BfSearch<Pulse.Scene.Node>("basket_9");
			if(_basket_9 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _basket_9");
			
			_basket_9basketPrizeController = _basket_9.BfSearch<Pulse.Scene.Node>("basketPrizeController");
			if(_basket_9basketPrizeController == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _basket_9basketPrizeController");
			
			_basket_9basketPrizeControllerprizeTxt = _basket_9basketPrizeController.BfSearch<Pulse.Scene.BitmapTextNode>("prizeTxt");
			if(_basket_9basketPrizeControllerprizeTxt == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _basket_9basketPrizeControllerprizeTxt");
			
			_basket_9basketLights = _basket_9.BfSearch<Pulse.Scene.Node>("basketLights");
			if(_basket_9basketLights == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _basket_9basketLights");
			
			_basket_9basketLightsbasketColor = _basket_9basketLights.BfSearch<Pulse.Scene.Node>("basketColor");
			if(_basket_9basketLightsbasketColor == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _basket_9basketLightsbasketColor");
			
			_round_0_4_1 = _round.BfSearch<Pulse.Scene.Node>("round_0_4_1");
			if(_round_0_4_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_0_4_1");
			
			_basket_8 = _round.BfSearch<Pulse.Scene.Node>("basket_8");
			if(_basket_8 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _basket_8");
			
			_basket_8basketPrizeController = _basket_8.BfSearch<Pulse.Scene.Node>("basketPrizeController");
			if(_basket_8basketPrizeController == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _basket_8basketPrizeController");
			
			_basket_8basketPrizeControllerprizeTxt = _basket_8basketPrizeController.BfSearch<Pulse.Scene.BitmapTextNode>("prizeTxt");
			if(_basket_8basketPrizeControllerprizeTxt == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _basket_8basketPrizeControllerprizeTxt");
			
			_basket_8basketLights = _basket_8.BfSearch<Pulse.Scene.Node>("basketLights");
			if(_basket_8basketLights == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _basket_8basketLights");
			
			_basket_8basketLightsbasketColor = _basket_8basketLights.BfSearch<Pulse.Scene.Node>("basketColor");
			if(_basket_8basketLightsbasketColor == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _basket_8basketLightsbasketColor");
			
			_round_0_4_0 = _round.BfSearch<Pulse.Scene.Node>("round_0_4_0");
			if(_round_0_4_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round_0_4_0");
			
			_basket_7 = _round.BfSearch<Pulse.Scene.Node>("basket_7");
			if(_basket_7 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _basket_7");
			
			_basket_7basketPrizeController = _basket_7.BfSearch<Pulse.Scene.Node>("basketPrizeController");
			if(_basket_7basketPrizeController == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _basket_7basketPrizeController");
			
			_basket_7basketPrizeControllerprizeTxt = _basket_7basketPrizeController.BfSearch<Pulse.Scene.BitmapTextNode>("prizeTxt");
			if(_basket_7basketPrizeControllerprizeTxt == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _basket_7basketPrizeControllerprizeTxt");
			
			_basket_7basketLights = _basket_7.BfSearch<Pulse.Scene.Node>("basketLights");
			if(_basket_7basketLights == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _basket_7basketLights");
			
			_basket_7basketLightsbasketColor = _basket_7basketLights.BfSearch<Pulse.Scene.Node>("basketColor");
			if(_basket_7basketLightsbasketColor == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _basket_7basketLightsbasketColor");
			
			_basket_6 = _round.BfSearch<Pulse.Scene.Node>("basket_6");
			if(_basket_6 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _basket_6");
			
			_basket_6basketPrizeController = _basket_6.BfSearch<Pulse.Scene.Node>("basketPrizeController");
			if(_basket_6basketPrizeController == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _basket_6basketPrizeController");
			
			_basket_6basketPrizeControllerprizeTxt = _basket_6basketPrizeController.BfSearch<Pulse.Scene.BitmapTextNode>("prizeTxt");
			if(_basket_6basketPrizeControllerprizeTxt == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _basket_6basketPrizeControllerprizeTxt");
			
			_basket_6basketLights = _basket_6.BfSearch<Pulse.Scene.Node>("basketLights");
			if(_basket_6basketLights == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _basket_6basketLights");
			
			_basket_6basketLightsbasketColor = _basket_6basketLights.BfSearch<Pulse.Scene.Node>("basketColor");
			if(_basket_6basketLightsbasketColor == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _basket_6basketLightsbasketColor");
			
			_basket_5 = _round.BfSearch<Pulse.Scene.Node>("basket_5");
			if(_basket_5 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _basket_5");
			
			_basket_5basketPrizeController = _basket_5.BfSearch<Pulse.Scene.Node>("basketPrizeController");
			if(_basket_5basketPrizeController == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _basket_5basketPrizeController");
			
			_basket_5basketPrizeControllerprizeTxt = _basket_5basketPrizeController.BfSearch<Pulse.Scene.BitmapTextNode>("prizeTxt");
			if(_basket_5basketPrizeControllerprizeTxt == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _basket_5basketPrizeControllerprizeTxt");
			
			_basket_5basketLights = _basket_5.BfSearch<Pulse.Scene.Node>("basketLights");
			if(_basket_5basketLights == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _basket_5basketLights");
			
			_basket_5basketLightsbasketColor = _basket_5basketLights.BfSearch<Pulse.Scene.Node>("basketColor");
			if(_basket_5basketLightsbasketColor == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _basket_5basketLightsbasketColor");
			
			_basket_4 = _round.BfSearch<Pulse.Scene.Node>("basket_4");
			if(_basket_4 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _basket_4");
			
			_basket_4basketPrizeController = _basket_4.BfSearch<Pulse.Scene.Node>("basketPrizeController");
			if(_basket_4basketPrizeController == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _basket_4basketPrizeController");
			
			_basket_4basketPrizeControllerprizeTxt = _basket_4basketPrizeController.BfSearch<Pulse.Scene.BitmapTextNode>("prizeTxt");
			if(_basket_4basketPrizeControllerprizeTxt == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _basket_4basketPrizeControllerprizeTxt");
			
			_basket_4basketLights = _basket_4.BfSearch<Pulse.Scene.Node>("basketLights");
			if(_basket_4basketLights == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _basket_4basketLights");
			
			_basket_4basketLightsbasketColor = _basket_4basketLights.BfSearch<Pulse.Scene.Node>("basketColor");
			if(_basket_4basketLightsbasketColor == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _basket_4basketLightsbasketColor");
			
			_basket_3 = _round.BfSearch<Pulse.Scene.Node>("basket_3");
			if(_basket_3 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _basket_3");
			
			_basket_3basketPrizeController = _basket_3.BfSearch<Pulse.Scene.Node>("basketPrizeController");
			if(_basket_3basketPrizeController == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _basket_3basketPrizeController");
			
			_basket_3basketPrizeControllerprizeTxt = _basket_3basketPrizeController.BfSearch<Pulse.Scene.BitmapTextNode>("prizeTxt");
			if(_basket_3basketPrizeControllerprizeTxt == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _basket_3basketPrizeControllerprizeTxt");
			
			_basket_3basketLights = _basket_3.BfSearch<Pulse.Scene.Node>("basketLights");
			if(_basket_3basketLights == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _basket_3basketLights");
			
			_basket_3basketLightsbasketColor = _basket_3basketLights.BfSearch<Pulse.Scene.Node>("basketColor");
			if(_basket_3basketLightsbasketColor == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _basket_3basketLightsbasketColor");
			
			_basket_2 = _round.BfSearch<Pulse.Scene.Node>("basket_2");
			if(_basket_2 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _basket_2");
			
			_basket_2basketPrizeController = _basket_2.BfSearch<Pulse.Scene.Node>("basketPrizeController");
			if(_basket_2basketPrizeController == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _basket_2basketPrizeController");
			
			_basket_2basketPrizeControllerprizeTxt = _basket_2basketPrizeController.BfSearch<Pulse.Scene.BitmapTextNode>("prizeTxt");
			if(_basket_2basketPrizeControllerprizeTxt == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _basket_2basketPrizeControllerprizeTxt");
			
			_basket_2basketLights = _basket_2.BfSearch<Pulse.Scene.Node>("basketLights");
			if(_basket_2basketLights == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _basket_2basketLights");
			
			_basket_2basketLightsbasketColor = _basket_2basketLights.BfSearch<Pulse.Scene.Node>("basketColor");
			if(_basket_2basketLightsbasketColor == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _basket_2basketLightsbasketColor");
			
			_basket_1 = _round.BfSearch<Pulse.Scene.Node>("basket_1");
			if(_basket_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _basket_1");
			
			_basket_1basketPrizeController = _basket_1.BfSearch<Pulse.Scene.Node>("basketPrizeController");
			if(_basket_1basketPrizeController == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _basket_1basketPrizeController");
			
			_basket_1basketPrizeControllerprizeTxt = _basket_1basketPrizeController.BfSearch<Pulse.Scene.BitmapTextNode>("prizeTxt");
			if(_basket_1basketPrizeControllerprizeTxt == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _basket_1basketPrizeControllerprizeTxt");
			
			_basket_1basketLights = _basket_1.BfSearch<Pulse.Scene.Node>("basketLights");
			if(_basket_1basketLights == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _basket_1basketLights");
			
			_basket_1basketLightsbasketColor = _basket_1basketLights.BfSearch<Pulse.Scene.Node>("basketColor");
			if(_basket_1basketLightsbasketColor == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _basket_1basketLightsbasketColor");
			
			_basket_0 = _round.BfSearch<Pulse.Scene.Node>("basket_0");
			if(_basket_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _basket_0");
			
			_basket_0basketPrizeController = _basket_0.BfSearch<Pulse.Scene.Node>("basketPrizeController");
			if(_basket_0basketPrizeController == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _basket_0basketPrizeController");
			
			_basket_0basketPrizeControllerprizeTxt = _basket_0basketPrizeController.BfSearch<Pulse.Scene.BitmapTextNode>("prizeTxt");
			if(_basket_0basketPrizeControllerprizeTxt == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _basket_0basketPrizeControllerprizeTxt");
			
			_basket_0basketLights = _basket_0.BfSearch<Pulse.Scene.Node>("basketLights");
			if(_basket_0basketLights == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _basket_0basketLights");
			
			_basket_0basketLightsbasketColor = _basket_0basketLights.BfSearch<Pulse.Scene.Node>("basketColor");
			if(_basket_0basketLightsbasketColor == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _basket_0basketLightsbasketColor");
			
			_dropBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("dropBtn");
			if(_dropBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _dropBtn");
			
			_diskHolder = _dropBtn.BfSearch<Pulse.Scene.Node>("diskHolder");
			if(_diskHolder == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _diskHolder");
			
			_dropTxtController = _dropBtn.BfSearch<Pulse.Scene.Node>("dropTxtController");
			if(_dropTxtController == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _dropTxtController");
			
			_dropTxt = _dropTxtController.BfSearch<Pulse.Scene.BitmapTextNode>("dropTxt");
			if(_dropTxt == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _dropTxt");
			
			_autoDropLight = _dropBtn.BfSearch<Pulse.Scene.Node>("autoDropLight");
			if(_autoDropLight == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _autoDropLight");
			
			_grandPrizeController = _modes.BfSearch<Pulse.Scene.Node>("grandPrizeController");
			if(_grandPrizeController == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _grandPrizeController");
			
			_grandPrize = _grandPrizeController.BfSearch<Pulse.Scene.Node>("grandPrize");
			if(_grandPrize == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _grandPrize");
			
			_grandPrizeamount = _grandPrize.BfSearch<Pulse.Scene.BitmapTextNode>("amount");
			if(_grandPrizeamount == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _grandPrizeamount");
			
			_grandPrizeboosterHolder = _grandPrize.BfSearch<Pulse.Scene.Node>("boosterHolder");
			if(_grandPrizeboosterHolder == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _grandPrizeboosterHolder");
			
			_grandPrizeTxt = _grandPrize.BfSearch<Pulse.Scene.BitmapTextNode>("grandPrizeTxt");
			if(_grandPrizeTxt == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _grandPrizeTxt");
			
			_timerStates = _modes.BfSearch<Pulse.Scene.Node>("timerStates");
			if(_timerStates == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _timerStates");
			
			_timerTxt = _timerStates.BfSearch<Pulse.Scene.BitmapTextNode>("timerTxt");
			if(_timerTxt == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _timerTxt");
			
			_infoBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("infoBtn");
			if(_infoBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _infoBtn");
			
			_roundsBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("roundsBtn");
			if(_roundsBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _roundsBtn");
			
			_closeBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("closeBtn");
			if(_closeBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
			_buyBtn.Clicked += OnbuyBtnClicked;
			_tooltipsBtn.Clicked += OntooltipsBtnClicked;
			_dropBtn.Clicked += OndropBtnClicked;
			_infoBtn.Clicked += OninfoBtnClicked;
			_roundsBtn.Clicked += OnroundsBtnClicked;
			_closeBtn.Clicked += OncloseBtnClicked;
        }
    }
}
