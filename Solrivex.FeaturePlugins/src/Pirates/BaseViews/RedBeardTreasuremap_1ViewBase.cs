/*
 * Wraps a loaded scene tree: the constructor adopts the given root node as a child and resolves
 * named descendants into protected fields, exposed through read-only properties. Each lookup is a
 * BfSearch scoped to a node found earlier, so parents must be resolved before their children, and
 * any missing node throws ViewVerificationException out of the constructor. After all lookups
 * succeed, the two tooltip buttons get click handlers. The remaining public methods send a named
 * string event to the mapScript node's state machine, either through the game's ContextMarshaller
 * or directly on the calling thread.
 */
namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
	using System;

	using Pulse.Scene;

	public partial class RedBeardTreasuremap_1ViewBase : Node
	{
		/// <summary>
		/// Holds the node passed to the constructor, which is also added as this view's child.
		/// </summary>
		protected Node _root;
		/// <summary>
		/// Scope for most lookups below, and the node whose StateMachine receives every event sent
		/// by the step methods.
		/// </summary>
		protected Node _mapScript;
		protected Node _tooltipPrize;
		protected Node _wheelStates;
		protected Node _tooltipsWheel;
		/// <summary>
		/// Its Clicked event is subscribed only at the end of InitializeComponent, after every
		/// lookup has succeeded.
		/// </summary>
		protected ButtonNode _tooltipWheelBtn;
		protected Node _islandCoinsHolder;
		protected Node _chestPlaceholder_1;
		protected Node _chestPlaceholder_0;
		protected Node _islandHolders;
		protected Node _islandEndHolder;
		protected Node _islandCannonBallHolder;
		protected Node _playerController;
		/// <summary>
		/// A field named as controller plus child holds that child as found under that controller.
		/// The same child names (targetEndHolder, cannonBallHolder, shipGlowController) are
		/// searched under several controllers, so the prefix keeps the results apart.
		/// </summary>
		protected Node _playerControllertargetEndHolder;
		protected Node _userAvatarController;
		protected ProgressBarNode _progress_health;
		protected BitmapTextNode _healthTxt;
		/// <summary>
		/// The avatar node is searched inside this render target output, not directly under the
		/// avatar controller.
		/// </summary>
		protected RenderTargetOutputNode _rt;
		protected Node _avatar;
		protected Node _expSts;
		protected Node _playerControllercannonBallHolder;
		protected Node _playerUpStates;
		protected Node _playerStates;
		protected Node _playerControllershipGlowController;
		protected Node _enemyController_0;
		protected Node _enemyController_0cannonBallHolder;
		protected Node _enemyController_0targetEndHolder;
		protected Node _enemyController_0enemyStates;
		protected Node _enemyController_0shipGlowController;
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
		/// Unlike controllers 0–5, this one has no cannonBallHolder or targetEndHolder fields.
		/// Instead the island win panel, with the prize button and prize text, is searched under
		/// it.
		/// </summary>
		protected Node _enemyController_6;
		protected Node _islandWinPanel;
		protected ButtonNode _tooltipPrizeBtn;
		protected BitmapTextNode _prizeText;
		protected Node _enemyController_6enemyStates;
		protected Node _enemyController_6shipGlowController;
		protected Node _lighthouseAnimStates;

		/// <summary>
		/// One static logger shared by all instances, used for trace messages on lifecycle calls
		/// and info messages on event sends.
		/// </summary>
		private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger<RedBeardTreasuremap_1ViewBase>();

		/// <summary>
		/// The properties below only return the fields set by InitializeComponent. If the base
		/// constructor completed, each of them holds a non-null node.
		/// </summary>
		public Node SceneRoot
		{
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
		/// The base node is built from the root's Game and ContentManager, and copies the root's
		/// BoundingRect so the view covers the same area. The root is added as a child before the
		/// lookups run. If a lookup fails, the exception leaves the constructor after AddChild has
		/// already happened.
		/// </summary>
		public RedBeardTreasuremap_1ViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");

			this.BoundingRect = root.BoundingRect;
			this.AddChild(root);

			InitializeComponent(root);
		}

		/// <summary>
		/// Adds only a trace message; all initialization work is delegated to the base node.
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");

			base.OnInitialize();
		}

		/// <summary>
		/// Mirrors OnInitialize: a trace message, then the base call.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");

			base.OnDeinitialize();
		}

		public event Action tooltipWheelBtnClicked;

		public event Action tooltipPrizeBtnClicked;

		/// <summary>
		/// Lookups run top-down through the tree, each searching from a previously found node, for
		/// example mapScript, then playerController, then userAvatarController, then rt, then
		/// avatar. Reordering a child lookup ahead of its parent would dereference a null field.
		/// Each check throws with a message naming the missing field, so construction stops at the
		/// first absent node.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;

			_mapScript = _root.BfSearch<Node>("mapScript");
			if (_mapScript == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _mapScript"); }

			_tooltipPrize = _mapScript.BfSearch<Node>("tooltipPrize");
			if (_tooltipPrize == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _tooltipPrize"); }

			_wheelStates = _mapScript.BfSearch<Node>("wheelStates");
			if (_wheelStates == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _wheelStates"); }

			_tooltipsWheel = _wheelStates.BfSearch<Node>("tooltipsWheel");
			if (_tooltipsWheel == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _tooltipsWheel"); }

			_tooltipWheelBtn = _wheelStates.BfSearch<ButtonNode>("tooltipWheelBtn");
			if (_tooltipWheelBtn == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _tooltipWheelBtn"); }

			_islandCoinsHolder = _mapScript.BfSearch<Node>("islandCoinsHolder");
			if (_islandCoinsHolder == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _islandCoinsHolder"); }

			_chestPlaceholder_1 = _mapScript.BfSearch<Node>("chestPlaceholder_1");
			if (_chestPlaceholder_1 == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _chestPlaceholder_1"); }

			_chestPlaceholder_0 = _mapScript.BfSearch<Node>("chestPlaceholder_0");
			if (_chestPlaceholder_0 == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _chestPlaceholder_0"); }

			_islandHolders = _mapScript.BfSearch<Node>("islandHolders");
			if (_islandHolders == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _islandHolders"); }

			_islandEndHolder = _islandHolders.BfSearch<Node>("islandEndHolder");
			if (_islandEndHolder == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _islandEndHolder"); }

			_islandCannonBallHolder = _islandHolders.BfSearch<Node>("islandCannonBallHolder");
			if (_islandCannonBallHolder == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _islandCannonBallHolder"); }

			_playerController = _mapScript.BfSearch<Node>("playerController");
			if (_playerController == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _playerController"); }

			_playerControllertargetEndHolder = _playerController.BfSearch<Node>("targetEndHolder");
			if (_playerControllertargetEndHolder == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _playerControllertargetEndHolder"); }

			_userAvatarController = _playerController.BfSearch<Node>("userAvatarController");
			if (_userAvatarController == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _userAvatarController"); }

			_progress_health = _userAvatarController.BfSearch<ProgressBarNode>("progress_health");
			if (_progress_health == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _progress_health"); }

			_healthTxt = _userAvatarController.BfSearch<BitmapTextNode>("healthTxt");
			if (_healthTxt == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _healthTxt"); }

			_rt = _userAvatarController.BfSearch<RenderTargetOutputNode>("rt");
			if (_rt == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _rt"); }

			_avatar = _rt.BfSearch<Node>("avatar");
			if (_avatar == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _avatar"); }

			_expSts = _playerController.BfSearch<Node>("expSts");
			if (_expSts == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _expSts"); }

			_playerControllercannonBallHolder = _playerController.BfSearch<Node>("cannonBallHolder");
			if (_playerControllercannonBallHolder == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _playerControllercannonBallHolder"); }

			_playerUpStates = _playerController.BfSearch<Node>("playerUpStates");
			if (_playerUpStates == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _playerUpStates"); }

			_playerStates = _playerUpStates.BfSearch<Node>("playerStates");
			if (_playerStates == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _playerStates"); }

			_playerControllershipGlowController = _playerController.BfSearch<Node>("shipGlowController");
			if (_playerControllershipGlowController == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _playerControllershipGlowController"); }

			_enemyController_0 = _mapScript.BfSearch<Node>("enemyController_0");
			if (_enemyController_0 == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _enemyController_0"); }

			_enemyController_0cannonBallHolder = _enemyController_0.BfSearch<Node>("cannonBallHolder");
			if (_enemyController_0cannonBallHolder == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _enemyController_0cannonBallHolder"); }

			_enemyController_0targetEndHolder = _enemyController_0.BfSearch<Node>("targetEndHolder");
			if (_enemyController_0targetEndHolder == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _enemyController_0targetEndHolder"); }

			_enemyController_0enemyStates = _enemyController_0.BfSearch<Node>("enemyStates");
			if (_enemyController_0enemyStates == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _enemyController_0enemyStates"); }

			_enemyController_0shipGlowController = _enemyController_0.BfSearch<Node>("shipGlowController");
			if (_enemyController_0shipGlowController == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _enemyController_0shipGlowController"); }

			_enemyController_1 = _mapScript.BfSearch<Node>("enemyController_1");
			if (_enemyController_1 == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _enemyController_1"); }

			_enemyController_1cannonBallHolder = _enemyController_1.BfSearch<Node>("cannonBallHolder");
			if (_enemyController_1cannonBallHolder == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _enemyController_1cannonBallHolder"); }

			_enemyController_1targetEndHolder = _enemyController_1.BfSearch<Node>("targetEndHolder");
			if (_enemyController_1targetEndHolder == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _enemyController_1targetEndHolder"); }

			_enemyController_1enemyStates = _enemyController_1.BfSearch<Node>("enemyStates");
			if (_enemyController_1enemyStates == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _enemyController_1enemyStates"); }

			_enemyController_1shipGlowController = _enemyController_1.BfSearch<Node>("shipGlowController");
			if (_enemyController_1shipGlowController == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _enemyController_1shipGlowController"); }

			_enemyController_2 = _mapScript.BfSearch<Node>("enemyController_2");
			if (_enemyController_2 == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _enemyController_2"); }

			_enemyController_2cannonBallHolder = _enemyController_2.BfSearch<Node>("cannonBallHolder");
			if (_enemyController_2cannonBallHolder == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _enemyController_2cannonBallHolder"); }

			_enemyController_2targetEndHolder = _enemyController_2.BfSearch<Node>("targetEndHolder");
			if (_enemyController_2targetEndHolder == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _enemyController_2targetEndHolder"); }

			_enemyController_2enemyStates = _enemyController_2.BfSearch<Node>("enemyStates");
			if (_enemyController_2enemyStates == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _enemyController_2enemyStates"); }

			_enemyController_2shipGlowController = _enemyController_2.BfSearch<Node>("shipGlowController");
			if (_enemyController_2shipGlowController == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _enemyController_2shipGlowController"); }

			_enemyController_3 = _mapScript.BfSearch<Node>("enemyController_3");
			if (_enemyController_3 == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _enemyController_3"); }

			_enemyController_3cannonBallHolder = _enemyController_3.BfSearch<Node>("cannonBallHolder");
			if (_enemyController_3cannonBallHolder == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _enemyController_3cannonBallHolder"); }

			_enemyController_3targetEndHolder = _enemyController_3.BfSearch<Node>("targetEndHolder");
			if (_enemyController_3targetEndHolder == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _enemyController_3targetEndHolder"); }

			_enemyController_3enemyStates = _enemyController_3.BfSearch<Node>("enemyStates");
			if (_enemyController_3enemyStates == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _enemyController_3enemyStates"); }

			_enemyController_3shipGlowController = _enemyController_3.BfSearch<Node>("shipGlowController");
			if (_enemyController_3shipGlowController == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _enemyController_3shipGlowController"); }

			_enemyController_4 = _mapScript.BfSearch<Node>("enemyController_4");
			if (_enemyController_4 == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _enemyController_4"); }

			_enemyController_4cannonBallHolder = _enemyController_4.BfSearch<Node>("cannonBallHolder");
			if (_enemyController_4cannonBallHolder == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _enemyController_4cannonBallHolder"); }

			_enemyController_4targetEndHolder = _enemyController_4.BfSearch<Node>("targetEndHolder");
			if (_enemyController_4targetEndHolder == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _enemyController_4targetEndHolder"); }

			_enemyController_4enemyStates = _enemyController_4.BfSearch<Node>("enemyStates");
			if (_enemyController_4enemyStates == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _enemyController_4enemyStates"); }

			_enemyController_4shipGlowController = _enemyController_4.BfSearch<Node>("shipGlowController");
			if (_enemyController_4shipGlowController == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _enemyController_4shipGlowController"); }

			_enemyController_5 = _mapScript.BfSearch<Node>("enemyController_5");
			if (_enemyController_5 == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _enemyController_5"); }

			_enemyController_5cannonBallHolder = _enemyController_5.BfSearch<Node>("cannonBallHolder");
			if (_enemyController_5cannonBallHolder == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _enemyController_5cannonBallHolder"); }

			_enemyController_5targetEndHolder = _enemyController_5.BfSearch<Node>("targetEndHolder");
			if (_enemyController_5targetEndHolder == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _enemyController_5targetEndHolder"); }

			_enemyController_5enemyStates = _enemyController_5.BfSearch<Node>("enemyStates");
			if (_enemyController_5enemyStates == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _enemyController_5enemyStates"); }

			_enemyController_5shipGlowController = _enemyController_5.BfSearch<Node>("shipGlowController");
			if (_enemyController_5shipGlowController == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _enemyController_5shipGlowController"); }

			_enemyController_6 = _mapScript.BfSearch<Node>("enemyController_6");
			if (_enemyController_6 == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _enemyController_6"); }

			_islandWinPanel = _enemyController_6.BfSearch<Node>("islandWinPanel");
			if (_islandWinPanel == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _islandWinPanel"); }

			_tooltipPrizeBtn = _islandWinPanel.BfSearch<ButtonNode>("tooltipPrizeBtn");
			if (_tooltipPrizeBtn == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _tooltipPrizeBtn"); }

			_prizeText = _islandWinPanel.BfSearch<BitmapTextNode>("prizeText");
			if (_prizeText == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _prizeText"); }

			_enemyController_6enemyStates = _enemyController_6.BfSearch<Node>("enemyStates");
			if (_enemyController_6enemyStates == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _enemyController_6enemyStates"); }

			_enemyController_6shipGlowController = _enemyController_6.BfSearch<Node>("shipGlowController");
			if (_enemyController_6shipGlowController == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _enemyController_6shipGlowController"); }

			_lighthouseAnimStates = _mapScript.BfSearch<Node>("lighthouseAnimStates");
			if (_lighthouseAnimStates == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _lighthouseAnimStates"); }

			this._tooltipWheelBtn.Clicked += this.OntooltipWheelBtnClicked;
			this._tooltipPrizeBtn.Clicked += this.OntooltipPrizeBtnClicked;
		}

		/// <summary>
		/// Asynchronous sender: logs, then hands the send to ContextMarshaller.MarshalAsync with
		/// this view's Game, so the state machine is reached through the game context instead of
		/// the caller's thread.
		/// </summary>
		public void mapScript_mapScript_step_static_4_chest()
		{
			Log.Info("Sending event mapScript mapScript_step_static_4_chest");
			// The lambda captures this, so _mapScript is read when the marshalled action runs, not
			// when the method is called.
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () =>
			{
				// Each send builds a new ParamEvent whose only payload is the event-name string;
				// that string alone identifies the event to the state machine.
				_mapScript.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string>("mapScript_step_static_4_chest"));
			});
		}

		/// <summary>
		/// Public method which sends event mapScript_step_static_4_chest.
		/// </summary>
		/// <param name="marshal">If true event is sent in safe game context (a bit slower).</param>
		public void mapScript_mapScript_step_static_4_chest_Sync(bool marshal = true)
		{
			// The default of true uses the blocking Marshal call rather than MarshalAsync,
			// matching the "safe game context" of the doc comment.
			if(marshal)
			{
				Log.Info("Sending event mapScript mapScript_step_static_4_chest");
				Pulse.ContextMarshaller.Marshal(this.Game, () =>
				{
					_mapScript.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string>("mapScript_step_static_4_chest"));
				});
			}
			else
			{
				// The unmarshalled branch skips the log message and calls the state machine on the
				// caller's thread, so the caller must already be in the game context.
				_mapScript.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string>("mapScript_step_static_4_chest"));
			}
		}

		/// <summary>
		/// Same pattern as the chest-step sender, for the mapScript_step_1_2 event.
		/// </summary>
		public void mapScript_mapScript_step_1_2()
		{
			Log.Info("Sending event mapScript mapScript_step_1_2");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () =>
			{
				_mapScript.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string>("mapScript_step_1_2"));
			});
		}

		/// <summary>
		/// Public method which sends event mapScript_step_1_2.
		/// </summary>
		/// <param name="marshal">If true event is sent in safe game context (a bit slower).</param>
		public void mapScript_mapScript_step_1_2_Sync(bool marshal = true)
		{
			// Same branching as the chest-step Sync method: marshalled and logged when true,
			// direct and unlogged when false.
			if(marshal)
			{
				Log.Info("Sending event mapScript mapScript_step_1_2");
				Pulse.ContextMarshaller.Marshal(this.Game, () =>
				{
					_mapScript.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string>("mapScript_step_1_2"));
				});
			}
			else
			{
				_mapScript.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string>("mapScript_step_1_2"));
			}
		}

		/// <summary>
		/// Asynchronous sender for mapScript_step_5_6. This class declares no _Sync counterpart for
		/// this step.
		/// </summary>
		public void mapScript_mapScript_step_5_6()
		{
			Log.Info("Sending event mapScript mapScript_step_5_6");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () =>
			{
				_mapScript.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string>("mapScript_step_5_6"));
			});
		}
	}
}
