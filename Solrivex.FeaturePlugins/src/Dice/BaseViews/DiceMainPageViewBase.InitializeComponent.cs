/*
 * Looks up named child nodes into fields, throwing if any is missing, then attaches button click
 * handlers.
 */
namespace Solrivex.FeaturePlugins.Dice.BaseViews
{
    using global::Pulse.Scene;
    using Solrivex.Common.View;
    
    
    public partial class DiceMainPageViewBase : Node
    {
        
        /// <summary>
        /// Handlers attach only if every lookup succeeds; nested lookups search within nodes found
        /// earlier.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            this._root = root;
            _modes = this._root.BfSearch<Node>("Modes");
            if ((this._modes == null))
            {
                throw new ViewVerificationException("Can not find field _modes");
            }
            _soundsStates = this._modes.BfSearch<Node>("soundsStates");
            if ((this._soundsStates == null))
            {
                throw new ViewVerificationException("Can not find field _soundsStates");
            }
            _tutorialHolder = this._modes.BfSearch<Node>("tutorialHolder");
            if ((this._tutorialHolder == null))
            {
                throw new ViewVerificationException("Can not find field _tutorialHolder");
            }
            _tutorial = this._modes.BfSearch<Node>("tutorial");
            if ((this._tutorial == null))
            {
                throw new ViewVerificationException("Can not find field _tutorial");
            }
            _panelDiceCollect = this._modes.BfSearch<Node>("panelDiceCollect");
            if ((this._panelDiceCollect == null))
            {
                throw new ViewVerificationException("Can not find field _panelDiceCollect");
            }
            _winTooltip = this._modes.BfSearch<Node>("winTooltip");
            if ((this._winTooltip == null))
            {
                throw new ViewVerificationException("Can not find field _winTooltip");
            }
            _bonusTooltip = this._modes.BfSearch<Node>("bonusTooltip");
            if ((this._bonusTooltip == null))
            {
                throw new ViewVerificationException("Can not find field _bonusTooltip");
            }
            _yetiTooltip = this._modes.BfSearch<Node>("yetiTooltip");
            if ((this._yetiTooltip == null))
            {
                throw new ViewVerificationException("Can not find field _yetiTooltip");
            }
            _diceRollHolder = this._modes.BfSearch<Node>("DiceRollHolder");
            if ((this._diceRollHolder == null))
            {
                throw new ViewVerificationException("Can not find field _diceRollHolder");
            }
            _figureHolder = this._modes.BfSearch<Node>("figureHolder");
            if ((this._figureHolder == null))
            {
                throw new ViewVerificationException("Can not find field _figureHolder");
            }
            _yetiTooltipBtn = this._modes.BfSearch<ButtonNode>("yetiTooltipBtn");
            if ((this._yetiTooltipBtn == null))
            {
                throw new ViewVerificationException("Can not find field _yetiTooltipBtn");
            }
            _sector_0 = this._modes.BfSearch<Node>("sector_0");
            if ((this._sector_0 == null))
            {
                throw new ViewVerificationException("Can not find field _sector_0");
            }
            _sector_0playingFigureHolder = this._sector_0.BfSearch<Node>("playingFigureHolder");
            if ((this._sector_0playingFigureHolder == null))
            {
                throw new ViewVerificationException("Can not find field _sector_0playingFigureHolder");
            }
            _sector_0sectorPrizeStates = this._sector_0.BfSearch<Node>("sectorPrizeStates");
            if ((this._sector_0sectorPrizeStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_0sectorPrizeStates");
            }
            _sector_0sectorPrizeStatesprizeStates = this._sector_0sectorPrizeStates.BfSearch<Node>("prizeStates");
            if ((this._sector_0sectorPrizeStatesprizeStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_0sectorPrizeStatesprizeStates");
            }
            _sector_0sectorPrizeStatesprizeStatescoinPrizeText = this._sector_0sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("coinPrizeText");
            if ((this._sector_0sectorPrizeStatesprizeStatescoinPrizeText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_0sectorPrizeStatesprizeStatescoinPrizeText");
            }
            _sector_0sectorPrizeStatesprizeStatescakeMultiplierText = this._sector_0sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("cakeMultiplierText");
            if ((this._sector_0sectorPrizeStatesprizeStatescakeMultiplierText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_0sectorPrizeStatesprizeStatescakeMultiplierText");
            }
            _sector_0sectorPrizeStatesprizeStatesdoubleChargeTimerText = this._sector_0sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("doubleChargeTimerText");
            if ((this._sector_0sectorPrizeStatesprizeStatesdoubleChargeTimerText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_0sectorPrizeStatesprizeStatesdoubleChargeTimerText");
            }
            _sector_0sectorColorStates = this._sector_0.BfSearch<Node>("sectorColorStates");
            if ((this._sector_0sectorColorStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_0sectorColorStates");
            }
            _sector_23 = this._modes.BfSearch<Node>("sector_23");
            if ((this._sector_23 == null))
            {
                throw new ViewVerificationException("Can not find field _sector_23");
            }
            _sector_23playingFigureHolder = this._sector_23.BfSearch<Node>("playingFigureHolder");
            if ((this._sector_23playingFigureHolder == null))
            {
                throw new ViewVerificationException("Can not find field _sector_23playingFigureHolder");
            }
            _sector_23sectorPrizeStates = this._sector_23.BfSearch<Node>("sectorPrizeStates");
            if ((this._sector_23sectorPrizeStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_23sectorPrizeStates");
            }
            _sector_23sectorPrizeStatesprizeStates = this._sector_23sectorPrizeStates.BfSearch<Node>("prizeStates");
            if ((this._sector_23sectorPrizeStatesprizeStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_23sectorPrizeStatesprizeStates");
            }
            _sector_23sectorPrizeStatesprizeStatescoinPrizeText = this._sector_23sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("coinPrizeText");
            if ((this._sector_23sectorPrizeStatesprizeStatescoinPrizeText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_23sectorPrizeStatesprizeStatescoinPrizeText");
            }
            _sector_23sectorPrizeStatesprizeStatescakeMultiplierText = this._sector_23sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("cakeMultiplierText");
            if ((this._sector_23sectorPrizeStatesprizeStatescakeMultiplierText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_23sectorPrizeStatesprizeStatescakeMultiplierText");
            }
            _sector_23sectorPrizeStatesprizeStatesdoubleChargeTimerText = this._sector_23sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("doubleChargeTimerText");
            if ((this._sector_23sectorPrizeStatesprizeStatesdoubleChargeTimerText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_23sectorPrizeStatesprizeStatesdoubleChargeTimerText");
            }
            _sector_23sectorColorStates = this._sector_23.BfSearch<Node>("sectorColorStates");
            if ((this._sector_23sectorColorStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_23sectorColorStates");
            }
            _sector_1 = this._modes.BfSearch<Node>("sector_1");
            if ((this._sector_1 == null))
            {
                throw new ViewVerificationException("Can not find field _sector_1");
            }
            _sector_1playingFigureHolder = this._sector_1.BfSearch<Node>("playingFigureHolder");
            if ((this._sector_1playingFigureHolder == null))
            {
                throw new ViewVerificationException("Can not find field _sector_1playingFigureHolder");
            }
            _sector_1sectorPrizeStates = this._sector_1.BfSearch<Node>("sectorPrizeStates");
            if ((this._sector_1sectorPrizeStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_1sectorPrizeStates");
            }
            _sector_1sectorPrizeStatesprizeStates = this._sector_1sectorPrizeStates.BfSearch<Node>("prizeStates");
            if ((this._sector_1sectorPrizeStatesprizeStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_1sectorPrizeStatesprizeStates");
            }
            _sector_1sectorPrizeStatesprizeStatescoinPrizeText = this._sector_1sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("coinPrizeText");
            if ((this._sector_1sectorPrizeStatesprizeStatescoinPrizeText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_1sectorPrizeStatesprizeStatescoinPrizeText");
            }
            _sector_1sectorPrizeStatesprizeStatescakeMultiplierText = this._sector_1sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("cakeMultiplierText");
            if ((this._sector_1sectorPrizeStatesprizeStatescakeMultiplierText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_1sectorPrizeStatesprizeStatescakeMultiplierText");
            }
            _sector_1sectorPrizeStatesprizeStatesdoubleChargeTimerText = this._sector_1sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("doubleChargeTimerText");
            if ((this._sector_1sectorPrizeStatesprizeStatesdoubleChargeTimerText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_1sectorPrizeStatesprizeStatesdoubleChargeTimerText");
            }
            _sector_1sectorColorStates = this._sector_1.BfSearch<Node>("sectorColorStates");
            if ((this._sector_1sectorColorStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_1sectorColorStates");
            }
            _sector_22 = this._modes.BfSearch<Node>("sector_22");
            if ((this._sector_22 == null))
            {
                throw new ViewVerificationException("Can not find field _sector_22");
            }
            _sector_22playingFigureHolder = this._sector_22.BfSearch<Node>("playingFigureHolder");
            if ((this._sector_22playingFigureHolder == null))
            {
                throw new ViewVerificationException("Can not find field _sector_22playingFigureHolder");
            }
            _sector_22sectorPrizeStates = this._sector_22.BfSearch<Node>("sectorPrizeStates");
            if ((this._sector_22sectorPrizeStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_22sectorPrizeStates");
            }
            _sector_22sectorPrizeStatesprizeStates = this._sector_22sectorPrizeStates.BfSearch<Node>("prizeStates");
            if ((this._sector_22sectorPrizeStatesprizeStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_22sectorPrizeStatesprizeStates");
            }
            _sector_22sectorPrizeStatesprizeStatescoinPrizeText = this._sector_22sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("coinPrizeText");
            if ((this._sector_22sectorPrizeStatesprizeStatescoinPrizeText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_22sectorPrizeStatesprizeStatescoinPrizeText");
            }
            _sector_22sectorPrizeStatesprizeStatescakeMultiplierText = this._sector_22sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("cakeMultiplierText");
            if ((this._sector_22sectorPrizeStatesprizeStatescakeMultiplierText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_22sectorPrizeStatesprizeStatescakeMultiplierText");
            }
            _sector_22sectorPrizeStatesprizeStatesdoubleChargeTimerText = this._sector_22sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("doubleChargeTimerText");
            if ((this._sector_22sectorPrizeStatesprizeStatesdoubleChargeTimerText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_22sectorPrizeStatesprizeStatesdoubleChargeTimerText");
            }
            _sector_22sectorColorStates = this._sector_22.BfSearch<Node>("sectorColorStates");
            if ((this._sector_22sectorColorStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_22sectorColorStates");
            }
            _sector_2 = this._modes.BfSearch<Node>("sector_2");
            if ((this._sector_2 == null))
            {
                throw new ViewVerificationException("Can not find field _sector_2");
            }
            _sector_2playingFigureHolder = this._sector_2.BfSearch<Node>("playingFigureHolder");
            if ((this._sector_2playingFigureHolder == null))
            {
                throw new ViewVerificationException("Can not find field _sector_2playingFigureHolder");
            }
            _sector_2sectorPrizeStates = this._sector_2.BfSearch<Node>("sectorPrizeStates");
            if ((this._sector_2sectorPrizeStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_2sectorPrizeStates");
            }
            _sector_2sectorPrizeStatesprizeStates = this._sector_2sectorPrizeStates.BfSearch<Node>("prizeStates");
            if ((this._sector_2sectorPrizeStatesprizeStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_2sectorPrizeStatesprizeStates");
            }
            _sector_2sectorPrizeStatesprizeStatescoinPrizeText = this._sector_2sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("coinPrizeText");
            if ((this._sector_2sectorPrizeStatesprizeStatescoinPrizeText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_2sectorPrizeStatesprizeStatescoinPrizeText");
            }
            _sector_2sectorPrizeStatesprizeStatescakeMultiplierText = this._sector_2sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("cakeMultiplierText");
            if ((this._sector_2sectorPrizeStatesprizeStatescakeMultiplierText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_2sectorPrizeStatesprizeStatescakeMultiplierText");
            }
            _sector_2sectorPrizeStatesprizeStatesdoubleChargeTimerText = this._sector_2sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("doubleChargeTimerText");
            if ((this._sector_2sectorPrizeStatesprizeStatesdoubleChargeTimerText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_2sectorPrizeStatesprizeStatesdoubleChargeTimerText");
            }
            _sector_2sectorColorStates = this._sector_2.BfSearch<Node>("sectorColorStates");
            if ((this._sector_2sectorColorStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_2sectorColorStates");
            }
            _sector_21 = this._modes.BfSearch<Node>("sector_21");
            if ((this._sector_21 == null))
            {
                throw new ViewVerificationException("Can not find field _sector_21");
            }
            _sector_21playingFigureHolder = this._sector_21.BfSearch<Node>("playingFigureHolder");
            if ((this._sector_21playingFigureHolder == null))
            {
                throw new ViewVerificationException("Can not find field _sector_21playingFigureHolder");
            }
            _sector_21sectorPrizeStates = this._sector_21.BfSearch<Node>("sectorPrizeStates");
            if ((this._sector_21sectorPrizeStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_21sectorPrizeStates");
            }
            _sector_21sectorPrizeStatesprizeStates = this._sector_21sectorPrizeStates.BfSearch<Node>("prizeStates");
            if ((this._sector_21sectorPrizeStatesprizeStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_21sectorPrizeStatesprizeStates");
            }
            _sector_21sectorPrizeStatesprizeStatescoinPrizeText = this._sector_21sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("coinPrizeText");
            if ((this._sector_21sectorPrizeStatesprizeStatescoinPrizeText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_21sectorPrizeStatesprizeStatescoinPrizeText");
            }
            _sector_21sectorPrizeStatesprizeStatescakeMultiplierText = this._sector_21sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("cakeMultiplierText");
            if ((this._sector_21sectorPrizeStatesprizeStatescakeMultiplierText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_21sectorPrizeStatesprizeStatescakeMultiplierText");
            }
            _sector_21sectorPrizeStatesprizeStatesdoubleChargeTimerText = this._sector_21sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("doubleChargeTimerText");
            if ((this._sector_21sectorPrizeStatesprizeStatesdoubleChargeTimerText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_21sectorPrizeStatesprizeStatesdoubleChargeTimerText");
            }
            _sector_21sectorColorStates = this._sector_21.BfSearch<Node>("sectorColorStates");
            if ((this._sector_21sectorColorStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_21sectorColorStates");
            }
            _sector_3 = this._modes.BfSearch<Node>("sector_3");
            if ((this._sector_3 == null))
            {
                throw new ViewVerificationException("Can not find field _sector_3");
            }
            _sector_3playingFigureHolder = this._sector_3.BfSearch<Node>("playingFigureHolder");
            if ((this._sector_3playingFigureHolder == null))
            {
                throw new ViewVerificationException("Can not find field _sector_3playingFigureHolder");
            }
            _sector_3sectorPrizeStates = this._sector_3.BfSearch<Node>("sectorPrizeStates");
            if ((this._sector_3sectorPrizeStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_3sectorPrizeStates");
            }
            _sector_3sectorPrizeStatesprizeStates = this._sector_3sectorPrizeStates.BfSearch<Node>("prizeStates");
            if ((this._sector_3sectorPrizeStatesprizeStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_3sectorPrizeStatesprizeStates");
            }
            _sector_3sectorPrizeStatesprizeStatescoinPrizeText = this._sector_3sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("coinPrizeText");
            if ((this._sector_3sectorPrizeStatesprizeStatescoinPrizeText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_3sectorPrizeStatesprizeStatescoinPrizeText");
            }
            _sector_3sectorPrizeStatesprizeStatescakeMultiplierText = this._sector_3sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("cakeMultiplierText");
            if ((this._sector_3sectorPrizeStatesprizeStatescakeMultiplierText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_3sectorPrizeStatesprizeStatescakeMultiplierText");
            }
            _sector_3sectorPrizeStatesprizeStatesdoubleChargeTimerText = this._sector_3sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("doubleChargeTimerText");
            if ((this._sector_3sectorPrizeStatesprizeStatesdoubleChargeTimerText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_3sectorPrizeStatesprizeStatesdoubleChargeTimerText");
            }
            _sector_3sectorColorStates = this._sector_3.BfSearch<Node>("sectorColorStates");
            if ((this._sector_3sectorColorStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_3sectorColorStates");
            }
            _sector_20 = this._modes.BfSearch<Node>("sector_20");
            if ((this._sector_20 == null))
            {
                throw new ViewVerificationException("Can not find field _sector_20");
            }
            _sector_20playingFigureHolder = this._sector_20.BfSearch<Node>("playingFigureHolder");
            if ((this._sector_20playingFigureHolder == null))
            {
                throw new ViewVerificationException("Can not find field _sector_20playingFigureHolder");
            }
            _sector_20sectorPrizeStates = this._sector_20.BfSearch<Node>("sectorPrizeStates");
            if ((this._sector_20sectorPrizeStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_20sectorPrizeStates");
            }
            _sector_20sectorPrizeStatesprizeStates = this._sector_20sectorPrizeStates.BfSearch<Node>("prizeStates");
            if ((this._sector_20sectorPrizeStatesprizeStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_20sectorPrizeStatesprizeStates");
            }
            _sector_20sectorPrizeStatesprizeStatescoinPrizeText = this._sector_20sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("coinPrizeText");
            if ((this._sector_20sectorPrizeStatesprizeStatescoinPrizeText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_20sectorPrizeStatesprizeStatescoinPrizeText");
            }
            _sector_20sectorPrizeStatesprizeStatescakeMultiplierText = this._sector_20sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("cakeMultiplierText");
            if ((this._sector_20sectorPrizeStatesprizeStatescakeMultiplierText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_20sectorPrizeStatesprizeStatescakeMultiplierText");
            }
            _sector_20sectorPrizeStatesprizeStatesdoubleChargeTimerText = this._sector_20sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("doubleChargeTimerText");
            if ((this._sector_20sectorPrizeStatesprizeStatesdoubleChargeTimerText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_20sectorPrizeStatesprizeStatesdoubleChargeTimerText");
            }
            _sector_20sectorColorStates = this._sector_20.BfSearch<Node>("sectorColorStates");
            if ((this._sector_20sectorColorStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_20sectorColorStates");
            }
            _sector_4 = this._modes.BfSearch<Node>("sector_4");
            if ((this._sector_4 == null))
            {
                throw new ViewVerificationException("Can not find field _sector_4");
            }
            _sector_4playingFigureHolder = this._sector_4.BfSearch<Node>("playingFigureHolder");
            if ((this._sector_4playingFigureHolder == null))
            {
                throw new ViewVerificationException("Can not find field _sector_4playingFigureHolder");
            }
            _sector_4sectorPrizeStates = this._sector_4.BfSearch<Node>("sectorPrizeStates");
            if ((this._sector_4sectorPrizeStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_4sectorPrizeStates");
            }
            _sector_4sectorPrizeStatesprizeStates = this._sector_4sectorPrizeStates.BfSearch<Node>("prizeStates");
            if ((this._sector_4sectorPrizeStatesprizeStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_4sectorPrizeStatesprizeStates");
            }
            _sector_4sectorPrizeStatesprizeStatescoinPrizeText = this._sector_4sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("coinPrizeText");
            if ((this._sector_4sectorPrizeStatesprizeStatescoinPrizeText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_4sectorPrizeStatesprizeStatescoinPrizeText");
            }
            _sector_4sectorPrizeStatesprizeStatescakeMultiplierText = this._sector_4sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("cakeMultiplierText");
            if ((this._sector_4sectorPrizeStatesprizeStatescakeMultiplierText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_4sectorPrizeStatesprizeStatescakeMultiplierText");
            }
            _sector_4sectorPrizeStatesprizeStatesdoubleChargeTimerText = this._sector_4sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("doubleChargeTimerText");
            if ((this._sector_4sectorPrizeStatesprizeStatesdoubleChargeTimerText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_4sectorPrizeStatesprizeStatesdoubleChargeTimerText");
            }
            _sector_4sectorColorStates = this._sector_4.BfSearch<Node>("sectorColorStates");
            if ((this._sector_4sectorColorStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_4sectorColorStates");
            }
            _sector_19 = this._modes.BfSearch<Node>("sector_19");
            if ((this._sector_19 == null))
            {
                throw new ViewVerificationException("Can not find field _sector_19");
            }
            _sector_19playingFigureHolder = this._sector_19.BfSearch<Node>("playingFigureHolder");
            if ((this._sector_19playingFigureHolder == null))
            {
                throw new ViewVerificationException("Can not find field _sector_19playingFigureHolder");
            }
            _sector_19sectorPrizeStates = this._sector_19.BfSearch<Node>("sectorPrizeStates");
            if ((this._sector_19sectorPrizeStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_19sectorPrizeStates");
            }
            _sector_19sectorPrizeStatesprizeStates = this._sector_19sectorPrizeStates.BfSearch<Node>("prizeStates");
            if ((this._sector_19sectorPrizeStatesprizeStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_19sectorPrizeStatesprizeStates");
            }
            _sector_19sectorPrizeStatesprizeStatescoinPrizeText = this._sector_19sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("coinPrizeText");
            if ((this._sector_19sectorPrizeStatesprizeStatescoinPrizeText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_19sectorPrizeStatesprizeStatescoinPrizeText");
            }
            _sector_19sectorPrizeStatesprizeStatescakeMultiplierText = this._sector_19sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("cakeMultiplierText");
            if ((this._sector_19sectorPrizeStatesprizeStatescakeMultiplierText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_19sectorPrizeStatesprizeStatescakeMultiplierText");
            }
            _sector_19sectorPrizeStatesprizeStatesdoubleChargeTimerText = this._sector_19sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("doubleChargeTimerText");
            if ((this._sector_19sectorPrizeStatesprizeStatesdoubleChargeTimerText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_19sectorPrizeStatesprizeStatesdoubleChargeTimerText");
            }
            _sector_19sectorColorStates = this._sector_19.BfSearch<Node>("sectorColorStates");
            if ((this._sector_19sectorColorStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_19sectorColorStates");
            }
            _sector_5 = this._modes.BfSearch<Node>("sector_5");
            if ((this._sector_5 == null))
            {
                throw new ViewVerificationException("Can not find field _sector_5");
            }
            _sector_5playingFigureHolder = this._sector_5.BfSearch<Node>("playingFigureHolder");
            if ((this._sector_5playingFigureHolder == null))
            {
                throw new ViewVerificationException("Can not find field _sector_5playingFigureHolder");
            }
            _sector_5sectorPrizeStates = this._sector_5.BfSearch<Node>("sectorPrizeStates");
            if ((this._sector_5sectorPrizeStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_5sectorPrizeStates");
            }
            _sector_5sectorPrizeStatesprizeStates = this._sector_5sectorPrizeStates.BfSearch<Node>("prizeStates");
            if ((this._sector_5sectorPrizeStatesprizeStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_5sectorPrizeStatesprizeStates");
            }
            _sector_5sectorPrizeStatesprizeStatescoinPrizeText = this._sector_5sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("coinPrizeText");
            if ((this._sector_5sectorPrizeStatesprizeStatescoinPrizeText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_5sectorPrizeStatesprizeStatescoinPrizeText");
            }
            _sector_5sectorPrizeStatesprizeStatescakeMultiplierText = this._sector_5sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("cakeMultiplierText");
            if ((this._sector_5sectorPrizeStatesprizeStatescakeMultiplierText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_5sectorPrizeStatesprizeStatescakeMultiplierText");
            }
            _sector_5sectorPrizeStatesprizeStatesdoubleChargeTimerText = this._sector_5sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("doubleChargeTimerText");
            if ((this._sector_5sectorPrizeStatesprizeStatesdoubleChargeTimerText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_5sectorPrizeStatesprizeStatesdoubleChargeTimerText");
            }
            _sector_5sectorColorStates = this._sector_5.BfSearch<Node>("sectorColorStates");
            if ((this._sector_5sectorColorStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_5sectorColorStates");
            }
            _yetiHolder = this._modes.BfSearch<Node>("yetiHolder");
            if ((this._yetiHolder == null))
            {
                throw new ViewVerificationException("Can not find field _yetiHolder");
            }
            _sector_18 = this._modes.BfSearch<Node>("sector_18");
            if ((this._sector_18 == null))
            {
                throw new ViewVerificationException("Can not find field _sector_18");
            }
            _sector_18playingFigureHolder = this._sector_18.BfSearch<Node>("playingFigureHolder");
            if ((this._sector_18playingFigureHolder == null))
            {
                throw new ViewVerificationException("Can not find field _sector_18playingFigureHolder");
            }
            _sector_18sectorPrizeStates = this._sector_18.BfSearch<Node>("sectorPrizeStates");
            if ((this._sector_18sectorPrizeStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_18sectorPrizeStates");
            }
            _sector_18sectorPrizeStatesprizeStates = this._sector_18sectorPrizeStates.BfSearch<Node>("prizeStates");
            if ((this._sector_18sectorPrizeStatesprizeStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_18sectorPrizeStatesprizeStates");
            }
            _sector_18sectorPrizeStatesprizeStatescoinPrizeText = this._sector_18sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("coinPrizeText");
            if ((this._sector_18sectorPrizeStatesprizeStatescoinPrizeText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_18sectorPrizeStatesprizeStatescoinPrizeText");
            }
            _sector_18sectorPrizeStatesprizeStatescakeMultiplierText = this._sector_18sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("cakeMultiplierText");
            if ((this._sector_18sectorPrizeStatesprizeStatescakeMultiplierText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_18sectorPrizeStatesprizeStatescakeMultiplierText");
            }
            _sector_18sectorPrizeStatesprizeStatesdoubleChargeTimerText = this._sector_18sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("doubleChargeTimerText");
            if ((this._sector_18sectorPrizeStatesprizeStatesdoubleChargeTimerText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_18sectorPrizeStatesprizeStatesdoubleChargeTimerText");
            }
            _sector_18sectorColorStates = this._sector_18.BfSearch<Node>("sectorColorStates");
            if ((this._sector_18sectorColorStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_18sectorColorStates");
            }
            _sector_6 = this._modes.BfSearch<Node>("sector_6");
            if ((this._sector_6 == null))
            {
                throw new ViewVerificationException("Can not find field _sector_6");
            }
            _sector_6playingFigureHolder = this._sector_6.BfSearch<Node>("playingFigureHolder");
            if ((this._sector_6playingFigureHolder == null))
            {
                throw new ViewVerificationException("Can not find field _sector_6playingFigureHolder");
            }
            _sector_6sectorPrizeStates = this._sector_6.BfSearch<Node>("sectorPrizeStates");
            if ((this._sector_6sectorPrizeStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_6sectorPrizeStates");
            }
            _sector_6sectorPrizeStatesprizeStates = this._sector_6sectorPrizeStates.BfSearch<Node>("prizeStates");
            if ((this._sector_6sectorPrizeStatesprizeStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_6sectorPrizeStatesprizeStates");
            }
            _sector_6sectorPrizeStatesprizeStatescoinPrizeText = this._sector_6sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("coinPrizeText");
            if ((this._sector_6sectorPrizeStatesprizeStatescoinPrizeText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_6sectorPrizeStatesprizeStatescoinPrizeText");
            }
            _sector_6sectorPrizeStatesprizeStatescakeMultiplierText = this._sector_6sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("cakeMultiplierText");
            if ((this._sector_6sectorPrizeStatesprizeStatescakeMultiplierText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_6sectorPrizeStatesprizeStatescakeMultiplierText");
            }
            _sector_6sectorPrizeStatesprizeStatesdoubleChargeTimerText = this._sector_6sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("doubleChargeTimerText");
            if ((this._sector_6sectorPrizeStatesprizeStatesdoubleChargeTimerText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_6sectorPrizeStatesprizeStatesdoubleChargeTimerText");
            }
            _sector_6sectorColorStates = this._sector_6.BfSearch<Node>("sectorColorStates");
            if ((this._sector_6sectorColorStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_6sectorColorStates");
            }
            _sector_17 = this._modes.BfSearch<Node>("sector_17");
            if ((this._sector_17 == null))
            {
                throw new ViewVerificationException("Can not find field _sector_17");
            }
            _sector_17playingFigureHolder = this._sector_17.BfSearch<Node>("playingFigureHolder");
            if ((this._sector_17playingFigureHolder == null))
            {
                throw new ViewVerificationException("Can not find field _sector_17playingFigureHolder");
            }
            _sector_17sectorPrizeStates = this._sector_17.BfSearch<Node>("sectorPrizeStates");
            if ((this._sector_17sectorPrizeStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_17sectorPrizeStates");
            }
            _sector_17sectorPrizeStatesprizeStates = this._sector_17sectorPrizeStates.BfSearch<Node>("prizeStates");
            if ((this._sector_17sectorPrizeStatesprizeStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_17sectorPrizeStatesprizeStates");
            }
            _sector_17sectorPrizeStatesprizeStatescoinPrizeText = this._sector_17sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("coinPrizeText");
            if ((this._sector_17sectorPrizeStatesprizeStatescoinPrizeText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_17sectorPrizeStatesprizeStatescoinPrizeText");
            }
            _sector_17sectorPrizeStatesprizeStatescakeMultiplierText = this._sector_17sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("cakeMultiplierText");
            if ((this._sector_17sectorPrizeStatesprizeStatescakeMultiplierText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_17sectorPrizeStatesprizeStatescakeMultiplierText");
            }
            _sector_17sectorPrizeStatesprizeStatesdoubleChargeTimerText = this._sector_17sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("doubleChargeTimerText");
            if ((this._sector_17sectorPrizeStatesprizeStatesdoubleChargeTimerText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_17sectorPrizeStatesprizeStatesdoubleChargeTimerText");
            }
            _sector_17sectorColorStates = this._sector_17.BfSearch<Node>("sectorColorStates");
            if ((this._sector_17sectorColorStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_17sectorColorStates");
            }
            _sector_7 = this._modes.BfSearch<Node>("sector_7");
            if ((this._sector_7 == null))
            {
                throw new ViewVerificationException("Can not find field _sector_7");
            }
            _sector_7playingFigureHolder = this._sector_7.BfSearch<Node>("playingFigureHolder");
            if ((this._sector_7playingFigureHolder == null))
            {
                throw new ViewVerificationException("Can not find field _sector_7playingFigureHolder");
            }
            _sector_7sectorPrizeStates = this._sector_7.BfSearch<Node>("sectorPrizeStates");
            if ((this._sector_7sectorPrizeStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_7sectorPrizeStates");
            }
            _sector_7sectorPrizeStatesprizeStates = this._sector_7sectorPrizeStates.BfSearch<Node>("prizeStates");
            if ((this._sector_7sectorPrizeStatesprizeStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_7sectorPrizeStatesprizeStates");
            }
            _sector_7sectorPrizeStatesprizeStatescoinPrizeText = this._sector_7sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("coinPrizeText");
            if ((this._sector_7sectorPrizeStatesprizeStatescoinPrizeText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_7sectorPrizeStatesprizeStatescoinPrizeText");
            }
            _sector_7sectorPrizeStatesprizeStatescakeMultiplierText = this._sector_7sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("cakeMultiplierText");
            if ((this._sector_7sectorPrizeStatesprizeStatescakeMultiplierText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_7sectorPrizeStatesprizeStatescakeMultiplierText");
            }
            _sector_7sectorPrizeStatesprizeStatesdoubleChargeTimerText = this._sector_7sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("doubleChargeTimerText");
            if ((this._sector_7sectorPrizeStatesprizeStatesdoubleChargeTimerText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_7sectorPrizeStatesprizeStatesdoubleChargeTimerText");
            }
            _sector_7sectorColorStates = this._sector_7.BfSearch<Node>("sectorColorStates");
            if ((this._sector_7sectorColorStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_7sectorColorStates");
            }
            _sector_16 = this._modes.BfSearch<Node>("sector_16");
            if ((this._sector_16 == null))
            {
                throw new ViewVerificationException("Can not find field _sector_16");
            }
            _sector_16playingFigureHolder = this._sector_16.BfSearch<Node>("playingFigureHolder");
            if ((this._sector_16playingFigureHolder == null))
            {
                throw new ViewVerificationException("Can not find field _sector_16playingFigureHolder");
            }
            _sector_16sectorPrizeStates = this._sector_16.BfSearch<Node>("sectorPrizeStates");
            if ((this._sector_16sectorPrizeStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_16sectorPrizeStates");
            }
            _sector_16sectorPrizeStatesprizeStates = this._sector_16sectorPrizeStates.BfSearch<Node>("prizeStates");
            if ((this._sector_16sectorPrizeStatesprizeStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_16sectorPrizeStatesprizeStates");
            }
            _sector_16sectorPrizeStatesprizeStatescoinPrizeText = this._sector_16sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("coinPrizeText");
            if ((this._sector_16sectorPrizeStatesprizeStatescoinPrizeText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_16sectorPrizeStatesprizeStatescoinPrizeText");
            }
            _sector_16sectorPrizeStatesprizeStatescakeMultiplierText = this._sector_16sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("cakeMultiplierText");
            if ((this._sector_16sectorPrizeStatesprizeStatescakeMultiplierText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_16sectorPrizeStatesprizeStatescakeMultiplierText");
            }
            _sector_16sectorPrizeStatesprizeStatesdoubleChargeTimerText = this._sector_16sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("doubleChargeTimerText");
            if ((this._sector_16sectorPrizeStatesprizeStatesdoubleChargeTimerText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_16sectorPrizeStatesprizeStatesdoubleChargeTimerText");
            }
            _sector_16sectorColorStates = this._sector_16.BfSearch<Node>("sectorColorStates");
            if ((this._sector_16sectorColorStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_16sectorColorStates");
            }
            _sector_8 = this._modes.BfSearch<Node>("sector_8");
            if ((this._sector_8 == null))
            {
                throw new ViewVerificationException("Can not find field _sector_8");
            }
            _sector_8playingFigureHolder = this._sector_8.BfSearch<Node>("playingFigureHolder");
            if ((this._sector_8playingFigureHolder == null))
            {
                throw new ViewVerificationException("Can not find field _sector_8playingFigureHolder");
            }
            _sector_8sectorPrizeStates = this._sector_8.BfSearch<Node>("sectorPrizeStates");
            if ((this._sector_8sectorPrizeStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_8sectorPrizeStates");
            }
            _sector_8sectorPrizeStatesprizeStates = this._sector_8sectorPrizeStates.BfSearch<Node>("prizeStates");
            if ((this._sector_8sectorPrizeStatesprizeStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_8sectorPrizeStatesprizeStates");
            }
            _sector_8sectorPrizeStatesprizeStatescoinPrizeText = this._sector_8sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("coinPrizeText");
            if ((this._sector_8sectorPrizeStatesprizeStatescoinPrizeText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_8sectorPrizeStatesprizeStatescoinPrizeText");
            }
            _sector_8sectorPrizeStatesprizeStatescakeMultiplierText = this._sector_8sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("cakeMultiplierText");
            if ((this._sector_8sectorPrizeStatesprizeStatescakeMultiplierText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_8sectorPrizeStatesprizeStatescakeMultiplierText");
            }
            _sector_8sectorPrizeStatesprizeStatesdoubleChargeTimerText = this._sector_8sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("doubleChargeTimerText");
            if ((this._sector_8sectorPrizeStatesprizeStatesdoubleChargeTimerText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_8sectorPrizeStatesprizeStatesdoubleChargeTimerText");
            }
            _sector_8sectorColorStates = this._sector_8.BfSearch<Node>("sectorColorStates");
            if ((this._sector_8sectorColorStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_8sectorColorStates");
            }
            _sector_15 = this._modes.BfSearch<Node>("sector_15");
            if ((this._sector_15 == null))
            {
                throw new ViewVerificationException("Can not find field _sector_15");
            }
            _sector_15playingFigureHolder = this._sector_15.BfSearch<Node>("playingFigureHolder");
            if ((this._sector_15playingFigureHolder == null))
            {
                throw new ViewVerificationException("Can not find field _sector_15playingFigureHolder");
            }
            _sector_15sectorPrizeStates = this._sector_15.BfSearch<Node>("sectorPrizeStates");
            if ((this._sector_15sectorPrizeStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_15sectorPrizeStates");
            }
            _sector_15sectorPrizeStatesprizeStates = this._sector_15sectorPrizeStates.BfSearch<Node>("prizeStates");
            if ((this._sector_15sectorPrizeStatesprizeStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_15sectorPrizeStatesprizeStates");
            }
            _sector_15sectorPrizeStatesprizeStatescoinPrizeText = this._sector_15sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("coinPrizeText");
            if ((this._sector_15sectorPrizeStatesprizeStatescoinPrizeText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_15sectorPrizeStatesprizeStatescoinPrizeText");
            }
            _sector_15sectorPrizeStatesprizeStatescakeMultiplierText = this._sector_15sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("cakeMultiplierText");
            if ((this._sector_15sectorPrizeStatesprizeStatescakeMultiplierText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_15sectorPrizeStatesprizeStatescakeMultiplierText");
            }
            _sector_15sectorPrizeStatesprizeStatesdoubleChargeTimerText = this._sector_15sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("doubleChargeTimerText");
            if ((this._sector_15sectorPrizeStatesprizeStatesdoubleChargeTimerText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_15sectorPrizeStatesprizeStatesdoubleChargeTimerText");
            }
            _sector_15sectorColorStates = this._sector_15.BfSearch<Node>("sectorColorStates");
            if ((this._sector_15sectorColorStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_15sectorColorStates");
            }
            _sector_9 = this._modes.BfSearch<Node>("sector_9");
            if ((this._sector_9 == null))
            {
                throw new ViewVerificationException("Can not find field _sector_9");
            }
            _sector_9playingFigureHolder = this._sector_9.BfSearch<Node>("playingFigureHolder");
            if ((this._sector_9playingFigureHolder == null))
            {
                throw new ViewVerificationException("Can not find field _sector_9playingFigureHolder");
            }
            _sector_9sectorPrizeStates = this._sector_9.BfSearch<Node>("sectorPrizeStates");
            if ((this._sector_9sectorPrizeStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_9sectorPrizeStates");
            }
            _sector_9sectorPrizeStatesprizeStates = this._sector_9sectorPrizeStates.BfSearch<Node>("prizeStates");
            if ((this._sector_9sectorPrizeStatesprizeStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_9sectorPrizeStatesprizeStates");
            }
            _sector_9sectorPrizeStatesprizeStatescoinPrizeText = this._sector_9sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("coinPrizeText");
            if ((this._sector_9sectorPrizeStatesprizeStatescoinPrizeText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_9sectorPrizeStatesprizeStatescoinPrizeText");
            }
            _sector_9sectorPrizeStatesprizeStatescakeMultiplierText = this._sector_9sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("cakeMultiplierText");
            if ((this._sector_9sectorPrizeStatesprizeStatescakeMultiplierText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_9sectorPrizeStatesprizeStatescakeMultiplierText");
            }
            _sector_9sectorPrizeStatesprizeStatesdoubleChargeTimerText = this._sector_9sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("doubleChargeTimerText");
            if ((this._sector_9sectorPrizeStatesprizeStatesdoubleChargeTimerText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_9sectorPrizeStatesprizeStatesdoubleChargeTimerText");
            }
            _sector_9sectorColorStates = this._sector_9.BfSearch<Node>("sectorColorStates");
            if ((this._sector_9sectorColorStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_9sectorColorStates");
            }
            _sector_14 = this._modes.BfSearch<Node>("sector_14");
            if ((this._sector_14 == null))
            {
                throw new ViewVerificationException("Can not find field _sector_14");
            }
            _sector_14playingFigureHolder = this._sector_14.BfSearch<Node>("playingFigureHolder");
            if ((this._sector_14playingFigureHolder == null))
            {
                throw new ViewVerificationException("Can not find field _sector_14playingFigureHolder");
            }
            _sector_14sectorPrizeStates = this._sector_14.BfSearch<Node>("sectorPrizeStates");
            if ((this._sector_14sectorPrizeStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_14sectorPrizeStates");
            }
            _sector_14sectorPrizeStatesprizeStates = this._sector_14sectorPrizeStates.BfSearch<Node>("prizeStates");
            if ((this._sector_14sectorPrizeStatesprizeStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_14sectorPrizeStatesprizeStates");
            }
            _sector_14sectorPrizeStatesprizeStatescoinPrizeText = this._sector_14sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("coinPrizeText");
            if ((this._sector_14sectorPrizeStatesprizeStatescoinPrizeText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_14sectorPrizeStatesprizeStatescoinPrizeText");
            }
            _sector_14sectorPrizeStatesprizeStatescakeMultiplierText = this._sector_14sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("cakeMultiplierText");
            if ((this._sector_14sectorPrizeStatesprizeStatescakeMultiplierText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_14sectorPrizeStatesprizeStatescakeMultiplierText");
            }
            _sector_14sectorPrizeStatesprizeStatesdoubleChargeTimerText = this._sector_14sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("doubleChargeTimerText");
            if ((this._sector_14sectorPrizeStatesprizeStatesdoubleChargeTimerText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_14sectorPrizeStatesprizeStatesdoubleChargeTimerText");
            }
            _sector_14sectorColorStates = this._sector_14.BfSearch<Node>("sectorColorStates");
            if ((this._sector_14sectorColorStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_14sectorColorStates");
            }
            _sector_10 = this._modes.BfSearch<Node>("sector_10");
            if ((this._sector_10 == null))
            {
                throw new ViewVerificationException("Can not find field _sector_10");
            }
            _sector_10playingFigureHolder = this._sector_10.BfSearch<Node>("playingFigureHolder");
            if ((this._sector_10playingFigureHolder == null))
            {
                throw new ViewVerificationException("Can not find field _sector_10playingFigureHolder");
            }
            _sector_10sectorPrizeStates = this._sector_10.BfSearch<Node>("sectorPrizeStates");
            if ((this._sector_10sectorPrizeStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_10sectorPrizeStates");
            }
            _sector_10sectorPrizeStatesprizeStates = this._sector_10sectorPrizeStates.BfSearch<Node>("prizeStates");
            if ((this._sector_10sectorPrizeStatesprizeStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_10sectorPrizeStatesprizeStates");
            }
            _sector_10sectorPrizeStatesprizeStatescoinPrizeText = this._sector_10sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("coinPrizeText");
            if ((this._sector_10sectorPrizeStatesprizeStatescoinPrizeText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_10sectorPrizeStatesprizeStatescoinPrizeText");
            }
            _sector_10sectorPrizeStatesprizeStatescakeMultiplierText = this._sector_10sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("cakeMultiplierText");
            if ((this._sector_10sectorPrizeStatesprizeStatescakeMultiplierText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_10sectorPrizeStatesprizeStatescakeMultiplierText");
            }
            _sector_10sectorPrizeStatesprizeStatesdoubleChargeTimerText = this._sector_10sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("doubleChargeTimerText");
            if ((this._sector_10sectorPrizeStatesprizeStatesdoubleChargeTimerText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_10sectorPrizeStatesprizeStatesdoubleChargeTimerText");
            }
            _sector_10sectorColorStates = this._sector_10.BfSearch<Node>("sectorColorStates");
            if ((this._sector_10sectorColorStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_10sectorColorStates");
            }
            _sector_13 = this._modes.BfSearch<Node>("sector_13");
            if ((this._sector_13 == null))
            {
                throw new ViewVerificationException("Can not find field _sector_13");
            }
            _sector_13playingFigureHolder = this._sector_13.BfSearch<Node>("playingFigureHolder");
            if ((this._sector_13playingFigureHolder == null))
            {
                throw new ViewVerificationException("Can not find field _sector_13playingFigureHolder");
            }
            _sector_13sectorPrizeStates = this._sector_13.BfSearch<Node>("sectorPrizeStates");
            if ((this._sector_13sectorPrizeStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_13sectorPrizeStates");
            }
            _sector_13sectorPrizeStatesprizeStates = this._sector_13sectorPrizeStates.BfSearch<Node>("prizeStates");
            if ((this._sector_13sectorPrizeStatesprizeStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_13sectorPrizeStatesprizeStates");
            }
            _sector_13sectorPrizeStatesprizeStatescoinPrizeText = this._sector_13sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("coinPrizeText");
            if ((this._sector_13sectorPrizeStatesprizeStatescoinPrizeText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_13sectorPrizeStatesprizeStatescoinPrizeText");
            }
            _sector_13sectorPrizeStatesprizeStatescakeMultiplierText = this._sector_13sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("cakeMultiplierText");
            if ((this._sector_13sectorPrizeStatesprizeStatescakeMultiplierText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_13sectorPrizeStatesprizeStatescakeMultiplierText");
            }
            _sector_13sectorPrizeStatesprizeStatesdoubleChargeTimerText = this._sector_13sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("doubleChargeTimerText");
            if ((this._sector_13sectorPrizeStatesprizeStatesdoubleChargeTimerText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_13sectorPrizeStatesprizeStatesdoubleChargeTimerText");
            }
            _sector_13sectorColorStates = this._sector_13.BfSearch<Node>("sectorColorStates");
            if ((this._sector_13sectorColorStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_13sectorColorStates");
            }
            _sector_11 = this._modes.BfSearch<Node>("sector_11");
            if ((this._sector_11 == null))
            {
                throw new ViewVerificationException("Can not find field _sector_11");
            }
            _sector_11playingFigureHolder = this._sector_11.BfSearch<Node>("playingFigureHolder");
            if ((this._sector_11playingFigureHolder == null))
            {
                throw new ViewVerificationException("Can not find field _sector_11playingFigureHolder");
            }
            _sector_11sectorPrizeStates = this._sector_11.BfSearch<Node>("sectorPrizeStates");
            if ((this._sector_11sectorPrizeStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_11sectorPrizeStates");
            }
            _sector_11sectorPrizeStatesprizeStates = this._sector_11sectorPrizeStates.BfSearch<Node>("prizeStates");
            if ((this._sector_11sectorPrizeStatesprizeStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_11sectorPrizeStatesprizeStates");
            }
            _sector_11sectorPrizeStatesprizeStatescoinPrizeText = this._sector_11sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("coinPrizeText");
            if ((this._sector_11sectorPrizeStatesprizeStatescoinPrizeText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_11sectorPrizeStatesprizeStatescoinPrizeText");
            }
            _sector_11sectorPrizeStatesprizeStatescakeMultiplierText = this._sector_11sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("cakeMultiplierText");
            if ((this._sector_11sectorPrizeStatesprizeStatescakeMultiplierText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_11sectorPrizeStatesprizeStatescakeMultiplierText");
            }
            _sector_11sectorPrizeStatesprizeStatesdoubleChargeTimerText = this._sector_11sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("doubleChargeTimerText");
            if ((this._sector_11sectorPrizeStatesprizeStatesdoubleChargeTimerText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_11sectorPrizeStatesprizeStatesdoubleChargeTimerText");
            }
            _sector_11sectorColorStates = this._sector_11.BfSearch<Node>("sectorColorStates");
            if ((this._sector_11sectorColorStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_11sectorColorStates");
            }
            _sector_12 = this._modes.BfSearch<Node>("sector_12");
            if ((this._sector_12 == null))
            {
                throw new ViewVerificationException("Can not find field _sector_12");
            }
            _sector_12playingFigureHolder = this._sector_12.BfSearch<Node>("playingFigureHolder");
            if ((this._sector_12playingFigureHolder == null))
            {
                throw new ViewVerificationException("Can not find field _sector_12playingFigureHolder");
            }
            _sector_12sectorPrizeStates = this._sector_12.BfSearch<Node>("sectorPrizeStates");
            if ((this._sector_12sectorPrizeStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_12sectorPrizeStates");
            }
            _sector_12sectorPrizeStatesprizeStates = this._sector_12sectorPrizeStates.BfSearch<Node>("prizeStates");
            if ((this._sector_12sectorPrizeStatesprizeStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_12sectorPrizeStatesprizeStates");
            }
            _sector_12sectorPrizeStatesprizeStatescoinPrizeText = this._sector_12sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("coinPrizeText");
            if ((this._sector_12sectorPrizeStatesprizeStatescoinPrizeText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_12sectorPrizeStatesprizeStatescoinPrizeText");
            }
            _sector_12sectorPrizeStatesprizeStatescakeMultiplierText = this._sector_12sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("cakeMultiplierText");
            if ((this._sector_12sectorPrizeStatesprizeStatescakeMultiplierText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_12sectorPrizeStatesprizeStatescakeMultiplierText");
            }
            _sector_12sectorPrizeStatesprizeStatesdoubleChargeTimerText = this._sector_12sectorPrizeStatesprizeStates.BfSearch<BitmapTextNode>("doubleChargeTimerText");
            if ((this._sector_12sectorPrizeStatesprizeStatesdoubleChargeTimerText == null))
            {
                throw new ViewVerificationException("Can not find field _sector_12sectorPrizeStatesprizeStatesdoubleChargeTimerText");
            }
            _sector_12sectorColorStates = this._sector_12.BfSearch<Node>("sectorColorStates");
            if ((this._sector_12sectorColorStates == null))
            {
                throw new ViewVerificationException("Can not find field _sector_12sectorColorStates");
            }
            _timerStates = this._modes.BfSearch<Node>("timerStates");
            if ((this._timerStates == null))
            {
                throw new ViewVerificationException("Can not find field _timerStates");
            }
            _timerText = this._timerStates.BfSearch<BitmapTextNode>("timerText");
            if ((this._timerText == null))
            {
                throw new ViewVerificationException("Can not find field _timerText");
            }
            _closeBtn = this._modes.BfSearch<ButtonNode>("closeBtn");
            if ((this._closeBtn == null))
            {
                throw new ViewVerificationException("Can not find field _closeBtn");
            }
            _infoBtn = this._modes.BfSearch<ButtonNode>("infoBtn");
            if ((this._infoBtn == null))
            {
                throw new ViewVerificationException("Can not find field _infoBtn");
            }
            _rollBtn = this._modes.BfSearch<ButtonNode>("rollBtn");
            if ((this._rollBtn == null))
            {
                throw new ViewVerificationException("Can not find field _rollBtn");
            }
            _btnItemHolder = this._rollBtn.BfSearch<Node>("btnItemHolder");
            if ((this._btnItemHolder == null))
            {
                throw new ViewVerificationException("Can not find field _btnItemHolder");
            }
            _dicePartStates = this._rollBtn.BfSearch<Node>("dicePartStates");
            if ((this._dicePartStates == null))
            {
                throw new ViewVerificationException("Can not find field _dicePartStates");
            }
            _autoRollStates = this._rollBtn.BfSearch<Node>("autoRollStates");
            if ((this._autoRollStates == null))
            {
                throw new ViewVerificationException("Can not find field _autoRollStates");
            }
            _rollsTxt = this._autoRollStates.BfSearch<BitmapTextNode>("rollsTxt");
            if ((this._rollsTxt == null))
            {
                throw new ViewVerificationException("Can not find field _rollsTxt");
            }
            _flaskProgressStates = this._modes.BfSearch<Node>("flaskProgressStates");
            if ((this._flaskProgressStates == null))
            {
                throw new ViewVerificationException("Can not find field _flaskProgressStates");
            }
            _flaskItemHolder = this._flaskProgressStates.BfSearch<Node>("flaskItemHolder");
            if ((this._flaskItemHolder == null))
            {
                throw new ViewVerificationException("Can not find field _flaskItemHolder");
            }
            _flaskPartStates = this._flaskProgressStates.BfSearch<Node>("flaskPartStates");
            if ((this._flaskPartStates == null))
            {
                throw new ViewVerificationException("Can not find field _flaskPartStates");
            }
            _progressDefault = this._flaskProgressStates.BfSearch<ProgressBarNode>("progressDefault");
            if ((this._progressDefault == null))
            {
                throw new ViewVerificationException("Can not find field _progressDefault");
            }
            _progressGold = this._flaskProgressStates.BfSearch<ProgressBarNode>("progressGold");
            if ((this._progressGold == null))
            {
                throw new ViewVerificationException("Can not find field _progressGold");
            }
            _doubleChargeTimer = this._flaskProgressStates.BfSearch<BitmapTextNode>("doubleChargeTimer");
            if ((this._doubleChargeTimer == null))
            {
                throw new ViewVerificationException("Can not find field _doubleChargeTimer");
            }
            _bonusTooltipBtn = this._modes.BfSearch<ButtonNode>("bonusTooltipBtn");
            if ((this._bonusTooltipBtn == null))
            {
                throw new ViewVerificationException("Can not find field _bonusTooltipBtn");
            }
            _missionHolder_0 = this._modes.BfSearch<Node>("missionHolder_0");
            if ((this._missionHolder_0 == null))
            {
                throw new ViewVerificationException("Can not find field _missionHolder_0");
            }
            _missionHolder_1 = this._modes.BfSearch<Node>("missionHolder_1");
            if ((this._missionHolder_1 == null))
            {
                throw new ViewVerificationException("Can not find field _missionHolder_1");
            }
            _missionHolder_2 = this._modes.BfSearch<Node>("missionHolder_2");
            if ((this._missionHolder_2 == null))
            {
                throw new ViewVerificationException("Can not find field _missionHolder_2");
            }
            _missionHolder_3 = this._modes.BfSearch<Node>("missionHolder_3");
            if ((this._missionHolder_3 == null))
            {
                throw new ViewVerificationException("Can not find field _missionHolder_3");
            }
            _prizeTooltipBtn = this._modes.BfSearch<ButtonNode>("prizeTooltipBtn");
            if ((this._prizeTooltipBtn == null))
            {
                throw new ViewVerificationException("Can not find field _prizeTooltipBtn");
            }
            _topPanelStates = this._modes.BfSearch<Node>("topPanelStates");
            if ((this._topPanelStates == null))
            {
                throw new ViewVerificationException("Can not find field _topPanelStates");
            }
            _roundPrizeTxt = this._topPanelStates.BfSearch<BitmapTextNode>("roundPrizeTxt");
            if ((this._roundPrizeTxt == null))
            {
                throw new ViewVerificationException("Can not find field _roundPrizeTxt");
            }
            _grandPrizeController = this._topPanelStates.BfSearch<Node>("grandPrizeController");
            if ((this._grandPrizeController == null))
            {
                throw new ViewVerificationException("Can not find field _grandPrizeController");
            }
            _itemFieldSize = this._grandPrizeController.BfSearch<Node>("itemFieldSize");
            if ((this._itemFieldSize == null))
            {
                throw new ViewVerificationException("Can not find field _itemFieldSize");
            }
            _amount = this._itemFieldSize.BfSearch<BitmapTextNode>("amount");
            if ((this._amount == null))
            {
                throw new ViewVerificationException("Can not find field _amount");
            }
            _boosterHolder = this._itemFieldSize.BfSearch<Node>("boosterHolder");
            if ((this._boosterHolder == null))
            {
                throw new ViewVerificationException("Can not find field _boosterHolder");
            }
            _grandPrizeTxt = this._grandPrizeController.BfSearch<BitmapTextNode>("grandPrizeTxt");
            if ((this._grandPrizeTxt == null))
            {
                throw new ViewVerificationException("Can not find field _grandPrizeTxt");
            }
            _bgFieldSize = this._grandPrizeController.BfSearch<Node>("bgFieldSize");
            if ((this._bgFieldSize == null))
            {
                throw new ViewVerificationException("Can not find field _bgFieldSize");
            }
            _pOStates = this._topPanelStates.BfSearch<Node>("POStates");
            if ((this._pOStates == null))
            {
                throw new ViewVerificationException("Can not find field _pOStates");
            }
            _buyPOBtn = this._pOStates.BfSearch<ButtonNode>("buyPOBtn");
            if ((this._buyPOBtn == null))
            {
                throw new ViewVerificationException("Can not find field _buyPOBtn");
            }
            _buyPOBtnpriceTxt = this._buyPOBtn.BfSearch<BitmapTextNode>("priceTxt");
            if ((this._buyPOBtnpriceTxt == null))
            {
                throw new ViewVerificationException("Can not find field _buyPOBtnpriceTxt");
            }
            _buyDCBtn = this._pOStates.BfSearch<ButtonNode>("buyDCBtn");
            if ((this._buyDCBtn == null))
            {
                throw new ViewVerificationException("Can not find field _buyDCBtn");
            }
            _buyDCBtnpriceTxt = this._buyDCBtn.BfSearch<BitmapTextNode>("priceTxt");
            if ((this._buyDCBtnpriceTxt == null))
            {
                throw new ViewVerificationException("Can not find field _buyDCBtnpriceTxt");
            }
            _poTypeStates = this._pOStates.BfSearch<Node>("poTypeStates");
            if ((this._poTypeStates == null))
            {
                throw new ViewVerificationException("Can not find field _poTypeStates");
            }
            _poSaleText = this._poTypeStates.BfSearch<BitmapTextNode>("poSaleText");
            if ((this._poSaleText == null))
            {
                throw new ViewVerificationException("Can not find field _poSaleText");
            }
            _pO_amount = this._pOStates.BfSearch<BitmapTextNode>("PO_amount");
            if ((this._pO_amount == null))
            {
                throw new ViewVerificationException("Can not find field _pO_amount");
            }
            _dC_amount = this._pOStates.BfSearch<BitmapTextNode>("DC_amount");
            if ((this._dC_amount == null))
            {
                throw new ViewVerificationException("Can not find field _dC_amount");
            }
            _roundBtn = this._topPanelStates.BfSearch<ButtonNode>("roundBtn");
            if ((this._roundBtn == null))
            {
                throw new ViewVerificationException("Can not find field _roundBtn");
            }
            this._yetiTooltipBtn.Clicked += this.OnyetiTooltipBtnClicked;
            this._closeBtn.Clicked += this.OncloseBtnClicked;
            this._infoBtn.Clicked += this.OninfoBtnClicked;
            this._rollBtn.Clicked += this.OnrollBtnClicked;
            this._bonusTooltipBtn.Clicked += this.OnbonusTooltipBtnClicked;
            this._prizeTooltipBtn.Clicked += this.OnprizeTooltipBtnClicked;
            this._buyPOBtn.Clicked += this.OnbuyPOBtnClicked;
            this._buyDCBtn.Clicked += this.OnbuyDCBtnClicked;
            this._roundBtn.Clicked += this.OnroundBtnClicked;
        }
    }
}
