/*
 * Binds named scene nodes into fields, throwing when any lookup fails.
 */
namespace Solrivex.BaseViews.Bonus
{
    using Solrivex.Common.View;
    using Pulse.Scene;

    public partial class BonusGReelsBonusViewBase : Node
    {
        /// <summary>
        /// Each search runs under an earlier result; click handlers attach only after every lookup
        /// succeeds.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _sounds = _root.BfSearch<Node>("sounds");
            if (_sounds == null)
            {
                throw new ViewVerificationException("Can not find field _sounds");
            }
            _reelsStates = _root.BfSearch<Node>("ReelsStates");
            if (_reelsStates == null)
            {
                throw new ViewVerificationException("Can not find field _reelsStates");
            }
            _buttonStates = _reelsStates.BfSearch<ColorCorrectionNode>("ButtonStates");
            if (_buttonStates == null)
            {
                throw new ViewVerificationException("Can not find field _buttonStates");
            }
            _spinBtn = _buttonStates.BfSearch<ButtonNode>("SpinBtn");
            if (_spinBtn == null)
            {
                throw new ViewVerificationException("Can not find field _spinBtn");
            }
            _collectBtn = _buttonStates.BfSearch<ButtonNode>("CollectBtn");
            if (_collectBtn == null)
            {
                throw new ViewVerificationException("Can not find field _collectBtn");
            }
            _gReelsBonusText = _buttonStates.BfSearch<BitmapTextNode>("GReelsBonusText");
            if (_gReelsBonusText == null)
            {
                throw new ViewVerificationException("Can not find field _gReelsBonusText");
            }
            _tierBonusText = _buttonStates.BfSearch<BitmapTextNode>("TierBonusText");
            if (_tierBonusText == null)
            {
                throw new ViewVerificationException("Can not find field _tierBonusText");
            }
            _multiplierParticlesController = _reelsStates.BfSearch<Node>("multiplierParticlesController");
            if (_multiplierParticlesController == null)
            {
                throw new ViewVerificationException("Can not find field _multiplierParticlesController");
            }
            _reelPaid_3 = _multiplierParticlesController.BfSearch<Node>("reelPaid_3");
            if (_reelPaid_3 == null)
            {
                throw new ViewVerificationException("Can not find field _reelPaid_3");
            }
            _reelPaid_3WinText = _reelPaid_3.BfSearch<BitmapTextNode>("WinText");
            if (_reelPaid_3WinText == null)
            {
                throw new ViewVerificationException("Can not find field _reelPaid_3WinText");
            }
            _reelRegular_3 = _multiplierParticlesController.BfSearch<Node>("reelRegular_3");
            if (_reelRegular_3 == null)
            {
                throw new ViewVerificationException("Can not find field _reelRegular_3");
            }
            _reelRegular_3WinText = _reelRegular_3.BfSearch<BitmapTextNode>("WinText");
            if (_reelRegular_3WinText == null)
            {
                throw new ViewVerificationException("Can not find field _reelRegular_3WinText");
            }
            _reelPaid_2 = _multiplierParticlesController.BfSearch<Node>("reelPaid_2");
            if (_reelPaid_2 == null)
            {
                throw new ViewVerificationException("Can not find field _reelPaid_2");
            }
            _reelPaid_2WinText = _reelPaid_2.BfSearch<BitmapTextNode>("WinText");
            if (_reelPaid_2WinText == null)
            {
                throw new ViewVerificationException("Can not find field _reelPaid_2WinText");
            }
            _reelRegular_2 = _multiplierParticlesController.BfSearch<Node>("reelRegular_2");
            if (_reelRegular_2 == null)
            {
                throw new ViewVerificationException("Can not find field _reelRegular_2");
            }
            _reelRegular_2WinText = _reelRegular_2.BfSearch<BitmapTextNode>("WinText");
            if (_reelRegular_2WinText == null)
            {
                throw new ViewVerificationException("Can not find field _reelRegular_2WinText");
            }
            _reelPaid_1 = _multiplierParticlesController.BfSearch<Node>("reelPaid_1");
            if (_reelPaid_1 == null)
            {
                throw new ViewVerificationException("Can not find field _reelPaid_1");
            }
            _reelPaid_1WinText = _reelPaid_1.BfSearch<BitmapTextNode>("WinText");
            if (_reelPaid_1WinText == null)
            {
                throw new ViewVerificationException("Can not find field _reelPaid_1WinText");
            }
            _reelRegular_1 = _multiplierParticlesController.BfSearch<Node>("reelRegular_1");
            if (_reelRegular_1 == null)
            {
                throw new ViewVerificationException("Can not find field _reelRegular_1");
            }
            _reelRegular_1WinText = _reelRegular_1.BfSearch<BitmapTextNode>("WinText");
            if (_reelRegular_1WinText == null)
            {
                throw new ViewVerificationException("Can not find field _reelRegular_1WinText");
            }
            _reelPaid_0 = _multiplierParticlesController.BfSearch<Node>("reelPaid_0");
            if (_reelPaid_0 == null)
            {
                throw new ViewVerificationException("Can not find field _reelPaid_0");
            }
            _reelPaid_0WinText = _reelPaid_0.BfSearch<BitmapTextNode>("WinText");
            if (_reelPaid_0WinText == null)
            {
                throw new ViewVerificationException("Can not find field _reelPaid_0WinText");
            }
            _reelRegular_0 = _multiplierParticlesController.BfSearch<Node>("reelRegular_0");
            if (_reelRegular_0 == null)
            {
                throw new ViewVerificationException("Can not find field _reelRegular_0");
            }
            _reelRegular_0WinText = _reelRegular_0.BfSearch<BitmapTextNode>("WinText");
            if (_reelRegular_0WinText == null)
            {
                throw new ViewVerificationException("Can not find field _reelRegular_0WinText");
            }
            _winText_double = _reelRegular_0.BfSearch<BitmapTextNode>("WinText_double");
            if (_winText_double == null)
            {
                throw new ViewVerificationException("Can not find field _winText_double");
            }
            _winText_regular = _multiplierParticlesController.BfSearch<BitmapTextNode>("WinText_regular");
            if (_winText_regular == null)
            {
                throw new ViewVerificationException("Can not find field _winText_regular");
            }
            _listener = _reelsStates.BfSearch<Node>("listener");
            if (_listener == null)
            {
                throw new ViewVerificationException("Can not find field _listener");
            }
            _closeBtn = _reelsStates.BfSearch<ButtonNode>("closeBtn");
            if (_closeBtn == null)
            {
                throw new ViewVerificationException("Can not find field _closeBtn");
            }
            _totalWin = _reelsStates.BfSearch<Node>("TotalWin");
            if (_totalWin == null)
            {
                throw new ViewVerificationException("Can not find field _totalWin");
            }
            _winController = _totalWin.BfSearch<Node>("winController");
            if (_winController == null)
            {
                throw new ViewVerificationException("Can not find field _winController");
            }
            _boosterCount_1 = _winController.BfSearch<BitmapTextNode>("boosterCount_1");
            if (_boosterCount_1 == null)
            {
                throw new ViewVerificationException("Can not find field _boosterCount_1");
            }
            _boosterHolder_1 = _winController.BfSearch<Node>("boosterHolder_1");
            if (_boosterHolder_1 == null)
            {
                throw new ViewVerificationException("Can not find field _boosterHolder_1");
            }
            _boosterCount = _winController.BfSearch<BitmapTextNode>("boosterCount");
            if (_boosterCount == null)
            {
                throw new ViewVerificationException("Can not find field _boosterCount");
            }
            _boosterHolder = _winController.BfSearch<Node>("boosterHolder");
            if (_boosterHolder == null)
            {
                throw new ViewVerificationException("Can not find field _boosterHolder");
            }
            _totalwinText = _winController.BfSearch<BitmapTextNode>("TotalwinText");
            if (_totalwinText == null)
            {
                throw new ViewVerificationException("Can not find field _totalwinText");
            }
            _reel_4 = _reelsStates.BfSearch<Node>("Reel_4");
            if (_reel_4 == null)
            {
                throw new ViewVerificationException("Can not find field _reel_4");
            }
            _reel_4ItemStates_0 = _reel_4.BfSearch<Node>("ItemStates_0");
            if (_reel_4ItemStates_0 == null)
            {
                throw new ViewVerificationException("Can not find field _reel_4ItemStates_0");
            }
            _reel_4ItemStates_0WinText = _reel_4ItemStates_0.BfSearch<BitmapTextNode>("WinText");
            if (_reel_4ItemStates_0WinText == null)
            {
                throw new ViewVerificationException("Can not find field _reel_4ItemStates_0WinText");
            }
            _reel_4ItemStates_3 = _reel_4.BfSearch<Node>("ItemStates_3");
            if (_reel_4ItemStates_3 == null)
            {
                throw new ViewVerificationException("Can not find field _reel_4ItemStates_3");
            }
            _reel_4ItemStates_3WinText = _reel_4ItemStates_3.BfSearch<BitmapTextNode>("WinText");
            if (_reel_4ItemStates_3WinText == null)
            {
                throw new ViewVerificationException("Can not find field _reel_4ItemStates_3WinText");
            }
            _reel_4ItemStates_2 = _reel_4.BfSearch<Node>("ItemStates_2");
            if (_reel_4ItemStates_2 == null)
            {
                throw new ViewVerificationException("Can not find field _reel_4ItemStates_2");
            }
            _reel_4ItemStates_2WinText = _reel_4ItemStates_2.BfSearch<BitmapTextNode>("WinText");
            if (_reel_4ItemStates_2WinText == null)
            {
                throw new ViewVerificationException("Can not find field _reel_4ItemStates_2WinText");
            }
            _reel_4ItemStates_1 = _reel_4.BfSearch<Node>("ItemStates_1");
            if (_reel_4ItemStates_1 == null)
            {
                throw new ViewVerificationException("Can not find field _reel_4ItemStates_1");
            }
            _reel_4ItemStates_1WinText = _reel_4ItemStates_1.BfSearch<BitmapTextNode>("WinText");
            if (_reel_4ItemStates_1WinText == null)
            {
                throw new ViewVerificationException("Can not find field _reel_4ItemStates_1WinText");
            }
            _reel_4ItemStates_4 = _reel_4.BfSearch<Node>("ItemStates_4");
            if (_reel_4ItemStates_4 == null)
            {
                throw new ViewVerificationException("Can not find field _reel_4ItemStates_4");
            }
            _reel_4ItemStates_4WinText = _reel_4ItemStates_4.BfSearch<BitmapTextNode>("WinText");
            if (_reel_4ItemStates_4WinText == null)
            {
                throw new ViewVerificationException("Can not find field _reel_4ItemStates_4WinText");
            }
            _reel_4ItemStates_5 = _reel_4.BfSearch<Node>("ItemStates_5");
            if (_reel_4ItemStates_5 == null)
            {
                throw new ViewVerificationException("Can not find field _reel_4ItemStates_5");
            }
            _reel_4ItemStates_5WinText = _reel_4ItemStates_5.BfSearch<BitmapTextNode>("WinText");
            if (_reel_4ItemStates_5WinText == null)
            {
                throw new ViewVerificationException("Can not find field _reel_4ItemStates_5WinText");
            }
            _reel_4ItemStates_6 = _reel_4.BfSearch<Node>("ItemStates_6");
            if (_reel_4ItemStates_6 == null)
            {
                throw new ViewVerificationException("Can not find field _reel_4ItemStates_6");
            }
            _reel_4ItemStates_6WinText = _reel_4ItemStates_6.BfSearch<BitmapTextNode>("WinText");
            if (_reel_4ItemStates_6WinText == null)
            {
                throw new ViewVerificationException("Can not find field _reel_4ItemStates_6WinText");
            }
            _reel_3 = _reelsStates.BfSearch<Node>("Reel_3");
            if (_reel_3 == null)
            {
                throw new ViewVerificationException("Can not find field _reel_3");
            }
            _reel_3ItemStates_0 = _reel_3.BfSearch<Node>("ItemStates_0");
            if (_reel_3ItemStates_0 == null)
            {
                throw new ViewVerificationException("Can not find field _reel_3ItemStates_0");
            }
            _reel_3ItemStates_0WinText = _reel_3ItemStates_0.BfSearch<BitmapTextNode>("WinText");
            if (_reel_3ItemStates_0WinText == null)
            {
                throw new ViewVerificationException("Can not find field _reel_3ItemStates_0WinText");
            }
            _reel_3ItemStates_1 = _reel_3.BfSearch<Node>("ItemStates_1");
            if (_reel_3ItemStates_1 == null)
            {
                throw new ViewVerificationException("Can not find field _reel_3ItemStates_1");
            }
            _reel_3ItemStates_1WinText = _reel_3ItemStates_1.BfSearch<BitmapTextNode>("WinText");
            if (_reel_3ItemStates_1WinText == null)
            {
                throw new ViewVerificationException("Can not find field _reel_3ItemStates_1WinText");
            }
            _reel_3ItemStates_2 = _reel_3.BfSearch<Node>("ItemStates_2");
            if (_reel_3ItemStates_2 == null)
            {
                throw new ViewVerificationException("Can not find field _reel_3ItemStates_2");
            }
            _reel_3ItemStates_2WinText = _reel_3ItemStates_2.BfSearch<BitmapTextNode>("WinText");
            if (_reel_3ItemStates_2WinText == null)
            {
                throw new ViewVerificationException("Can not find field _reel_3ItemStates_2WinText");
            }
            _reel_3ItemStates_4 = _reel_3.BfSearch<Node>("ItemStates_4");
            if (_reel_3ItemStates_4 == null)
            {
                throw new ViewVerificationException("Can not find field _reel_3ItemStates_4");
            }
            _reel_3ItemStates_4WinText = _reel_3ItemStates_4.BfSearch<BitmapTextNode>("WinText");
            if (_reel_3ItemStates_4WinText == null)
            {
                throw new ViewVerificationException("Can not find field _reel_3ItemStates_4WinText");
            }
            _reel_3ItemStates_5 = _reel_3.BfSearch<Node>("ItemStates_5");
            if (_reel_3ItemStates_5 == null)
            {
                throw new ViewVerificationException("Can not find field _reel_3ItemStates_5");
            }
            _reel_3ItemStates_5WinText = _reel_3ItemStates_5.BfSearch<BitmapTextNode>("WinText");
            if (_reel_3ItemStates_5WinText == null)
            {
                throw new ViewVerificationException("Can not find field _reel_3ItemStates_5WinText");
            }
            _reel_3ItemStates_3 = _reel_3.BfSearch<Node>("ItemStates_3");
            if (_reel_3ItemStates_3 == null)
            {
                throw new ViewVerificationException("Can not find field _reel_3ItemStates_3");
            }
            _reel_3ItemStates_3WinText = _reel_3ItemStates_3.BfSearch<BitmapTextNode>("WinText");
            if (_reel_3ItemStates_3WinText == null)
            {
                throw new ViewVerificationException("Can not find field _reel_3ItemStates_3WinText");
            }
            _reel_3ItemStates_6 = _reel_3.BfSearch<Node>("ItemStates_6");
            if (_reel_3ItemStates_6 == null)
            {
                throw new ViewVerificationException("Can not find field _reel_3ItemStates_6");
            }
            _reel_3ItemStates_6WinText = _reel_3ItemStates_6.BfSearch<BitmapTextNode>("WinText");
            if (_reel_3ItemStates_6WinText == null)
            {
                throw new ViewVerificationException("Can not find field _reel_3ItemStates_6WinText");
            }
            _reel_2 = _reelsStates.BfSearch<Node>("Reel_2");
            if (_reel_2 == null)
            {
                throw new ViewVerificationException("Can not find field _reel_2");
            }
            _reel_2ItemStates_0 = _reel_2.BfSearch<Node>("ItemStates_0");
            if (_reel_2ItemStates_0 == null)
            {
                throw new ViewVerificationException("Can not find field _reel_2ItemStates_0");
            }
            _reel_2ItemStates_0WinText = _reel_2ItemStates_0.BfSearch<BitmapTextNode>("WinText");
            if (_reel_2ItemStates_0WinText == null)
            {
                throw new ViewVerificationException("Can not find field _reel_2ItemStates_0WinText");
            }
            _reel_2ItemStates_1 = _reel_2.BfSearch<Node>("ItemStates_1");
            if (_reel_2ItemStates_1 == null)
            {
                throw new ViewVerificationException("Can not find field _reel_2ItemStates_1");
            }
            _reel_2ItemStates_1WinText = _reel_2ItemStates_1.BfSearch<BitmapTextNode>("WinText");
            if (_reel_2ItemStates_1WinText == null)
            {
                throw new ViewVerificationException("Can not find field _reel_2ItemStates_1WinText");
            }
            _reel_2ItemStates_2 = _reel_2.BfSearch<Node>("ItemStates_2");
            if (_reel_2ItemStates_2 == null)
            {
                throw new ViewVerificationException("Can not find field _reel_2ItemStates_2");
            }
            _reel_2ItemStates_2WinText = _reel_2ItemStates_2.BfSearch<BitmapTextNode>("WinText");
            if (_reel_2ItemStates_2WinText == null)
            {
                throw new ViewVerificationException("Can not find field _reel_2ItemStates_2WinText");
            }
            _reel_2ItemStates_4 = _reel_2.BfSearch<Node>("ItemStates_4");
            if (_reel_2ItemStates_4 == null)
            {
                throw new ViewVerificationException("Can not find field _reel_2ItemStates_4");
            }
            _reel_2ItemStates_4WinText = _reel_2ItemStates_4.BfSearch<BitmapTextNode>("WinText");
            if (_reel_2ItemStates_4WinText == null)
            {
                throw new ViewVerificationException("Can not find field _reel_2ItemStates_4WinText");
            }
            _reel_2ItemStates_5 = _reel_2.BfSearch<Node>("ItemStates_5");
            if (_reel_2ItemStates_5 == null)
            {
                throw new ViewVerificationException("Can not find field _reel_2ItemStates_5");
            }
            _reel_2ItemStates_5WinText = _reel_2ItemStates_5.BfSearch<BitmapTextNode>("WinText");
            if (_reel_2ItemStates_5WinText == null)
            {
                throw new ViewVerificationException("Can not find field _reel_2ItemStates_5WinText");
            }
            _reel_2ItemStates_3 = _reel_2.BfSearch<Node>("ItemStates_3");
            if (_reel_2ItemStates_3 == null)
            {
                throw new ViewVerificationException("Can not find field _reel_2ItemStates_3");
            }
            _reel_2ItemStates_3WinText = _reel_2ItemStates_3.BfSearch<BitmapTextNode>("WinText");
            if (_reel_2ItemStates_3WinText == null)
            {
                throw new ViewVerificationException("Can not find field _reel_2ItemStates_3WinText");
            }
            _reel_2ItemStates_6 = _reel_2.BfSearch<Node>("ItemStates_6");
            if (_reel_2ItemStates_6 == null)
            {
                throw new ViewVerificationException("Can not find field _reel_2ItemStates_6");
            }
            _reel_2ItemStates_6WinText = _reel_2ItemStates_6.BfSearch<BitmapTextNode>("WinText");
            if (_reel_2ItemStates_6WinText == null)
            {
                throw new ViewVerificationException("Can not find field _reel_2ItemStates_6WinText");
            }
            _reel_1 = _reelsStates.BfSearch<Node>("Reel_1");
            if (_reel_1 == null)
            {
                throw new ViewVerificationException("Can not find field _reel_1");
            }
            _reel_1ItemStates_0 = _reel_1.BfSearch<Node>("ItemStates_0");
            if (_reel_1ItemStates_0 == null)
            {
                throw new ViewVerificationException("Can not find field _reel_1ItemStates_0");
            }
            _reel_1ItemStates_0WinText = _reel_1ItemStates_0.BfSearch<BitmapTextNode>("WinText");
            if (_reel_1ItemStates_0WinText == null)
            {
                throw new ViewVerificationException("Can not find field _reel_1ItemStates_0WinText");
            }
            _reel_1ItemStates_1 = _reel_1.BfSearch<Node>("ItemStates_1");
            if (_reel_1ItemStates_1 == null)
            {
                throw new ViewVerificationException("Can not find field _reel_1ItemStates_1");
            }
            _reel_1ItemStates_1WinText = _reel_1ItemStates_1.BfSearch<BitmapTextNode>("WinText");
            if (_reel_1ItemStates_1WinText == null)
            {
                throw new ViewVerificationException("Can not find field _reel_1ItemStates_1WinText");
            }
            _reel_1ItemStates_2 = _reel_1.BfSearch<Node>("ItemStates_2");
            if (_reel_1ItemStates_2 == null)
            {
                throw new ViewVerificationException("Can not find field _reel_1ItemStates_2");
            }
            _reel_1ItemStates_2WinText = _reel_1ItemStates_2.BfSearch<BitmapTextNode>("WinText");
            if (_reel_1ItemStates_2WinText == null)
            {
                throw new ViewVerificationException("Can not find field _reel_1ItemStates_2WinText");
            }
            _reel_1ItemStates_4 = _reel_1.BfSearch<Node>("ItemStates_4");
            if (_reel_1ItemStates_4 == null)
            {
                throw new ViewVerificationException("Can not find field _reel_1ItemStates_4");
            }
            _reel_1ItemStates_4WinText = _reel_1ItemStates_4.BfSearch<BitmapTextNode>("WinText");
            if (_reel_1ItemStates_4WinText == null)
            {
                throw new ViewVerificationException("Can not find field _reel_1ItemStates_4WinText");
            }
            _reel_1ItemStates_5 = _reel_1.BfSearch<Node>("ItemStates_5");
            if (_reel_1ItemStates_5 == null)
            {
                throw new ViewVerificationException("Can not find field _reel_1ItemStates_5");
            }
            _reel_1ItemStates_5WinText = _reel_1ItemStates_5.BfSearch<BitmapTextNode>("WinText");
            if (_reel_1ItemStates_5WinText == null)
            {
                throw new ViewVerificationException("Can not find field _reel_1ItemStates_5WinText");
            }
            _reel_1ItemStates_3 = _reel_1.BfSearch<Node>("ItemStates_3");
            if (_reel_1ItemStates_3 == null)
            {
                throw new ViewVerificationException("Can not find field _reel_1ItemStates_3");
            }
            _reel_1ItemStates_3WinText = _reel_1ItemStates_3.BfSearch<BitmapTextNode>("WinText");
            if (_reel_1ItemStates_3WinText == null)
            {
                throw new ViewVerificationException("Can not find field _reel_1ItemStates_3WinText");
            }
            _reel_1ItemStates_6 = _reel_1.BfSearch<Node>("ItemStates_6");
            if (_reel_1ItemStates_6 == null)
            {
                throw new ViewVerificationException("Can not find field _reel_1ItemStates_6");
            }
            _reel_1ItemStates_6WinText = _reel_1ItemStates_6.BfSearch<BitmapTextNode>("WinText");
            if (_reel_1ItemStates_6WinText == null)
            {
                throw new ViewVerificationException("Can not find field _reel_1ItemStates_6WinText");
            }
            _reel_0 = _reelsStates.BfSearch<Node>("Reel_0");
            if (_reel_0 == null)
            {
                throw new ViewVerificationException("Can not find field _reel_0");
            }
            _reel_0ItemStates_0 = _reel_0.BfSearch<Node>("ItemStates_0");
            if (_reel_0ItemStates_0 == null)
            {
                throw new ViewVerificationException("Can not find field _reel_0ItemStates_0");
            }
            _reel_0ItemStates_0WinText = _reel_0ItemStates_0.BfSearch<BitmapTextNode>("WinText");
            if (_reel_0ItemStates_0WinText == null)
            {
                throw new ViewVerificationException("Can not find field _reel_0ItemStates_0WinText");
            }
            _reel_0ItemStates_1 = _reel_0.BfSearch<Node>("ItemStates_1");
            if (_reel_0ItemStates_1 == null)
            {
                throw new ViewVerificationException("Can not find field _reel_0ItemStates_1");
            }
            _reel_0ItemStates_1WinText = _reel_0ItemStates_1.BfSearch<BitmapTextNode>("WinText");
            if (_reel_0ItemStates_1WinText == null)
            {
                throw new ViewVerificationException("Can not find field _reel_0ItemStates_1WinText");
            }
            _reel_0ItemStates_2 = _reel_0.BfSearch<Node>("ItemStates_2");
            if (_reel_0ItemStates_2 == null)
            {
                throw new ViewVerificationException("Can not find field _reel_0ItemStates_2");
            }
            _reel_0ItemStates_2WinText = _reel_0ItemStates_2.BfSearch<BitmapTextNode>("WinText");
            if (_reel_0ItemStates_2WinText == null)
            {
                throw new ViewVerificationException("Can not find field _reel_0ItemStates_2WinText");
            }
            _reel_0ItemStates_4 = _reel_0.BfSearch<Node>("ItemStates_4");
            if (_reel_0ItemStates_4 == null)
            {
                throw new ViewVerificationException("Can not find field _reel_0ItemStates_4");
            }
            _reel_0ItemStates_4WinText = _reel_0ItemStates_4.BfSearch<BitmapTextNode>("WinText");
            if (_reel_0ItemStates_4WinText == null)
            {
                throw new ViewVerificationException("Can not find field _reel_0ItemStates_4WinText");
            }
            _reel_0ItemStates_5 = _reel_0.BfSearch<Node>("ItemStates_5");
            if (_reel_0ItemStates_5 == null)
            {
                throw new ViewVerificationException("Can not find field _reel_0ItemStates_5");
            }
            _reel_0ItemStates_5WinText = _reel_0ItemStates_5.BfSearch<BitmapTextNode>("WinText");
            if (_reel_0ItemStates_5WinText == null)
            {
                throw new ViewVerificationException("Can not find field _reel_0ItemStates_5WinText");
            }
            _reel_0ItemStates_3 = _reel_0.BfSearch<Node>("ItemStates_3");
            if (_reel_0ItemStates_3 == null)
            {
                throw new ViewVerificationException("Can not find field _reel_0ItemStates_3");
            }
            _reel_0ItemStates_3WinText = _reel_0ItemStates_3.BfSearch<BitmapTextNode>("WinText");
            if (_reel_0ItemStates_3WinText == null)
            {
                throw new ViewVerificationException("Can not find field _reel_0ItemStates_3WinText");
            }
            _reel_0ItemStates_6 = _reel_0.BfSearch<Node>("ItemStates_6");
            if (_reel_0ItemStates_6 == null)
            {
                throw new ViewVerificationException("Can not find field _reel_0ItemStates_6");
            }
            _reel_0ItemStates_6WinText = _reel_0ItemStates_6.BfSearch<BitmapTextNode>("WinText");
            if (_reel_0ItemStates_6WinText == null)
            {
                throw new ViewVerificationException("Can not find field _reel_0ItemStates_6WinText");
            }
            _winAnim = _reelsStates.BfSearch<Node>("WinAnim");
            if (_winAnim == null)
            {
                throw new ViewVerificationException("Can not find field _winAnim");
            }
            _labelStates = _reelsStates.BfSearch<Node>("LabelStates");
            if (_labelStates == null)
            {
                throw new ViewVerificationException("Can not find field _labelStates");
            }
            _stickStates = _reelsStates.BfSearch<Node>("StickStates");
            if (_stickStates == null)
            {
                throw new ViewVerificationException("Can not find field _stickStates");
            }
            _rays = _reelsStates.BfSearch<Node>("Rays");
            if (_rays == null)
            {
                throw new ViewVerificationException("Can not find field _rays");
            }
            _spinBtn.Clicked += OnSpinBtnClicked;
            _collectBtn.Clicked += OnCollectBtnClicked;
            _closeBtn.Clicked += OncloseBtnClicked;
        }
    }
}
