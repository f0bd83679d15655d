/*
 * Looks up named scene nodes into fields, throwing on any missing one, then subscribes button
 * click handlers.
 */
using Autofac;
using Solrivex.Common;
using Solrivex.Common.View;
using Pulse.Scene;


namespace Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews
{
    public partial class BoardGameBoardGameViewBase : Node
    {

        /// <summary>
        /// Order matters: each lookup searches under a parent node found earlier.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
			if (_modes == null) throw new ViewVerificationException("Can not find field _modes");

			_moveSound = _modes.BfSearch<Node>("moveSound");
			if (_moveSound == null) throw new ViewVerificationException("Can not find field _moveSound");

			_wheelSound = _modes.BfSearch<Node>("wheelSound");
			if (_wheelSound == null) throw new ViewVerificationException("Can not find field _wheelSound");

			_bgSound = _modes.BfSearch<Node>("bgSound");
			if (_bgSound == null) throw new ViewVerificationException("Can not find field _bgSound");

			_fakeBtn = _modes.BfSearch<ButtonNode>("fakeBtn");
			if (_fakeBtn == null) throw new ViewVerificationException("Can not find field _fakeBtn");

			_tooltipPosition = _modes.BfSearch<Node>("tooltipPosition");
			if (_tooltipPosition == null) throw new ViewVerificationException("Can not find field _tooltipPosition");

			_tooltips = _modes.BfSearch<Node>("tooltips");
			if (_tooltips == null) throw new ViewVerificationException("Can not find field _tooltips");

			_avatarController = _modes.BfSearch<Node>("avatarController");
			if (_avatarController == null) throw new ViewVerificationException("Can not find field _avatarController");

			_roadWinController = _avatarController.BfSearch<Node>("roadWinController");
			if (_roadWinController == null) throw new ViewVerificationException("Can not find field _roadWinController");

			_roadWinMc = _roadWinController.BfSearch<Node>("roadWinMc");
			if (_roadWinMc == null) throw new ViewVerificationException("Can not find field _roadWinMc");

			_roadWinMcfsTxt = _roadWinMc.BfSearch<BitmapTextNode>("fsTxt");
			if (_roadWinMcfsTxt == null) throw new ViewVerificationException("Can not find field _roadWinMcfsTxt");

			_roadWinMcwildTxt = _roadWinMc.BfSearch<BitmapTextNode>("wildTxt");
			if (_roadWinMcwildTxt == null) throw new ViewVerificationException("Can not find field _roadWinMcwildTxt");

			_coinsTxt = _roadWinMc.BfSearch<BitmapTextNode>("coinsTxt");
			if (_coinsTxt == null) throw new ViewVerificationException("Can not find field _coinsTxt");

			_avatar = _avatarController.BfSearch<Node>("avatar");
			if (_avatar == null) throw new ViewVerificationException("Can not find field _avatar");

			_winParticles = _avatarController.BfSearch<Node>("winParticles");
			if (_winParticles == null) throw new ViewVerificationException("Can not find field _winParticles");

			_wheelController = _modes.BfSearch<Node>("wheelController");
			if (_wheelController == null) throw new ViewVerificationException("Can not find field _wheelController");

			_mergeWheel = _wheelController.BfSearch<Node>("MergeWheel");
			if (_mergeWheel == null) throw new ViewVerificationException("Can not find field _mergeWheel");

			_spinBtn = _mergeWheel.BfSearch<ButtonNode>("spinBtn");
			if (_spinBtn == null) throw new ViewVerificationException("Can not find field _spinBtn");

			_spinParticles = _spinBtn.BfSearch<Node>("spinParticles");
			if (_spinParticles == null) throw new ViewVerificationException("Can not find field _spinParticles");

			_innerWheel = _mergeWheel.BfSearch<Node>("innerWheel");
			if (_innerWheel == null) throw new ViewVerificationException("Can not find field _innerWheel");

			_sector_4 = _innerWheel.BfSearch<Node>("sector_4");
			if (_sector_4 == null) throw new ViewVerificationException("Can not find field _sector_4");

			_sector_4sectorController = _sector_4.BfSearch<Node>("sectorController");
			if (_sector_4sectorController == null) throw new ViewVerificationException("Can not find field _sector_4sectorController");

			_sector_4sectorControllersectorValueTxt = _sector_4sectorController.BfSearch<BitmapTextNode>("sectorValueTxt");
			if (_sector_4sectorControllersectorValueTxt == null) throw new ViewVerificationException("Can not find field _sector_4sectorControllersectorValueTxt");

			_sector_3 = _innerWheel.BfSearch<Node>("sector_3");
			if (_sector_3 == null) throw new ViewVerificationException("Can not find field _sector_3");

			_sector_3sectorController = _sector_3.BfSearch<Node>("sectorController");
			if (_sector_3sectorController == null) throw new ViewVerificationException("Can not find field _sector_3sectorController");

			_sector_3sectorControllersectorValueTxt = _sector_3sectorController.BfSearch<BitmapTextNode>("sectorValueTxt");
			if (_sector_3sectorControllersectorValueTxt == null) throw new ViewVerificationException("Can not find field _sector_3sectorControllersectorValueTxt");

			_sector_2 = _innerWheel.BfSearch<Node>("sector_2");
			if (_sector_2 == null) throw new ViewVerificationException("Can not find field _sector_2");

			_sector_2sectorController = _sector_2.BfSearch<Node>("sectorController");
			if (_sector_2sectorController == null) throw new ViewVerificationException("Can not find field _sector_2sectorController");

			_sector_2sectorControllersectorValueTxt = _sector_2sectorController.BfSearch<BitmapTextNode>("sectorValueTxt");
			if (_sector_2sectorControllersectorValueTxt == null) throw new ViewVerificationException("Can not find field _sector_2sectorControllersectorValueTxt");

			_sector_1 = _innerWheel.BfSearch<Node>("sector_1");
			if (_sector_1 == null) throw new ViewVerificationException("Can not find field _sector_1");

			_sector_1sectorController = _sector_1.BfSearch<Node>("sectorController");
			if (_sector_1sectorController == null) throw new ViewVerificationException("Can not find field _sector_1sectorController");

			_sector_1sectorControllersectorValueTxt = _sector_1sectorController.BfSearch<BitmapTextNode>("sectorValueTxt");
			if (_sector_1sectorControllersectorValueTxt == null) throw new ViewVerificationException("Can not find field _sector_1sectorControllersectorValueTxt");

			_sector_0 = _innerWheel.BfSearch<Node>("sector_0");
			if (_sector_0 == null) throw new ViewVerificationException("Can not find field _sector_0");

			_sector_0sectorController = _sector_0.BfSearch<Node>("sectorController");
			if (_sector_0sectorController == null) throw new ViewVerificationException("Can not find field _sector_0sectorController");

			_sector_0sectorControllersectorValueTxt = _sector_0sectorController.BfSearch<BitmapTextNode>("sectorValueTxt");
			if (_sector_0sectorControllersectorValueTxt == null) throw new ViewVerificationException("Can not find field _sector_0sectorControllersectorValueTxt");

			_roundIndicator = _modes.BfSearch<Node>("roundIndicator");
			if (_roundIndicator == null) throw new ViewVerificationException("Can not find field _roundIndicator");

			_timerStates = _modes.BfSearch<Node>("timerStates");
			if (_timerStates == null) throw new ViewVerificationException("Can not find field _timerStates");

			_timer = _timerStates.BfSearch<BitmapTextNode>("timer");
			if (_timer == null) throw new ViewVerificationException("Can not find field _timer");

			_closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
			if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");

			_infoBtn = _modes.BfSearch<ButtonNode>("infoBtn");
			if (_infoBtn == null) throw new ViewVerificationException("Can not find field _infoBtn");

			_fsHolder = _modes.BfSearch<Node>("fsHolder");
			if (_fsHolder == null) throw new ViewVerificationException("Can not find field _fsHolder");

			_reelsParticlesController = _modes.BfSearch<Node>("reelsParticlesController");
			if (_reelsParticlesController == null) throw new ViewVerificationException("Can not find field _reelsParticlesController");

			_fsTitle = _modes.BfSearch<Node>("fsTitle");
			if (_fsTitle == null) throw new ViewVerificationException("Can not find field _fsTitle");

			_winController = _fsTitle.BfSearch<Node>("winController");
			if (_winController == null) throw new ViewVerificationException("Can not find field _winController");

			_boosterCount = _winController.BfSearch<BitmapTextNode>("boosterCount");
			if (_boosterCount == null) throw new ViewVerificationException("Can not find field _boosterCount");

			_boosterHolder = _winController.BfSearch<Node>("boosterHolder");
			if (_boosterHolder == null) throw new ViewVerificationException("Can not find field _boosterHolder");

			_fsWinTxt = _winController.BfSearch<BitmapTextNode>("fsWinTxt");
			if (_fsWinTxt == null) throw new ViewVerificationException("Can not find field _fsWinTxt");

			_templeAnim = _modes.BfSearch<Node>("templeAnim");
			if (_templeAnim == null) throw new ViewVerificationException("Can not find field _templeAnim");

			_templeController = _templeAnim.BfSearch<Node>("templeController");
			if (_templeController == null) throw new ViewVerificationException("Can not find field _templeController");

			_reel_3 = _templeController.BfSearch<Node>("reel_3");
			if (_reel_3 == null) throw new ViewVerificationException("Can not find field _reel_3");

			_reel_3icon_2_4 = _reel_3.BfSearch<Node>("icon_2_4");
			if (_reel_3icon_2_4 == null) throw new ViewVerificationException("Can not find field _reel_3icon_2_4");

			_reel_3icon_2_3 = _reel_3.BfSearch<Node>("icon_2_3");
			if (_reel_3icon_2_3 == null) throw new ViewVerificationException("Can not find field _reel_3icon_2_3");

			_reel_3icon_2_2 = _reel_3.BfSearch<Node>("icon_2_2");
			if (_reel_3icon_2_2 == null) throw new ViewVerificationException("Can not find field _reel_3icon_2_2");

			_reel_3icon_2_1 = _reel_3.BfSearch<Node>("icon_2_1");
			if (_reel_3icon_2_1 == null) throw new ViewVerificationException("Can not find field _reel_3icon_2_1");

			_reel_3icon_2_0 = _reel_3.BfSearch<Node>("icon_2_0");
			if (_reel_3icon_2_0 == null) throw new ViewVerificationException("Can not find field _reel_3icon_2_0");

			_reel_3icon_1_4 = _reel_3.BfSearch<Node>("icon_1_4");
			if (_reel_3icon_1_4 == null) throw new ViewVerificationException("Can not find field _reel_3icon_1_4");

			_reel_3icon_1_3 = _reel_3.BfSearch<Node>("icon_1_3");
			if (_reel_3icon_1_3 == null) throw new ViewVerificationException("Can not find field _reel_3icon_1_3");

			_reel_3icon_1_2 = _reel_3.BfSearch<Node>("icon_1_2");
			if (_reel_3icon_1_2 == null) throw new ViewVerificationException("Can not find field _reel_3icon_1_2");

			_reel_3icon_1_1 = _reel_3.BfSearch<Node>("icon_1_1");
			if (_reel_3icon_1_1 == null) throw new ViewVerificationException("Can not find field _reel_3icon_1_1");

			_reel_3icon_1_0 = _reel_3.BfSearch<Node>("icon_1_0");
			if (_reel_3icon_1_0 == null) throw new ViewVerificationException("Can not find field _reel_3icon_1_0");

			_reel_3icon_0_4 = _reel_3.BfSearch<Node>("icon_0_4");
			if (_reel_3icon_0_4 == null) throw new ViewVerificationException("Can not find field _reel_3icon_0_4");

			_reel_3icon_0_3 = _reel_3.BfSearch<Node>("icon_0_3");
			if (_reel_3icon_0_3 == null) throw new ViewVerificationException("Can not find field _reel_3icon_0_3");

			_reel_3icon_0_2 = _reel_3.BfSearch<Node>("icon_0_2");
			if (_reel_3icon_0_2 == null) throw new ViewVerificationException("Can not find field _reel_3icon_0_2");

			_reel_3icon_0_1 = _reel_3.BfSearch<Node>("icon_0_1");
			if (_reel_3icon_0_1 == null) throw new ViewVerificationException("Can not find field _reel_3icon_0_1");

			_reel_3icon_0_0 = _reel_3.BfSearch<Node>("icon_0_0");
			if (_reel_3icon_0_0 == null) throw new ViewVerificationException("Can not find field _reel_3icon_0_0");

			_reel_2 = _templeController.BfSearch<Node>("reel_2");
			if (_reel_2 == null) throw new ViewVerificationException("Can not find field _reel_2");

			_reel_2icon_2_4 = _reel_2.BfSearch<Node>("icon_2_4");
			if (_reel_2icon_2_4 == null) throw new ViewVerificationException("Can not find field _reel_2icon_2_4");

			_reel_2icon_2_3 = _reel_2.BfSearch<Node>("icon_2_3");
			if (_reel_2icon_2_3 == null) throw new ViewVerificationException("Can not find field _reel_2icon_2_3");

			_reel_2icon_2_2 = _reel_2.BfSearch<Node>("icon_2_2");
			if (_reel_2icon_2_2 == null) throw new ViewVerificationException("Can not find field _reel_2icon_2_2");

			_reel_2icon_2_1 = _reel_2.BfSearch<Node>("icon_2_1");
			if (_reel_2icon_2_1 == null) throw new ViewVerificationException("Can not find field _reel_2icon_2_1");

			_reel_2icon_2_0 = _reel_2.BfSearch<Node>("icon_2_0");
			if (_reel_2icon_2_0 == null) throw new ViewVerificationException("Can not find field _reel_2icon_2_0");

			_reel_2icon_1_4 = _reel_2.BfSearch<Node>("icon_1_4");
			if (_reel_2icon_1_4 == null) throw new ViewVerificationException("Can not find field _reel_2icon_1_4");

			_reel_2icon_1_3 = _reel_2.BfSearch<Node>("icon_1_3");
			if (_reel_2icon_1_3 == null) throw new ViewVerificationException("Can not find field _reel_2icon_1_3");

			_reel_2icon_1_2 = _reel_2.BfSearch<Node>("icon_1_2");
			if (_reel_2icon_1_2 == null) throw new ViewVerificationException("Can not find field _reel_2icon_1_2");

			_reel_2icon_1_1 = _reel_2.BfSearch<Node>("icon_1_1");
			if (_reel_2icon_1_1 == null) throw new ViewVerificationException("Can not find field _reel_2icon_1_1");

			_reel_2icon_1_0 = _reel_2.BfSearch<Node>("icon_1_0");
			if (_reel_2icon_1_0 == null) throw new ViewVerificationException("Can not find field _reel_2icon_1_0");

			_reel_2icon_0_4 = _reel_2.BfSearch<Node>("icon_0_4");
			if (_reel_2icon_0_4 == null) throw new ViewVerificationException("Can not find field _reel_2icon_0_4");

			_reel_2icon_0_3 = _reel_2.BfSearch<Node>("icon_0_3");
			if (_reel_2icon_0_3 == null) throw new ViewVerificationException("Can not find field _reel_2icon_0_3");

			_reel_2icon_0_2 = _reel_2.BfSearch<Node>("icon_0_2");
			if (_reel_2icon_0_2 == null) throw new ViewVerificationException("Can not find field _reel_2icon_0_2");

			_reel_2icon_0_1 = _reel_2.BfSearch<Node>("icon_0_1");
			if (_reel_2icon_0_1 == null) throw new ViewVerificationException("Can not find field _reel_2icon_0_1");

			_reel_2icon_0_0 = _reel_2.BfSearch<Node>("icon_0_0");
			if (_reel_2icon_0_0 == null) throw new ViewVerificationException("Can not find field _reel_2icon_0_0");

			_reel_1 = _templeController.BfSearch<Node>("reel_1");
			if (_reel_1 == null) throw new ViewVerificationException("Can not find field _reel_1");

			_reel_1icon_2_4 = _reel_1.BfSearch<Node>("icon_2_4");
			if (_reel_1icon_2_4 == null) throw new ViewVerificationException("Can not find field _reel_1icon_2_4");

			_reel_1icon_2_3 = _reel_1.BfSearch<Node>("icon_2_3");
			if (_reel_1icon_2_3 == null) throw new ViewVerificationException("Can not find field _reel_1icon_2_3");

			_reel_1icon_2_2 = _reel_1.BfSearch<Node>("icon_2_2");
			if (_reel_1icon_2_2 == null) throw new ViewVerificationException("Can not find field _reel_1icon_2_2");

			_reel_1icon_2_1 = _reel_1.BfSearch<Node>("icon_2_1");
			if (_reel_1icon_2_1 == null) throw new ViewVerificationException("Can not find field _reel_1icon_2_1");

			_reel_1icon_2_0 = _reel_1.BfSearch<Node>("icon_2_0");
			if (_reel_1icon_2_0 == null) throw new ViewVerificationException("Can not find field _reel_1icon_2_0");

			_reel_1icon_1_4 = _reel_1.BfSearch<Node>("icon_1_4");
			if (_reel_1icon_1_4 == null) throw new ViewVerificationException("Can not find field _reel_1icon_1_4");

			_reel_1icon_1_3 = _reel_1.BfSearch<Node>("icon_1_3");
			if (_reel_1icon_1_3 == null) throw new ViewVerificationException("Can not find field _reel_1icon_1_3");

			_reel_1icon_1_2 = _reel_1.BfSearch<Node>("icon_1_2");
			if (_reel_1icon_1_2 == null) throw new ViewVerificationException("Can not find field _reel_1icon_1_2");

			_reel_1icon_1_1 = _reel_1.BfSearch<Node>("icon_1_1");
			if (_reel_1icon_1_1 == null) throw new ViewVerificationException("Can not find field _reel_1icon_1_1");

			_reel_1icon_1_0 = _reel_1.BfSearch<Node>("icon_1_0");
			if (_reel_1icon_1_0 == null) throw new ViewVerificationException("Can not find field _reel_1icon_1_0");

			_reel_1icon_0_4 = _reel_1.BfSearch<Node>("icon_0_4");
			if (_reel_1icon_0_4 == null) throw new ViewVerificationException("Can not find field _reel_1icon_0_4");

			_reel_1icon_0_3 = _reel_1.BfSearch<Node>("icon_0_3");
			if (_reel_1icon_0_3 == null) throw new ViewVerificationException("Can not find field _reel_1icon_0_3");

			_reel_1icon_0_2 = _reel_1.BfSearch<Node>("icon_0_2");
			if (_reel_1icon_0_2 == null) throw new ViewVerificationException("Can not find field _reel_1icon_0_2");

			_reel_1icon_0_1 = _reel_1.BfSearch<Node>("icon_0_1");
			if (_reel_1icon_0_1 == null) throw new ViewVerificationException("Can not find field _reel_1icon_0_1");

			_reel_1icon_0_0 = _reel_1.BfSearch<Node>("icon_0_0");
			if (_reel_1icon_0_0 == null) throw new ViewVerificationException("Can not find field _reel_1icon_0_0");

			_reel_0 = _templeController.BfSearch<Node>("reel_0");
			if (_reel_0 == null) throw new ViewVerificationException("Can not find field _reel_0");

			_reel_0icon_2_4 = _reel_0.BfSearch<Node>("icon_2_4");
			if (_reel_0icon_2_4 == null) throw new ViewVerificationException("Can not find field _reel_0icon_2_4");

			_reel_0icon_2_3 = _reel_0.BfSearch<Node>("icon_2_3");
			if (_reel_0icon_2_3 == null) throw new ViewVerificationException("Can not find field _reel_0icon_2_3");

			_reel_0icon_2_2 = _reel_0.BfSearch<Node>("icon_2_2");
			if (_reel_0icon_2_2 == null) throw new ViewVerificationException("Can not find field _reel_0icon_2_2");

			_reel_0icon_2_1 = _reel_0.BfSearch<Node>("icon_2_1");
			if (_reel_0icon_2_1 == null) throw new ViewVerificationException("Can not find field _reel_0icon_2_1");

			_reel_0icon_2_0 = _reel_0.BfSearch<Node>("icon_2_0");
			if (_reel_0icon_2_0 == null) throw new ViewVerificationException("Can not find field _reel_0icon_2_0");

			_reel_0icon_1_4 = _reel_0.BfSearch<Node>("icon_1_4");
			if (_reel_0icon_1_4 == null) throw new ViewVerificationException("Can not find field _reel_0icon_1_4");

			_reel_0icon_1_3 = _reel_0.BfSearch<Node>("icon_1_3");
			if (_reel_0icon_1_3 == null) throw new ViewVerificationException("Can not find field _reel_0icon_1_3");

			_reel_0icon_1_2 = _reel_0.BfSearch<Node>("icon_1_2");
			if (_reel_0icon_1_2 == null) throw new ViewVerificationException("Can not find field _reel_0icon_1_2");

			_reel_0icon_1_1 = _reel_0.BfSearch<Node>("icon_1_1");
			if (_reel_0icon_1_1 == null) throw new ViewVerificationException("Can not find field _reel_0icon_1_1");

			_reel_0icon_1_0 = _reel_0.BfSearch<Node>("icon_1_0");
			if (_reel_0icon_1_0 == null) throw new ViewVerificationException("Can not find field _reel_0icon_1_0");

			_reel_0icon_0_4 = _reel_0.BfSearch<Node>("icon_0_4");
			if (_reel_0icon_0_4 == null) throw new ViewVerificationException("Can not find field _reel_0icon_0_4");

			_reel_0icon_0_3 = _reel_0.BfSearch<Node>("icon_0_3");
			if (_reel_0icon_0_3 == null) throw new ViewVerificationException("Can not find field _reel_0icon_0_3");

			_reel_0icon_0_2 = _reel_0.BfSearch<Node>("icon_0_2");
			if (_reel_0icon_0_2 == null) throw new ViewVerificationException("Can not find field _reel_0icon_0_2");

			_reel_0icon_0_1 = _reel_0.BfSearch<Node>("icon_0_1");
			if (_reel_0icon_0_1 == null) throw new ViewVerificationException("Can not find field _reel_0icon_0_1");

			_reel_0icon_0_0 = _reel_0.BfSearch<Node>("icon_0_0");
			if (_reel_0icon_0_0 == null) throw new ViewVerificationException("Can not find field _reel_0icon_0_0");

			_roadPrize_24 = _modes.BfSearch<Node>("roadPrize_24");
			if (_roadPrize_24 == null) throw new ViewVerificationException("Can not find field _roadPrize_24");

			_roadPrize_24wildTxt = _roadPrize_24.BfSearch<BitmapTextNode>("wildTxt");
			if (_roadPrize_24wildTxt == null) throw new ViewVerificationException("Can not find field _roadPrize_24wildTxt");

			_roadPrize_24fsTxt = _roadPrize_24.BfSearch<BitmapTextNode>("fsTxt");
			if (_roadPrize_24fsTxt == null) throw new ViewVerificationException("Can not find field _roadPrize_24fsTxt");

			_roadPrize_23 = _modes.BfSearch<Node>("roadPrize_23");
			if (_roadPrize_23 == null) throw new ViewVerificationException("Can not find field _roadPrize_23");

			_roadPrize_23wildTxt = _roadPrize_23.BfSearch<BitmapTextNode>("wildTxt");
			if (_roadPrize_23wildTxt == null) throw new ViewVerificationException("Can not find field _roadPrize_23wildTxt");

			_roadPrize_23fsTxt = _roadPrize_23.BfSearch<BitmapTextNode>("fsTxt");
			if (_roadPrize_23fsTxt == null) throw new ViewVerificationException("Can not find field _roadPrize_23fsTxt");

			_roadPrize_22 = _modes.BfSearch<Node>("roadPrize_22");
			if (_roadPrize_22 == null) throw new ViewVerificationException("Can not find field _roadPrize_22");

			_roadPrize_22wildTxt = _roadPrize_22.BfSearch<BitmapTextNode>("wildTxt");
			if (_roadPrize_22wildTxt == null) throw new ViewVerificationException("Can not find field _roadPrize_22wildTxt");

			_roadPrize_22fsTxt = _roadPrize_22.BfSearch<BitmapTextNode>("fsTxt");
			if (_roadPrize_22fsTxt == null) throw new ViewVerificationException("Can not find field _roadPrize_22fsTxt");

			_roadPrize_21 = _modes.BfSearch<Node>("roadPrize_21");
			if (_roadPrize_21 == null) throw new ViewVerificationException("Can not find field _roadPrize_21");

			_roadPrize_21wildTxt = _roadPrize_21.BfSearch<BitmapTextNode>("wildTxt");
			if (_roadPrize_21wildTxt == null) throw new ViewVerificationException("Can not find field _roadPrize_21wildTxt");

			_roadPrize_21fsTxt = _roadPrize_21.BfSearch<BitmapTextNode>("fsTxt");
			if (_roadPrize_21fsTxt == null) throw new ViewVerificationException("Can not find field _roadPrize_21fsTxt");

			_roadPrize_20 = _modes.BfSearch<Node>("roadPrize_20");
			if (_roadPrize_20 == null) throw new ViewVerificationException("Can not find field _roadPrize_20");

			_roadPrize_20wildTxt = _roadPrize_20.BfSearch<BitmapTextNode>("wildTxt");
			if (_roadPrize_20wildTxt == null) throw new ViewVerificationException("Can not find field _roadPrize_20wildTxt");

			_roadPrize_20fsTxt = _roadPrize_20.BfSearch<BitmapTextNode>("fsTxt");
			if (_roadPrize_20fsTxt == null) throw new ViewVerificationException("Can not find field _roadPrize_20fsTxt");

			_roadPrize_19 = _modes.BfSearch<Node>("roadPrize_19");
			if (_roadPrize_19 == null) throw new ViewVerificationException("Can not find field _roadPrize_19");

			_roadPrize_19wildTxt = _roadPrize_19.BfSearch<BitmapTextNode>("wildTxt");
			if (_roadPrize_19wildTxt == null) throw new ViewVerificationException("Can not find field _roadPrize_19wildTxt");

			_roadPrize_19fsTxt = _roadPrize_19.BfSearch<BitmapTextNode>("fsTxt");
			if (_roadPrize_19fsTxt == null) throw new ViewVerificationException("Can not find field _roadPrize_19fsTxt");

			_roadPrize_18 = _modes.BfSearch<Node>("roadPrize_18");
			if (_roadPrize_18 == null) throw new ViewVerificationException("Can not find field _roadPrize_18");

			_roadPrize_18wildTxt = _roadPrize_18.BfSearch<BitmapTextNode>("wildTxt");
			if (_roadPrize_18wildTxt == null) throw new ViewVerificationException("Can not find field _roadPrize_18wildTxt");

			_roadPrize_18fsTxt = _roadPrize_18.BfSearch<BitmapTextNode>("fsTxt");
			if (_roadPrize_18fsTxt == null) throw new ViewVerificationException("Can not find field _roadPrize_18fsTxt");

			_roadPrize_17 = _modes.BfSearch<Node>("roadPrize_17");
			if (_roadPrize_17 == null) throw new ViewVerificationException("Can not find field _roadPrize_17");

			_roadPrize_17wildTxt = _roadPrize_17.BfSearch<BitmapTextNode>("wildTxt");
			if (_roadPrize_17wildTxt == null) throw new ViewVerificationException("Can not find field _roadPrize_17wildTxt");

			_roadPrize_17fsTxt = _roadPrize_17.BfSearch<BitmapTextNode>("fsTxt");
			if (_roadPrize_17fsTxt == null) throw new ViewVerificationException("Can not find field _roadPrize_17fsTxt");

			_roadPrize_16 = _modes.BfSearch<Node>("roadPrize_16");
			if (_roadPrize_16 == null) throw new ViewVerificationException("Can not find field _roadPrize_16");

			_roadPrize_16wildTxt = _roadPrize_16.BfSearch<BitmapTextNode>("wildTxt");
			if (_roadPrize_16wildTxt == null) throw new ViewVerificationException("Can not find field _roadPrize_16wildTxt");

			_roadPrize_16fsTxt = _roadPrize_16.BfSearch<BitmapTextNode>("fsTxt");
			if (_roadPrize_16fsTxt == null) throw new ViewVerificationException("Can not find field _roadPrize_16fsTxt");

			_roadPrize_15 = _modes.BfSearch<Node>("roadPrize_15");
			if (_roadPrize_15 == null) throw new ViewVerificationException("Can not find field _roadPrize_15");

			_roadPrize_15wildTxt = _roadPrize_15.BfSearch<BitmapTextNode>("wildTxt");
			if (_roadPrize_15wildTxt == null) throw new ViewVerificationException("Can not find field _roadPrize_15wildTxt");

			_roadPrize_15fsTxt = _roadPrize_15.BfSearch<BitmapTextNode>("fsTxt");
			if (_roadPrize_15fsTxt == null) throw new ViewVerificationException("Can not find field _roadPrize_15fsTxt");

			_roadPrize_14 = _modes.BfSearch<Node>("roadPrize_14");
			if (_roadPrize_14 == null) throw new ViewVerificationException("Can not find field _roadPrize_14");

			_roadPrize_14wildTxt = _roadPrize_14.BfSearch<BitmapTextNode>("wildTxt");
			if (_roadPrize_14wildTxt == null) throw new ViewVerificationException("Can not find field _roadPrize_14wildTxt");

			_roadPrize_14fsTxt = _roadPrize_14.BfSearch<BitmapTextNode>("fsTxt");
			if (_roadPrize_14fsTxt == null) throw new ViewVerificationException("Can not find field _roadPrize_14fsTxt");

			_roadPrize_13 = _modes.BfSearch<Node>("roadPrize_13");
			if (_roadPrize_13 == null) throw new ViewVerificationException("Can not find field _roadPrize_13");

			_roadPrize_13wildTxt = _roadPrize_13.BfSearch<BitmapTextNode>("wildTxt");
			if (_roadPrize_13wildTxt == null) throw new ViewVerificationException("Can not find field _roadPrize_13wildTxt");

			_roadPrize_13fsTxt = _roadPrize_13.BfSearch<BitmapTextNode>("fsTxt");
			if (_roadPrize_13fsTxt == null) throw new ViewVerificationException("Can not find field _roadPrize_13fsTxt");

			_roadPrize_12 = _modes.BfSearch<Node>("roadPrize_12");
			if (_roadPrize_12 == null) throw new ViewVerificationException("Can not find field _roadPrize_12");

			_roadPrize_12wildTxt = _roadPrize_12.BfSearch<BitmapTextNode>("wildTxt");
			if (_roadPrize_12wildTxt == null) throw new ViewVerificationException("Can not find field _roadPrize_12wildTxt");

			_roadPrize_12fsTxt = _roadPrize_12.BfSearch<BitmapTextNode>("fsTxt");
			if (_roadPrize_12fsTxt == null) throw new ViewVerificationException("Can not find field _roadPrize_12fsTxt");

			_roadPrize_11 = _modes.BfSearch<Node>("roadPrize_11");
			if (_roadPrize_11 == null) throw new ViewVerificationException("Can not find field _roadPrize_11");

			_roadPrize_11wildTxt = _roadPrize_11.BfSearch<BitmapTextNode>("wildTxt");
			if (_roadPrize_11wildTxt == null) throw new ViewVerificationException("Can not find field _roadPrize_11wildTxt");

			_roadPrize_11fsTxt = _roadPrize_11.BfSearch<BitmapTextNode>("fsTxt");
			if (_roadPrize_11fsTxt == null) throw new ViewVerificationException("Can not find field _roadPrize_11fsTxt");

			_roadPrize_10 = _modes.BfSearch<Node>("roadPrize_10");
			if (_roadPrize_10 == null) throw new ViewVerificationException("Can not find field _roadPrize_10");

			_roadPrize_10wildTxt = _roadPrize_10.BfSearch<BitmapTextNode>("wildTxt");
			if (_roadPrize_10wildTxt == null) throw new ViewVerificationException("Can not find field _roadPrize_10wildTxt");

			_roadPrize_10fsTxt = _roadPrize_10.BfSearch<BitmapTextNode>("fsTxt");
			if (_roadPrize_10fsTxt == null) throw new ViewVerificationException("Can not find field _roadPrize_10fsTxt");

			_roadPrize_9 = _modes.BfSearch<Node>("roadPrize_9");
			if (_roadPrize_9 == null) throw new ViewVerificationException("Can not find field _roadPrize_9");

			_roadPrize_9wildTxt = _roadPrize_9.BfSearch<BitmapTextNode>("wildTxt");
			if (_roadPrize_9wildTxt == null) throw new ViewVerificationException("Can not find field _roadPrize_9wildTxt");

			_roadPrize_9fsTxt = _roadPrize_9.BfSearch<BitmapTextNode>("fsTxt");
			if (_roadPrize_9fsTxt == null) throw new ViewVerificationException("Can not find field _roadPrize_9fsTxt");

			_roadPrize_8 = _modes.BfSearch<Node>("roadPrize_8");
			if (_roadPrize_8 == null) throw new ViewVerificationException("Can not find field _roadPrize_8");

			_roadPrize_8wildTxt = _roadPrize_8.BfSearch<BitmapTextNode>("wildTxt");
			if (_roadPrize_8wildTxt == null) throw new ViewVerificationException("Can not find field _roadPrize_8wildTxt");

			_roadPrize_8fsTxt = _roadPrize_8.BfSearch<BitmapTextNode>("fsTxt");
			if (_roadPrize_8fsTxt == null) throw new ViewVerificationException("Can not find field _roadPrize_8fsTxt");

			_roadPrize_7 = _modes.BfSearch<Node>("roadPrize_7");
			if (_roadPrize_7 == null) throw new ViewVerificationException("Can not find field _roadPrize_7");

			_roadPrize_7wildTxt = _roadPrize_7.BfSearch<BitmapTextNode>("wildTxt");
			if (_roadPrize_7wildTxt == null) throw new ViewVerificationException("Can not find field _roadPrize_7wildTxt");

			_roadPrize_7fsTxt = _roadPrize_7.BfSearch<BitmapTextNode>("fsTxt");
			if (_roadPrize_7fsTxt == null) throw new ViewVerificationException("Can not find field _roadPrize_7fsTxt");

			_roadPrize_6 = _modes.BfSearch<Node>("roadPrize_6");
			if (_roadPrize_6 == null) throw new ViewVerificationException("Can not find field _roadPrize_6");

			_roadPrize_6wildTxt = _roadPrize_6.BfSearch<BitmapTextNode>("wildTxt");
			if (_roadPrize_6wildTxt == null) throw new ViewVerificationException("Can not find field _roadPrize_6wildTxt");

			_roadPrize_6fsTxt = _roadPrize_6.BfSearch<BitmapTextNode>("fsTxt");
			if (_roadPrize_6fsTxt == null) throw new ViewVerificationException("Can not find field _roadPrize_6fsTxt");

			_roadPrize_5 = _modes.BfSearch<Node>("roadPrize_5");
			if (_roadPrize_5 == null) throw new ViewVerificationException("Can not find field _roadPrize_5");

			_roadPrize_5wildTxt = _roadPrize_5.BfSearch<BitmapTextNode>("wildTxt");
			if (_roadPrize_5wildTxt == null) throw new ViewVerificationException("Can not find field _roadPrize_5wildTxt");

			_roadPrize_5fsTxt = _roadPrize_5.BfSearch<BitmapTextNode>("fsTxt");
			if (_roadPrize_5fsTxt == null) throw new ViewVerificationException("Can not find field _roadPrize_5fsTxt");

			_roadPrize_4 = _modes.BfSearch<Node>("roadPrize_4");
			if (_roadPrize_4 == null) throw new ViewVerificationException("Can not find field _roadPrize_4");

			_roadPrize_4wildTxt = _roadPrize_4.BfSearch<BitmapTextNode>("wildTxt");
			if (_roadPrize_4wildTxt == null) throw new ViewVerificationException("Can not find field _roadPrize_4wildTxt");

			_roadPrize_4fsTxt = _roadPrize_4.BfSearch<BitmapTextNode>("fsTxt");
			if (_roadPrize_4fsTxt == null) throw new ViewVerificationException("Can not find field _roadPrize_4fsTxt");

			_roadPrize_3 = _modes.BfSearch<Node>("roadPrize_3");
			if (_roadPrize_3 == null) throw new ViewVerificationException("Can not find field _roadPrize_3");

			_roadPrize_3wildTxt = _roadPrize_3.BfSearch<BitmapTextNode>("wildTxt");
			if (_roadPrize_3wildTxt == null) throw new ViewVerificationException("Can not find field _roadPrize_3wildTxt");

			_roadPrize_3fsTxt = _roadPrize_3.BfSearch<BitmapTextNode>("fsTxt");
			if (_roadPrize_3fsTxt == null) throw new ViewVerificationException("Can not find field _roadPrize_3fsTxt");

			_roadPrize_2 = _modes.BfSearch<Node>("roadPrize_2");
			if (_roadPrize_2 == null) throw new ViewVerificationException("Can not find field _roadPrize_2");

			_roadPrize_2wildTxt = _roadPrize_2.BfSearch<BitmapTextNode>("wildTxt");
			if (_roadPrize_2wildTxt == null) throw new ViewVerificationException("Can not find field _roadPrize_2wildTxt");

			_roadPrize_2fsTxt = _roadPrize_2.BfSearch<BitmapTextNode>("fsTxt");
			if (_roadPrize_2fsTxt == null) throw new ViewVerificationException("Can not find field _roadPrize_2fsTxt");

			_roadPrize_1 = _modes.BfSearch<Node>("roadPrize_1");
			if (_roadPrize_1 == null) throw new ViewVerificationException("Can not find field _roadPrize_1");

			_roadPrize_1wildTxt = _roadPrize_1.BfSearch<BitmapTextNode>("wildTxt");
			if (_roadPrize_1wildTxt == null) throw new ViewVerificationException("Can not find field _roadPrize_1wildTxt");

			_roadPrize_1fsTxt = _roadPrize_1.BfSearch<BitmapTextNode>("fsTxt");
			if (_roadPrize_1fsTxt == null) throw new ViewVerificationException("Can not find field _roadPrize_1fsTxt");

			_roadPrize_0 = _modes.BfSearch<Node>("roadPrize_0");
			if (_roadPrize_0 == null) throw new ViewVerificationException("Can not find field _roadPrize_0");

			_roadPrize_0wildTxt = _roadPrize_0.BfSearch<BitmapTextNode>("wildTxt");
			if (_roadPrize_0wildTxt == null) throw new ViewVerificationException("Can not find field _roadPrize_0wildTxt");

			_roadPrize_0fsTxt = _roadPrize_0.BfSearch<BitmapTextNode>("fsTxt");
			if (_roadPrize_0fsTxt == null) throw new ViewVerificationException("Can not find field _roadPrize_0fsTxt");

			_map_13 = _modes.BfSearch<Node>("map_13");
			if (_map_13 == null) throw new ViewVerificationException("Can not find field _map_13");

			_map_12 = _modes.BfSearch<Node>("map_12");
			if (_map_12 == null) throw new ViewVerificationException("Can not find field _map_12");

			_map_11 = _modes.BfSearch<Node>("map_11");
			if (_map_11 == null) throw new ViewVerificationException("Can not find field _map_11");

			_map_10 = _modes.BfSearch<Node>("map_10");
			if (_map_10 == null) throw new ViewVerificationException("Can not find field _map_10");

			_map_9 = _modes.BfSearch<Node>("map_9");
			if (_map_9 == null) throw new ViewVerificationException("Can not find field _map_9");

			_map_8 = _modes.BfSearch<Node>("map_8");
			if (_map_8 == null) throw new ViewVerificationException("Can not find field _map_8");

			_map_7 = _modes.BfSearch<Node>("map_7");
			if (_map_7 == null) throw new ViewVerificationException("Can not find field _map_7");

			_map_6 = _modes.BfSearch<Node>("map_6");
			if (_map_6 == null) throw new ViewVerificationException("Can not find field _map_6");

			_map_5 = _modes.BfSearch<Node>("map_5");
			if (_map_5 == null) throw new ViewVerificationException("Can not find field _map_5");

			_map_0 = _modes.BfSearch<Node>("map_0");
			if (_map_0 == null) throw new ViewVerificationException("Can not find field _map_0");

			_map_1 = _modes.BfSearch<Node>("map_1");
			if (_map_1 == null) throw new ViewVerificationException("Can not find field _map_1");

			_map_2 = _modes.BfSearch<Node>("map_2");
			if (_map_2 == null) throw new ViewVerificationException("Can not find field _map_2");

			_map_3 = _modes.BfSearch<Node>("map_3");
			if (_map_3 == null) throw new ViewVerificationException("Can not find field _map_3");

			_map_4 = _modes.BfSearch<Node>("map_4");
			if (_map_4 == null) throw new ViewVerificationException("Can not find field _map_4");

			_map_14 = _modes.BfSearch<Node>("map_14");
			if (_map_14 == null) throw new ViewVerificationException("Can not find field _map_14");

			_map_15 = _modes.BfSearch<Node>("map_15");
			if (_map_15 == null) throw new ViewVerificationException("Can not find field _map_15");

			_map_17 = _modes.BfSearch<Node>("map_17");
			if (_map_17 == null) throw new ViewVerificationException("Can not find field _map_17");

			_map_18 = _modes.BfSearch<Node>("map_18");
			if (_map_18 == null) throw new ViewVerificationException("Can not find field _map_18");

			_map_19 = _modes.BfSearch<Node>("map_19");
			if (_map_19 == null) throw new ViewVerificationException("Can not find field _map_19");

			_map_20 = _modes.BfSearch<Node>("map_20");
			if (_map_20 == null) throw new ViewVerificationException("Can not find field _map_20");

			_map_21 = _modes.BfSearch<Node>("map_21");
			if (_map_21 == null) throw new ViewVerificationException("Can not find field _map_21");

			_map_23 = _modes.BfSearch<Node>("map_23");
			if (_map_23 == null) throw new ViewVerificationException("Can not find field _map_23");

			_map_24 = _modes.BfSearch<Node>("map_24");
			if (_map_24 == null) throw new ViewVerificationException("Can not find field _map_24");

			_map_22 = _modes.BfSearch<Node>("map_22");
			if (_map_22 == null) throw new ViewVerificationException("Can not find field _map_22");

			_map_16 = _modes.BfSearch<Node>("map_16");
			if (_map_16 == null) throw new ViewVerificationException("Can not find field _map_16");

            _fakeBtn.Clicked += OnfakeBtnClicked;
            _spinBtn.Clicked += OnspinBtnClicked;
            _closeBtn.Clicked += OncloseBtnClicked;
            _infoBtn.Clicked += OninfoBtnClicked;

        }

    }
}
