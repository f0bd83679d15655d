/*
 * Wraps a loaded scene node as a typed view for a pirate treasure-map screen and sends step events
 * to the map's state machine. Construction adopts the root, then resolves dozens of named
 * descendants into protected fields and exposes them through read-only properties. Each lookup
 * searches under a parent found before it. Two button Clicked events are forwarded as this class's
 * own events. The step methods all target the StateMachine of the single _mapScript node, so they
 * depend on construction having succeeded.
 */
using System;
using Autofac;
using Solrivex.Common.View;
using Solrivex.Network;
using Pulse.Content;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Network;
using MetroLog;
using Pulse.Utils;
using Pulse.Components;
namespace Solrivex.FeaturePlugins.Pirates.BaseViews {
    public partial class RedBeardTreasuremap_4ViewBase : Node {
        
        /// <summary>
        /// Raised through the handler attached to _tooltipWheelBtn.Clicked at the end of
        /// InitializeComponent. Subscribers can only attach after construction, so none exist while
        /// the lookups run.
        /// </summary>
        public event Action tooltipWheelBtnClicked;
        /// <summary>
        /// Raised through the handler attached to _tooltipPrizeBtn.Clicked, the button found under
        /// _islandWinPanel inside enemyController_6.
        /// </summary>
        public event Action tooltipPrizeBtnClicked;
        
        /// <summary>
        /// All of these fields are set once, in InitializeComponent during construction, and each
        /// is non-null afterwards because a missing part throws.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Parent of nearly every other lookup and the only node whose StateMachine the step
        /// methods send to.
        /// </summary>
        protected Node _mapScript;
        protected Node _tooltipPrize;
        /// <summary>
        /// Searched from _mapScript. Both the wheel tooltip and the wheel button are then searched
        /// under this node rather than the whole map.
        /// </summary>
        protected Node _wheelStates;
        protected Node _tooltipsWheel;
        /// <summary>
        /// Requested as ButtonNode rather than Node, which is what gives InitializeComponent a
        /// Clicked event to attach to.
        /// </summary>
        protected ButtonNode _tooltipWheelBtn;
        protected Node _islandCoinsHolder;
        /// <summary>
        /// Both chest placeholders are searched directly from _mapScript, so neither depends on the
        /// other and their lookup order could be swapped.
        /// </summary>
        protected Node _chestPlaceholder_1;
        protected Node _chestPlaceholder_0;
        /// <summary>
        /// Serves only as the search parent for _islandEndHolder and _islandCannonBallHolder.
        /// </summary>
        protected Node _islandHolders;
        protected Node _islandEndHolder;
        /// <summary>
        /// This cannon-ball holder belongs to the island holders and is separate from the player's
        /// and enemies' cannonBallHolder nodes.
        /// </summary>
        protected Node _islandCannonBallHolder;
        /// <summary>
        /// Search parent for targetEndHolder, userAvatarController, expSts, cannonBallHolder,
        /// playerUpStates and shipGlowController.
        /// </summary>
        protected Node _playerController;
        /// <summary>
        /// Names that join a controller and a child, like this one, mark a child whose plain name
        /// repeats under other controllers. The field holds only the copy found under that
        /// controller.
        /// </summary>
        protected Node _playerControllertargetEndHolder;
        /// <summary>
        /// Holds the health bar, the health text and the render target. All three are searched
        /// under this node, not under _playerController.
        /// </summary>
        protected Node _userAvatarController;
        protected ProgressBarNode _progress_health;
        protected BitmapTextNode _healthTxt;
        /// <summary>
        /// Typed lookup of a RenderTargetOutputNode. _avatar is searched only beneath it, so the
        /// avatar must sit inside the render target's subtree.
        /// </summary>
        protected RenderTargetOutputNode _rt;
        protected Node _avatar;
        protected Node _expSts;
        /// <summary>
        /// The player's own "cannonBallHolder", chosen by searching from _playerController so that
        /// an enemy's node of the same name is not picked.
        /// </summary>
        protected Node _playerControllercannonBallHolder;
        protected Node _playerUpStates;
        /// <summary>
        /// Searched from _playerUpStates, one level below the controller, so this node must lie
        /// inside playerUpStates.
        /// </summary>
        protected Node _playerStates;
        protected Node _playerControllershipGlowController;
        /// <summary>
        /// Enemies 0 to 5 each get the same four child lookups, cannonBallHolder, targetEndHolder,
        /// enemyStates and shipGlowController, each searched from that enemy's own controller.
        /// </summary>
        protected Node _enemyController_0;
        protected Node _enemyController_0cannonBallHolder;
        protected Node _enemyController_0targetEndHolder;
        protected Node _enemyController_0enemyStates;
        protected Node _enemyController_0shipGlowController;
        /// <summary>
        /// Every enemy controller is searched from _mapScript, not from the previous enemy.
        /// </summary>
        protected Node _enemyController_1;
        protected Node _enemyController_1cannonBallHolder;
        protected Node _enemyController_1targetEndHolder;
        protected Node _enemyController_1enemyStates;
        protected Node _enemyController_1shipGlowController;
        protected Node _enemyController_2;
        protected Node _enemyController_2cannonBallHolder;
        protected Node _enemyController_2targetEndHolder;
        protected Node _enemyController_2enemyStates;
        protected Node _enemyController_2shipGlowController;
        protected Node _enemyController_3;
        protected Node _enemyController_3cannonBallHolder;
        protected Node _enemyController_3targetEndHolder;
        protected Node _enemyController_3enemyStates;
        protected Node _enemyController_3shipGlowController;
        protected Node _enemyController_4;
        protected Node _enemyController_4cannonBallHolder;
        protected Node _enemyController_4targetEndHolder;
        protected Node _enemyController_4enemyStates;
        protected Node _enemyController_4shipGlowController;
        protected Node _enemyController_5;
        protected Node _enemyController_5cannonBallHolder;
        protected Node _enemyController_5targetEndHolder;
        protected Node _enemyController_5enemyStates;
        protected Node _enemyController_5shipGlowController;
        /// <summary>
        /// enemyController_6 differs from enemies 0 to 5: no cannonBallHolder or targetEndHolder is
        /// looked up under it, and it holds the island win panel, the prize button and the prize
        /// text instead.
        /// </summary>
        protected Node _enemyController_6;
        /// <summary>
        /// Found under _enemyController_6 and used as the search parent for both the prize button
        /// and the prize text.
        /// </summary>
        protected Node _islandWinPanel;
        protected ButtonNode _tooltipPrizeBtn;
        /// <summary>
        /// Requested as BitmapTextNode, the same text node type as _healthTxt.
        /// </summary>
        protected BitmapTextNode _prizeText;
        /// <summary>
        /// Looked up after the win panel parts, still from _enemyController_6, so it is told apart
        /// from the other enemies' enemyStates nodes.
        /// </summary>
        protected Node _enemyController_6enemyStates;
        protected Node _enemyController_6shipGlowController;
        /// <summary>
        /// The last lookup, searched directly from _mapScript.
        /// </summary>
        protected Node _lighthouseAnimStates;
        
        /// <summary>
        /// SceneRoot is the node passed to the constructor, kept as the first child of this view.
        /// </summary>
        public Node SceneRoot
		{
			// The same node that InitializeComponent searches, so every other property returns a
			// descendant of it.
			get { return _root; }
		}
        public Node MapScript
		{
			get { return _mapScript; }
		}
        public Node TooltipPrize
		{
			get { return _tooltipPrize; }
		}
        public Node WheelStates
		{
			get { return _wheelStates; }
		}
        public Node TooltipsWheel
		{
			get { return _tooltipsWheel; }
		}
        public ButtonNode TooltipWheelBtn
		{
			// Callers can subscribe to this button's Clicked directly as well as to
			// tooltipWheelBtnClicked.
			get { return _tooltipWheelBtn; }
		}
        public Node IslandCoinsHolder
		{
			get { return _islandCoinsHolder; }
		}
        public Node ChestPlaceholder_1
		{
			get { return _chestPlaceholder_1; }
		}
        public Node ChestPlaceholder_0
		{
			get { return _chestPlaceholder_0; }
		}
        public Node IslandHolders
		{
			get { return _islandHolders; }
		}
        public Node IslandEndHolder
		{
			get { return _islandEndHolder; }
		}
        public Node IslandCannonBallHolder
		{
			get { return _islandCannonBallHolder; }
		}
        public Node PlayerController
		{
			get { return _playerController; }
		}
        public Node PlayerControllertargetEndHolder
		{
			get { return _playerControllertargetEndHolder; }
		}
        public Node UserAvatarController
		{
			get { return _userAvatarController; }
		}
        public ProgressBarNode Progress_health
		{
			get { return _progress_health; }
		}
        public BitmapTextNode HealthTxt
		{
			get { return _healthTxt; }
		}
        public RenderTargetOutputNode Rt
		{
			// Exposes the render target that contains _avatar.
			get { return _rt; }
		}
        public Node Avatar
		{
			get { return _avatar; }
		}
        public Node ExpSts
		{
			get { return _expSts; }
		}
        public Node PlayerControllercannonBallHolder
		{
			get { return _playerControllercannonBallHolder; }
		}
        public Node PlayerUpStates
		{
			get { return _playerUpStates; }
		}
        public Node PlayerStates
		{
			get { return _playerStates; }
		}
        public Node PlayerControllershipGlowController
		{
			get { return _playerControllershipGlowController; }
		}
        public Node EnemyController_0
		{
			get { return _enemyController_0; }
		}
        public Node EnemyController_0cannonBallHolder
		{
			get { return _enemyController_0cannonBallHolder; }
		}
        public Node EnemyController_0targetEndHolder
		{
			get { return _enemyController_0targetEndHolder; }
		}
        public Node EnemyController_0enemyStates
		{
			get { return _enemyController_0enemyStates; }
		}
        public Node EnemyController_0shipGlowController
		{
			get { return _enemyController_0shipGlowController; }
		}
        public Node EnemyController_1
		{
			get { return _enemyController_1; }
		}
        public Node EnemyController_1cannonBallHolder
		{
			get { return _enemyController_1cannonBallHolder; }
		}
        public Node EnemyController_1targetEndHolder
		{
			get { return _enemyController_1targetEndHolder; }
		}
        public Node EnemyController_1enemyStates
		{
			get { return _enemyController_1enemyStates; }
		}
        public Node EnemyController_1shipGlowController
		{
			get { return _enemyController_1shipGlowController; }
		}
        public Node EnemyController_2
		{
			get { return _enemyController_2; }
		}
        public Node EnemyController_2cannonBallHolder
		{
			get { return _enemyController_2cannonBallHolder; }
		}
        public Node EnemyController_2targetEndHolder
		{
			get { return _enemyController_2targetEndHolder; }
		}
        public Node EnemyController_2enemyStates
		{
			get { return _enemyController_2enemyStates; }
		}
        public Node EnemyController_2shipGlowController
		{
			get { return _enemyController_2shipGlowController; }
		}
        public Node EnemyController_3
		{
			get { return _enemyController_3; }
		}
        public Node EnemyController_3cannonBallHolder
		{
			get { return _enemyController_3cannonBallHolder; }
		}
        public Node EnemyController_3targetEndHolder
		{
			get { return _enemyController_3targetEndHolder; }
		}
        public Node EnemyController_3enemyStates
		{
			get { return _enemyController_3enemyStates; }
		}
        public Node EnemyController_3shipGlowController
		{
			get { return _enemyController_3shipGlowController; }
		}
        public Node EnemyController_4
		{
			get { return _enemyController_4; }
		}
        public Node EnemyController_4cannonBallHolder
		{
			get { return _enemyController_4cannonBallHolder; }
		}
        public Node EnemyController_4targetEndHolder
		{
			get { return _enemyController_4targetEndHolder; }
		}
        public Node EnemyController_4enemyStates
		{
			get { return _enemyController_4enemyStates; }
		}
        public Node EnemyController_4shipGlowController
		{
			get { return _enemyController_4shipGlowController; }
		}
        public Node EnemyController_5
		{
			get { return _enemyController_5; }
		}
        public Node EnemyController_5cannonBallHolder
		{
			get { return _enemyController_5cannonBallHolder; }
		}
        public Node EnemyController_5targetEndHolder
		{
			get { return _enemyController_5targetEndHolder; }
		}
        public Node EnemyController_5enemyStates
		{
			get { return _enemyController_5enemyStates; }
		}
        public Node EnemyController_5shipGlowController
		{
			get { return _enemyController_5shipGlowController; }
		}
        public Node EnemyController_6
		{
			get { return _enemyController_6; }
		}
        public Node IslandWinPanel
		{
			get { return _islandWinPanel; }
		}
        public ButtonNode TooltipPrizeBtn
		{
			get { return _tooltipPrizeBtn; }
		}
        public BitmapTextNode PrizeText
		{
			get { return _prizeText; }
		}
        public Node EnemyController_6enemyStates
		{
			get { return _enemyController_6enemyStates; }
		}
        public Node EnemyController_6shipGlowController
		{
			get { return _enemyController_6shipGlowController; }
		}
        public Node LighthouseAnimStates
		{
			get { return _lighthouseAnimStates; }
		}

		/// <summary>
		/// The scene root is adopted as a child and its BoundingRect copied before the lookups run.
		/// Because InitializeComponent runs inside the constructor, a scene missing any named part
		/// makes construction throw and no view instance is returned.
		/// </summary>
		public RedBeardTreasuremap_4ViewBase(Node root) : base(root.Game, root.ContentManager) {
			// Runs after the base constructor, which receives root.Game and root.ContentManager,
			// so the view shares the root's game and content manager.
			Log.Trace("Constructor");
			// Copied before the root is added, so the view takes its bounds from the scene it
			// wraps.
			BoundingRect = root.BoundingRect;
			// Adding the root first means the view already owns the scene before any lookup can
			// fail.
			AddChild(root);
			// If this throws, the root has already been added as a child of the partly built view.
			InitializeComponent(root);
		}

		/// <summary>
		/// Only logs and defers to the base class. Subclasses that override this should still call
		/// base.OnInitialize.
		/// </summary>
		protected override void OnInitialize() {
			// Only traces the call before the base logic runs.
			Log.Trace("OnInitialize");
			base.OnInitialize();
		}

		/// <summary>
		/// Only logs and defers to the base class. The button handlers attached at construction are
		/// not detached here.
		/// </summary>
		protected override void OnDeinitialize() {
			// Only traces the call before the base logic runs.
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}
        /// <summary>
        /// Every lookup searches from a node found earlier, so the order matters: a parent such as
        /// _mapScript, _wheelStates, _islandHolders, _playerController, _userAvatarController, _rt,
        /// _playerUpStates, each enemy controller or _islandWinPanel must be found before its
        /// children. Child names like "targetEndHolder", "cannonBallHolder", "enemyStates" and
        /// "shipGlowController" repeat under several controllers, so each is searched from its own
        /// controller to pick the right one. Any missing part throws ViewVerificationException at
        /// once. The two Clicked handlers are attached only after every lookup succeeds, so a view
        /// that failed to build never has its buttons wired.
        /// </summary>
        private void InitializeComponent(Node root) {
            _root = root;
			
            _mapScript = _root.BfSearch<Node>("mapScript");
            if (_mapScript == null) throw new ViewVerificationException("Can not find field _mapScript");
            _tooltipPrize = _mapScript.BfSearch<Node>("tooltipPrize");
            if (_tooltipPrize == null) throw new ViewVerificationException("Can not find field _tooltipPrize");
            _wheelStates = _mapScript.BfSearch<Node>("wheelStates");
            if (_wheelStates == null) throw new ViewVerificationException("Can not find field _wheelStates");
            _tooltipsWheel = _wheelStates.BfSearch<Node>("tooltipsWheel");
            if (_tooltipsWheel == null) throw new ViewVerificationException("Can not find field _tooltipsWheel");
            _tooltipWheelBtn = _wheelStates.BfSearch<ButtonNode>("tooltipWheelBtn");
            if (_tooltipWheelBtn == null) throw new ViewVerificationException("Can not find field _tooltipWheelBtn");
            _islandCoinsHolder = _mapScript.BfSearch<Node>("islandCoinsHolder");
            if (_islandCoinsHolder == null) throw new ViewVerificationException("Can not find field _islandCoinsHolder");
            _chestPlaceholder_1 = _mapScript.BfSearch<Node>("chestPlaceholder_1");
            if (_chestPlaceholder_1 == null) throw new ViewVerificationException("Can not find field _chestPlaceholder_1");
            _chestPlaceholder_0 = _mapScript.BfSearch<Node>("chestPlaceholder_0");
            if (_chestPlaceholder_0 == null) throw new ViewVerificationException("Can not find field _chestPlaceholder_0");
            _islandHolders = _mapScript.BfSearch<Node>("islandHolders");
            if (_islandHolders == null) throw new ViewVerificationException("Can not find field _islandHolders");
            _islandEndHolder = _islandHolders.BfSearch<Node>("islandEndHolder");
            if (_islandEndHolder == null) throw new ViewVerificationException("Can not find field _islandEndHolder");
            _islandCannonBallHolder = _islandHolders.BfSearch<Node>("islandCannonBallHolder");
            if (_islandCannonBallHolder == null) throw new ViewVerificationException("Can not find field _islandCannonBallHolder");
            _playerController = _mapScript.BfSearch<Node>("playerController");
            if (_playerController == null) throw new ViewVerificationException("Can not find field _playerController");
            _playerControllertargetEndHolder = _playerController.BfSearch<Node>("targetEndHolder");
            if (_playerControllertargetEndHolder == null) throw new ViewVerificationException("Can not find field _playerControllertargetEndHolder");
            _userAvatarController = _playerController.BfSearch<Node>("userAvatarController");
            if (_userAvatarController == null) throw new ViewVerificationException("Can not find field _userAvatarController");
            _progress_health = _userAvatarController.BfSearch<ProgressBarNode>("progress_health");
            if (_progress_health == null) throw new ViewVerificationException("Can not find field _progress_health");
            _healthTxt = _userAvatarController.BfSearch<BitmapTextNode>("healthTxt");
            if (_healthTxt == null) throw new ViewVerificationException("Can not find field _healthTxt");
            _rt = _userAvatarController.BfSearch<RenderTargetOutputNode>("rt");
            if (_rt == null) throw new ViewVerificationException("Can not find field _rt");
            _avatar = _rt.BfSearch<Node>("avatar");
            if (_avatar == null) throw new ViewVerificationException("Can not find field _avatar");
            _expSts = _playerController.BfSearch<Node>("expSts");
            if (_expSts == null) throw new ViewVerificationException("Can not find field _expSts");
            _playerControllercannonBallHolder = _playerController.BfSearch<Node>("cannonBallHolder");
            if (_playerControllercannonBallHolder == null) throw new ViewVerificationException("Can not find field _playerControllercannonBallHolder");
            _playerUpStates = _playerController.BfSearch<Node>("playerUpStates");
            if (_playerUpStates == null) throw new ViewVerificationException("Can not find field _playerUpStates");
            _playerStates = _playerUpStates.BfSearch<Node>("playerStates");
            if (_playerStates == null) throw new ViewVerificationException("Can not find field _playerStates");
            _playerControllershipGlowController = _playerController.BfSearch<Node>("shipGlowController");
            if (_playerControllershipGlowController == null) throw new ViewVerificationException("Can not find field _playerControllershipGlowController");
            _enemyController_0 = _mapScript.BfSearch<Node>("enemyController_0");
            if (_enemyController_0 == null) throw new ViewVerificationException("Can not find field _enemyController_0");
            _enemyController_0cannonBallHolder = _enemyController_0.BfSearch<Node>("cannonBallHolder");
            if (_enemyController_0cannonBallHolder == null) throw new ViewVerificationException("Can not find field _enemyController_0cannonBallHolder");
            _enemyController_0targetEndHolder = _enemyController_0.BfSearch<Node>("targetEndHolder");
            if (_enemyController_0targetEndHolder == null) throw new ViewVerificationException("Can not find field _enemyController_0targetEndHolder");
            _enemyController_0enemyStates = _enemyController_0.BfSearch<Node>("enemyStates");
            if (_enemyController_0enemyStates == null) throw new ViewVerificationException("Can not find field _enemyController_0enemyStates");
            _enemyController_0shipGlowController = _enemyController_0.BfSearch<Node>("shipGlowController");
            if (_enemyController_0shipGlowController == null) throw new ViewVerificationException("Can not find field _enemyController_0shipGlowController");
            _enemyController_1 = _mapScript.BfSearch<Node>("enemyController_1");
            if (_enemyController_1 == null) throw new ViewVerificationException("Can not find field _enemyController_1");
            _enemyController_1cannonBallHolder = _enemyController_1.BfSearch<Node>("cannonBallHolder");
            if (_enemyController_1cannonBallHolder == null) throw new ViewVerificationException("Can not find field _enemyController_1cannonBallHolder");
            _enemyController_1targetEndHolder = _enemyController_1.BfSearch<Node>("targetEndHolder");
            if (_enemyController_1targetEndHolder == null) throw new ViewVerificationException("Can not find field _enemyController_1targetEndHolder");
            _enemyController_1enemyStates = _enemyController_1.BfSearch<Node>("enemyStates");
            if (_enemyController_1enemyStates == null) throw new ViewVerificationException("Can not find field _enemyController_1enemyStates");
            _enemyController_1shipGlowController = _enemyController_1.BfSearch<Node>("shipGlowController");
            if (_enemyController_1shipGlowController == null) throw new ViewVerificationException("Can not find field _enemyController_1shipGlowController");
            _enemyController_2 = _mapScript.BfSearch<Node>("enemyController_2");
            if (_enemyController_2 == null) throw new ViewVerificationException("Can not find field _enemyController_2");
            _enemyController_2cannonBallHolder = _enemyController_2.BfSearch<Node>("cannonBallHolder");
            if (_enemyController_2cannonBallHolder == null) throw new ViewVerificationException("Can not find field _enemyController_2cannonBallHolder");
            _enemyController_2targetEndHolder = _enemyController_2.BfSearch<Node>("targetEndHolder");
            if (_enemyController_2targetEndHolder == null) throw new ViewVerificationException("Can not find field _enemyController_2targetEndHolder");
            _enemyController_2enemyStates = _enemyController_2.BfSearch<Node>("enemyStates");
            if (_enemyController_2enemyStates == null) throw new ViewVerificationException("Can not find field _enemyController_2enemyStates");
            _enemyController_2shipGlowController = _enemyController_2.BfSearch<Node>("shipGlowController");
            if (_enemyController_2shipGlowController == null) throw new ViewVerificationException("Can not find field _enemyController_2shipGlowController");
            _enemyController_3 = _mapScript.BfSearch<Node>("enemyController_3");
            if (_enemyController_3 == null) throw new ViewVerificationException("Can not find field _enemyController_3");
            _enemyController_3cannonBallHolder = _enemyController_3.BfSearch<Node>("cannonBallHolder");
            if (_enemyController_3cannonBallHolder == null) throw new ViewVerificationException("Can not find field _enemyController_3cannonBallHolder");
            _enemyController_3targetEndHolder = _enemyController_3.BfSearch<Node>("targetEndHolder");
            if (_enemyController_3targetEndHolder == null) throw new ViewVerificationException("Can not find field _enemyController_3targetEndHolder");
            _enemyController_3enemyStates = _enemyController_3.BfSearch<Node>("enemyStates");
            if (_enemyController_3enemyStates == null) throw new ViewVerificationException("Can not find field _enemyController_3enemyStates");
            _enemyController_3shipGlowController = _enemyController_3.BfSearch<Node>("shipGlowController");
            if (_enemyController_3shipGlowController == null) throw new ViewVerificationException("Can not find field _enemyController_3shipGlowController");
            _enemyController_4 = _mapScript.BfSearch<Node>("enemyController_4");
            if (_enemyController_4 == null) throw new ViewVerificationException("Can not find field _enemyController_4");
            _enemyController_4cannonBallHolder = _enemyController_4.BfSearch<Node>("cannonBallHolder");
            if (_enemyController_4cannonBallHolder == null) throw new ViewVerificationException("Can not find field _enemyController_4cannonBallHolder");
            _enemyController_4targetEndHolder = _enemyController_4.BfSearch<Node>("targetEndHolder");
            if (_enemyController_4targetEndHolder == null) throw new ViewVerificationException("Can not find field _enemyController_4targetEndHolder");
            _enemyController_4enemyStates = _enemyController_4.BfSearch<Node>("enemyStates");
            if (_enemyController_4enemyStates == null) throw new ViewVerificationException("Can not find field _enemyController_4enemyStates");
            _enemyController_4shipGlowController = _enemyController_4.BfSearch<Node>("shipGlowController");
            if (_enemyController_4shipGlowController == null) throw new ViewVerificationException("Can not find field _enemyController_4shipGlowController");
            _enemyController_5 = _mapScript.BfSearch<Node>("enemyController_5");
            if (_enemyController_5 == null) throw new ViewVerificationException("Can not find field _enemyController_5");
            _enemyController_5cannonBallHolder = _enemyController_5.BfSearch<Node>("cannonBallHolder");
            if (_enemyController_5cannonBallHolder == null) throw new ViewVerificationException("Can not find field _enemyController_5cannonBallHolder");
            _enemyController_5targetEndHolder = _enemyController_5.BfSearch<Node>("targetEndHolder");
            if (_enemyController_5targetEndHolder == null) throw new ViewVerificationException("Can not find field _enemyController_5targetEndHolder");
            _enemyController_5enemyStates = _enemyController_5.BfSearch<Node>("enemyStates");
            if (_enemyController_5enemyStates == null) throw new ViewVerificationException("Can not find field _enemyController_5enemyStates");
            _enemyController_5shipGlowController = _enemyController_5.BfSearch<Node>("shipGlowController");
            if (_enemyController_5shipGlowController == null) throw new ViewVerificationException("Can not find field _enemyController_5shipGlowController");
            _enemyController_6 = _mapScript.BfSearch<Node>("enemyController_6");
            if (_enemyController_6 == null) throw new ViewVerificationException("Can not find field _enemyController_6");
            _islandWinPanel = _enemyController_6.BfSearch<Node>("islandWinPanel");
            if (_islandWinPanel == null) throw new ViewVerificationException("Can not find field _islandWinPanel");
            _tooltipPrizeBtn = _islandWinPanel.BfSearch<ButtonNode>("tooltipPrizeBtn");
            if (_tooltipPrizeBtn == null) throw new ViewVerificationException("Can not find field _tooltipPrizeBtn");
            _prizeText = _islandWinPanel.BfSearch<BitmapTextNode>("prizeText");
            if (_prizeText == null) throw new ViewVerificationException("Can not find field _prizeText");
            _enemyController_6enemyStates = _enemyController_6.BfSearch<Node>("enemyStates");
            if (_enemyController_6enemyStates == null) throw new ViewVerificationException("Can not find field _enemyController_6enemyStates");
            _enemyController_6shipGlowController = _enemyController_6.BfSearch<Node>("shipGlowController");
            if (_enemyController_6shipGlowController == null) throw new ViewVerificationException("Can not find field _enemyController_6shipGlowController");
            _lighthouseAnimStates = _mapScript.BfSearch<Node>("lighthouseAnimStates");
            if (_lighthouseAnimStates == null) throw new ViewVerificationException("Can not find field _lighthouseAnimStates");
            
            _tooltipWheelBtn.Clicked += OntooltipWheelBtnClicked;
            _tooltipPrizeBtn.Clicked += OntooltipPrizeBtnClicked;
        }
        /// <summary>
        /// The event is queued with MarshalAsync, so this can return before the state machine sees
        /// "mapScript_step_1_2". The log line records the request, not its delivery. Use the _Sync
        /// variant when later code relies on the step having been sent.
        /// </summary>
        public void mapScript_mapScript_step_1_2()
        {
            // Logged on the caller's thread at the moment of the request.
            Log.Info("Sending event mapScript mapScript_step_1_2");
            // Game is the context the action is queued to. The lambda reads _mapScript when it
            // runs, not when it is queued.
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                // The method name joins the node name and the event text: mapScript plus
                // mapScript_step_1_2 gives mapScript_mapScript_step_1_2. The string is the event's
                // only payload.
                _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_1_2"));
            });
            
        }
        /// <summary>
        /// With marshal true the event goes through ContextMarshaller.Marshal rather than
        /// MarshalAsync. With marshal false it is sent directly on the calling thread and nothing
        /// is logged, so pass false only when the caller is already on the game's context.
        /// </summary>
        public void mapScript_mapScript_step_1_2_Sync(bool marshal = true)
        {
            // Defaults to true, so a call without arguments logs and marshals.
            if (marshal)
			{
	            Log.Info("Sending event mapScript mapScript_step_1_2");
	            // Uses Marshal instead of MarshalAsync, with the same Game context and the same
	            // event text.
	            global::Pulse.ContextMarshaller.Marshal(Game, () =>
	            {
	                _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_1_2"));
	            });
            } else {
                // No logging on this branch, so direct sends leave no trace in the log.
                _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_1_2"));
            }
        }
        /// <summary>
        /// Same queued pattern as step_1_2, sending "mapScript_step_3_chest" to the map's state
        /// machine.
        /// </summary>
        public void mapScript_mapScript_step_3_chest()
        {
            // Logged before queuing, as in the other asynchronous steps.
            Log.Info("Sending event mapScript mapScript_step_3_chest");
            // Queued on Game like step_1_2. The _mapScript field is read inside the action when it
            // runs.
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                // Sends the string "mapScript_step_3_chest" as the event's parameter.
                _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_3_chest"));
            });
            
        }
        /// <summary>
        /// Same rules as the step_1_2 _Sync variant: false skips both marshalling and logging.
        /// </summary>
        public void mapScript_mapScript_step_3_chest_Sync(bool marshal = true)
        {
            // True takes the logged, marshalled branch and false takes the direct send.
            if (marshal)
			{
	            Log.Info("Sending event mapScript mapScript_step_3_chest");
	            global::Pulse.ContextMarshaller.Marshal(Game, () =>
	            {
	                // Same event text as the asynchronous chest step, so either method sends an
	                // identical event.
	                _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_3_chest"));
	            });
            } else {
                // Direct call on the current thread with no log line.
                _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_3_chest"));
            }
        }
        /// <summary>
        /// Queued like the other async steps. This step has no _Sync variant here, so callers
        /// cannot wait for it to be sent.
        /// </summary>
        public void mapScript_mapScript_step_5_6()
        {
            // Logged before queuing, as in the other asynchronous steps.
            Log.Info("Sending event mapScript mapScript_step_5_6");
            // Queued on Game like the other asynchronous step methods.
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                // Sends "mapScript_step_5_6", the last of the three step strings sent to the map's
                // state machine.
                _mapScript.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("mapScript_step_5_6"));
            });
            
        }
	}
}
