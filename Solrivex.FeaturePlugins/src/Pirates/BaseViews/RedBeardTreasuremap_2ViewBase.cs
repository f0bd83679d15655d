/*
 * Binds a prebuilt scene tree to typed fields and forwards fixed string events to the state
 * machine of its mapScript node. The constructor takes the root node, copies its bounds and
 * attaches it as a child. InitializeComponent then resolves each named node with BfSearch,
 * starting every lookup from a node it has already bound, and throws ViewVerificationException at
 * the first name it cannot find. The two buttons' Clicked events are subscribed only after every
 * lookup succeeds. The public step methods send a fixed event name to _mapScript.StateMachine,
 * either through ContextMarshaller with Game or, in the Sync variants with marshal false,
 * directly.
 */
namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
	#pragma warning disable 109
	using System; // Action
	using System.Collections.Generic; // IList
	using System.ComponentModel; // INotifyPropertyChanged
	using System.Runtime.CompilerServices; // CallerMemberName
	using System.Diagnostics;

	using Pulse;				// Node, etc
	using Pulse.Components;		// GameComponent
	using Pulse.Input;			// InputEventArgs, PointerEventArgs, MouseWheelEventArgs, etc
	using Pulse.Scene;			// *Nodes
	using Pulse.Text;			// TextAlignment, XmlLayout

	using Solrivex.Common.View;
	#pragma warning restore 109


	/// <summary>Base view for the treasure map scene.
	///	Note: This class is unsealed, and any protected members or methods
	/// may be used by derived classes to extend the behavior. However,
	/// the InitializeComponent method will be overwritten during code
	/// generation and should not be extended.</summary>
	public partial class RedBeardTreasuremap_2ViewBase : Node
	{
		/// <summary>Property returning the root node of the scene</summary>
		public Node SceneRoot { get { return _root; } }
		/// <summary>
		/// Assigned first in InitializeComponent, and every other lookup descends from it through
		/// _mapScript. It is never null once the constructor returns, because a null root already
		/// fails when root.Game is read.
		/// </summary>
		protected Node _root;  // REQUIRED

		/// <summary>Property returning the MapScript node instance.</summary>
		public Node MapScript { get { return _mapScript; } }
		/// <summary>
		/// Searched from _root. It is the search start for most top-level nodes, including the
		/// player and enemy controllers, and it receives every step event below. If it is missing,
		/// construction fails before any other lookup runs.
		/// </summary>
		protected Node _mapScript;

		/// <summary>Property returning the TooltipPrize node instance.</summary>
		public Node TooltipPrize { get { return _tooltipPrize; } }
		/// <summary>
		/// Searched from _mapScript. A null result makes the constructor throw
		/// ViewVerificationException naming this field, as every lookup in InitializeComponent
		/// does.
		/// </summary>
		protected Node _tooltipPrize;

		/// <summary>Property returning the WheelStates node instance.</summary>
		public Node WheelStates { get { return _wheelStates; } }
		/// <summary>
		/// Both wheel lookups, _tooltipsWheel and _tooltipWheelBtn, start from this node rather
		/// than from _mapScript.
		/// </summary>
		protected Node _wheelStates;

		/// <summary>Property returning the TooltipsWheel node instance.</summary>
		public Node TooltipsWheel { get { return _tooltipsWheel; } }
		protected Node _tooltipsWheel;
		/// <summary>Fires when the _tooltipWheelBtn button is clicked</summary>
		public event Action tooltipWheelBtnClicked;

		/// <summary>Property returning the TooltipWheelBtn node instance.</summary>
		public ButtonNode TooltipWheelBtn { get { return _tooltipWheelBtn; } }
		/// <summary>
		/// Its Clicked event is subscribed to OntooltipWheelBtnClicked near the end of
		/// InitializeComponent, after all lookups. A failed lookup therefore leaves it without that
		/// handler.
		/// </summary>
		protected ButtonNode _tooltipWheelBtn;

		/// <summary>Property returning the IslandCoinsHolder node instance.</summary>
		public Node IslandCoinsHolder { get { return _islandCoinsHolder; } }
		protected Node _islandCoinsHolder;

		/// <summary>Property returning the PlayerController node instance.</summary>
		public Node PlayerController { get { return _playerController; } }
		/// <summary>
		/// This is the search start for the player's holders, avatar controller, state nodes and
		/// glow controller. Several of those names recur under each enemy controller, and the field
		/// prefix records which controller the search started from.
		/// </summary>
		protected Node _playerController;

		/// <summary>Property returning the PlayerControllertargetEndHolder node instance.</summary>
		public Node PlayerControllertargetEndHolder { get { return _playerControllertargetEndHolder; } }
		/// <summary>
		/// Searched by the plain name targetEndHolder from _playerController. The controller name
		/// is prepended only in the field name.
		/// </summary>
		protected Node _playerControllertargetEndHolder;

		/// <summary>Property returning the UserAvatarController node instance.</summary>
		public Node UserAvatarController { get { return _userAvatarController; } }
		/// <summary>
		/// Parent of _progress_health, _healthTxt and _rt, each looked up with its concrete node
		/// type as the BfSearch type argument.
		/// </summary>
		protected Node _userAvatarController;

		/// <summary>Property returning the Progress_health node instance.</summary>
		public ProgressBarNode Progress_health { get { return _progress_health; } }
		protected ProgressBarNode _progress_health;

		/// <summary>Property returning the HealthTxt node instance.</summary>
		public BitmapTextNode HealthTxt { get { return _healthTxt; } }
		protected BitmapTextNode _healthTxt;

		/// <summary>Property returning the Rt node instance.</summary>
		public RenderTargetOutputNode Rt { get { return _rt; } }
		/// <summary>
		/// _avatar is searched from this render target node, so that lookup depends on _rt being
		/// bound first.
		/// </summary>
		protected RenderTargetOutputNode _rt;

		/// <summary>Property returning the Avatar node instance.</summary>
		public Node Avatar { get { return _avatar; } }
		protected Node _avatar;

		/// <summary>Property returning the ExpSts node instance.</summary>
		public Node ExpSts { get { return _expSts; } }
		protected Node _expSts;

		/// <summary>Property returning the PlayerControllercannonBallHolder node instance.</summary>
		public Node PlayerControllercannonBallHolder { get { return _playerControllercannonBallHolder; } }
		protected Node _playerControllercannonBallHolder;

		/// <summary>Property returning the PlayerUpStates node instance.</summary>
		public Node PlayerUpStates { get { return _playerUpStates; } }
		/// <summary>
		/// _playerStates is searched from here, one level below _playerController, not from the
		/// controller itself.
		/// </summary>
		protected Node _playerUpStates;

		/// <summary>Property returning the PlayerStates node instance.</summary>
		public Node PlayerStates { get { return _playerStates; } }
		protected Node _playerStates;

		/// <summary>Property returning the PlayerControllershipGlowController node instance.</summary>
		public Node PlayerControllershipGlowController { get { return _playerControllershipGlowController; } }
		protected Node _playerControllershipGlowController;

		/// <summary>Property returning the ChestPlaceholder_1 node instance.</summary>
		public Node ChestPlaceholder_1 { get { return _chestPlaceholder_1; } }
		protected Node _chestPlaceholder_1;

		/// <summary>Property returning the IslandHolders node instance.</summary>
		public Node IslandHolders { get { return _islandHolders; } }
		/// <summary>
		/// Parent for _islandEndHolder and _islandCannonBallHolder, which are searched from here
		/// rather than from _mapScript.
		/// </summary>
		protected Node _islandHolders;

		/// <summary>Property returning the IslandEndHolder node instance.</summary>
		public Node IslandEndHolder { get { return _islandEndHolder; } }
		protected Node _islandEndHolder;

		/// <summary>Property returning the IslandCannonBallHolder node instance.</summary>
		public Node IslandCannonBallHolder { get { return _islandCannonBallHolder; } }
		protected Node _islandCannonBallHolder;

		/// <summary>Property returning the ChestPlaceholder_0 node instance.</summary>
		public Node ChestPlaceholder_0 { get { return _chestPlaceholder_0; } }
		protected Node _chestPlaceholder_0;

		/// <summary>Property returning the EnemyController_0 node instance.</summary>
		public Node EnemyController_0 { get { return _enemyController_0; } }
		/// <summary>
		/// This is the first of seven controllers, _enemyController_0 to _enemyController_6, each
		/// searched by its numbered name from _mapScript. For indexes 0 to 5, the same four child
		/// names (cannonBallHolder, targetEndHolder, enemyStates, shipGlowController) are then
		/// searched from that controller.
		/// </summary>
		protected Node _enemyController_0;

		/// <summary>Property returning the EnemyController_0cannonBallHolder node instance.</summary>
		public Node EnemyController_0cannonBallHolder { get { return _enemyController_0cannonBallHolder; } }
		protected Node _enemyController_0cannonBallHolder;

		/// <summary>Property returning the EnemyController_0targetEndHolder node instance.</summary>
		public Node EnemyController_0targetEndHolder { get { return _enemyController_0targetEndHolder; } }
		protected Node _enemyController_0targetEndHolder;

		/// <summary>Property returning the EnemyController_0enemyStates node instance.</summary>
		public Node EnemyController_0enemyStates { get { return _enemyController_0enemyStates; } }
		protected Node _enemyController_0enemyStates;

		/// <summary>Property returning the EnemyController_0shipGlowController node instance.</summary>
		public Node EnemyController_0shipGlowController { get { return _enemyController_0shipGlowController; } }
		protected Node _enemyController_0shipGlowController;

		/// <summary>Property returning the EnemyController_1 node instance.</summary>
		public Node EnemyController_1 { get { return _enemyController_1; } }
		protected Node _enemyController_1;

		/// <summary>Property returning the EnemyController_1cannonBallHolder node instance.</summary>
		public Node EnemyController_1cannonBallHolder { get { return _enemyController_1cannonBallHolder; } }
		protected Node _enemyController_1cannonBallHolder;

		/// <summary>Property returning the EnemyController_1targetEndHolder node instance.</summary>
		public Node EnemyController_1targetEndHolder { get { return _enemyController_1targetEndHolder; } }
		protected Node _enemyController_1targetEndHolder;

		/// <summary>Property returning the EnemyController_1enemyStates node instance.</summary>
		public Node EnemyController_1enemyStates { get { return _enemyController_1enemyStates; } }
		protected Node _enemyController_1enemyStates;

		/// <summary>Property returning the EnemyController_1shipGlowController node instance.</summary>
		public Node EnemyController_1shipGlowController { get { return _enemyController_1shipGlowController; } }
		protected Node _enemyController_1shipGlowController;

		/// <summary>Property returning the EnemyController_2 node instance.</summary>
		public Node EnemyController_2 { get { return _enemyController_2; } }
		protected Node _enemyController_2;

		/// <summary>Property returning the EnemyController_2cannonBallHolder node instance.</summary>
		public Node EnemyController_2cannonBallHolder { get { return _enemyController_2cannonBallHolder; } }
		protected Node _enemyController_2cannonBallHolder;

		/// <summary>Property returning the EnemyController_2targetEndHolder node instance.</summary>
		public Node EnemyController_2targetEndHolder { get { return _enemyController_2targetEndHolder; } }
		protected Node _enemyController_2targetEndHolder;

		/// <summary>Property returning the EnemyController_2enemyStates node instance.</summary>
		public Node EnemyController_2enemyStates { get { return _enemyController_2enemyStates; } }
		protected Node _enemyController_2enemyStates;

		/// <summary>Property returning the EnemyController_2shipGlowController node instance.</summary>
		public Node EnemyController_2shipGlowController { get { return _enemyController_2shipGlowController; } }
		protected Node _enemyController_2shipGlowController;

		/// <summary>Property returning the EnemyController_3 node instance.</summary>
		public Node EnemyController_3 { get { return _enemyController_3; } }
		protected Node _enemyController_3;

		/// <summary>Property returning the EnemyController_3cannonBallHolder node instance.</summary>
		public Node EnemyController_3cannonBallHolder { get { return _enemyController_3cannonBallHolder; } }
		protected Node _enemyController_3cannonBallHolder;

		/// <summary>Property returning the EnemyController_3targetEndHolder node instance.</summary>
		public Node EnemyController_3targetEndHolder { get { return _enemyController_3targetEndHolder; } }
		protected Node _enemyController_3targetEndHolder;

		/// <summary>Property returning the EnemyController_3enemyStates node instance.</summary>
		public Node EnemyController_3enemyStates { get { return _enemyController_3enemyStates; } }
		protected Node _enemyController_3enemyStates;

		/// <summary>Property returning the EnemyController_3shipGlowController node instance.</summary>
		public Node EnemyController_3shipGlowController { get { return _enemyController_3shipGlowController; } }
		protected Node _enemyController_3shipGlowController;

		/// <summary>Property returning the EnemyController_4 node instance.</summary>
		public Node EnemyController_4 { get { return _enemyController_4; } }
		protected Node _enemyController_4;

		/// <summary>Property returning the EnemyController_4cannonBallHolder node instance.</summary>
		public Node EnemyController_4cannonBallHolder { get { return _enemyController_4cannonBallHolder; } }
		protected Node _enemyController_4cannonBallHolder;

		/// <summary>Property returning the EnemyController_4targetEndHolder node instance.</summary>
		public Node EnemyController_4targetEndHolder { get { return _enemyController_4targetEndHolder; } }
		protected Node _enemyController_4targetEndHolder;

		/// <summary>Property returning the EnemyController_4enemyStates node instance.</summary>
		public Node EnemyController_4enemyStates { get { return _enemyController_4enemyStates; } }
		protected Node _enemyController_4enemyStates;

		/// <summary>Property returning the EnemyController_4shipGlowController node instance.</summary>
		public Node EnemyController_4shipGlowController { get { return _enemyController_4shipGlowController; } }
		protected Node _enemyController_4shipGlowController;

		/// <summary>Property returning the EnemyController_5 node instance.</summary>
		public Node EnemyController_5 { get { return _enemyController_5; } }
		protected Node _enemyController_5;

		/// <summary>Property returning the EnemyController_5cannonBallHolder node instance.</summary>
		public Node EnemyController_5cannonBallHolder { get { return _enemyController_5cannonBallHolder; } }
		protected Node _enemyController_5cannonBallHolder;

		/// <summary>Property returning the EnemyController_5targetEndHolder node instance.</summary>
		public Node EnemyController_5targetEndHolder { get { return _enemyController_5targetEndHolder; } }
		protected Node _enemyController_5targetEndHolder;

		/// <summary>Property returning the EnemyController_5enemyStates node instance.</summary>
		public Node EnemyController_5enemyStates { get { return _enemyController_5enemyStates; } }
		protected Node _enemyController_5enemyStates;

		/// <summary>Property returning the EnemyController_5shipGlowController node instance.</summary>
		public Node EnemyController_5shipGlowController { get { return _enemyController_5shipGlowController; } }
		protected Node _enemyController_5shipGlowController;

		/// <summary>Property returning the EnemyController_6 node instance.</summary>
		public Node EnemyController_6 { get { return _enemyController_6; } }
		/// <summary>
		/// Unlike controllers 0 to 5, no cannonBallHolder or targetEndHolder is looked up under
		/// this one. The children bound from it are _islandWinPanel, _enemyController_6enemyStates
		/// and _enemyController_6shipGlowController.
		/// </summary>
		protected Node _enemyController_6;

		/// <summary>Property returning the IslandWinPanel node instance.</summary>
		public Node IslandWinPanel { get { return _islandWinPanel; } }
		/// <summary>
		/// Searched from _enemyController_6. It is the parent for _tooltipPrizeBtn and _prizeText,
		/// so those two lookups run only once this node is found.
		/// </summary>
		protected Node _islandWinPanel;
		/// <summary>Fires when the _tooltipPrizeBtn button is clicked</summary>
		public event Action tooltipPrizeBtnClicked;

		/// <summary>Property returning the TooltipPrizeBtn node instance.</summary>
		public ButtonNode TooltipPrizeBtn { get { return _tooltipPrizeBtn; } }
		/// <summary>
		/// Its Clicked event is subscribed to OntooltipPrizeBtnClicked as the last step of
		/// InitializeComponent, right after the wheel button.
		/// </summary>
		protected ButtonNode _tooltipPrizeBtn;

		/// <summary>Property returning the PrizeText node instance.</summary>
		public BitmapTextNode PrizeText { get { return _prizeText; } }
		protected BitmapTextNode _prizeText;

		/// <summary>Property returning the EnemyController_6enemyStates node instance.</summary>
		public Node EnemyController_6enemyStates { get { return _enemyController_6enemyStates; } }
		protected Node _enemyController_6enemyStates;

		/// <summary>Property returning the EnemyController_6shipGlowController node instance.</summary>
		public Node EnemyController_6shipGlowController { get { return _enemyController_6shipGlowController; } }
		protected Node _enemyController_6shipGlowController;

		/// <summary>Property returning the LighthouseAnimStates node instance.</summary>
		public Node LighthouseAnimStates { get { return _lighthouseAnimStates; } }
		/// <summary>
		/// This is the last node bound, searched from _mapScript. If it is missing, neither button
		/// handler has been attached when the exception is thrown.
		/// </summary>
		protected Node _lighthouseAnimStates;


		/// <summary>
		/// The Game and the content manager for the base constructor are both taken from the root.
		/// </summary>
		public RedBeardTreasuremap_2ViewBase( Node root ): base(root.Game, root.ContentManager)
		{
			// The trace is written before any lookup, so it appears even when InitializeComponent
			// throws.
			Log.Trace("Constructor");

            // Copied before AddChild and before the lookups, so this wrapper carries the root's
            // rect from the start.
            BoundingRect = root.BoundingRect; // Dimensions of the root must passthrough.

			// The root is attached before InitializeComponent runs. If a lookup then throws, the
			// root has already been added to this node.
			AddChild(root);
			
			// Every field is resolved by name here and nowhere later in this class, so the root's
			// tree must already contain all the named nodes.
			InitializeComponent(root);
			
		}

		/// <summary>
		/// An override in a derived class that skipped base.OnInitialize would skip both this trace
		/// and Node's own initialization.
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");
			base.OnInitialize();
		}

		/// <summary>
		/// Mirrors OnInitialize: it writes a trace, then runs Node's deinitialization through the
		/// base call.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}

		/// <summary>
		/// Each step calls BfSearch&lt;T&gt; with a name, starting from the nearest already bound
		/// parent, and throws at the first null. Fields assigned earlier stay set when a later one
		/// fails. Example: if enemyController_3 is missing, everything through controller 2 is set,
		/// _enemyController_3 and all later fields stay null, and no Clicked handler is attached.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			// instance fields with find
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
			_chestPlaceholder_1 = _mapScript.BfSearch<Node>("chestPlaceholder_1");
			if (_chestPlaceholder_1 == null) throw new ViewVerificationException("Can not find field _chestPlaceholder_1");
			_islandHolders = _mapScript.BfSearch<Node>("islandHolders");
			if (_islandHolders == null) throw new ViewVerificationException("Can not find field _islandHolders");
			_islandEndHolder = _islandHolders.BfSearch<Node>("islandEndHolder");
			if (_islandEndHolder == null) throw new ViewVerificationException("Can not find field _islandEndHolder");
			_islandCannonBallHolder = _islandHolders.BfSearch<Node>("islandCannonBallHolder");
			if (_islandCannonBallHolder == null) throw new ViewVerificationException("Can not find field _islandCannonBallHolder");
			_chestPlaceholder_0 = _mapScript.BfSearch<Node>("chestPlaceholder_0");
			if (_chestPlaceholder_0 == null) throw new ViewVerificationException("Can not find field _chestPlaceholder_0");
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

			// events
			_tooltipWheelBtn.Clicked += OntooltipWheelBtnClicked;
			_tooltipPrizeBtn.Clicked += OntooltipPrizeBtnClicked;
		}

		/// <summary>
		/// Logs, then passes ContextMarshaller.MarshalAsync a lambda that sends mapScript_step_1_2
		/// to _mapScript's state machine. The send happens inside that lambda, not directly in this
		/// call.
		/// </summary>
		public void mapScript_mapScript_step_1_2()
		{
			Log.Info("Sending event mapScript mapScript_step_1_2");
			// The event name equals the method name minus its first mapScript_ prefix, as in every
			// step method here. A new ParamEvent<string> is built each time the lambda runs.
			ContextMarshaller.MarshalAsync(Game, () => _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_1_2")));
		}

		/// <summary>
		/// Sends the same event as mapScript_mapScript_step_1_2. With marshal true it goes through
		/// ContextMarshaller.Marshal instead of MarshalAsync.
		/// </summary>
		public void mapScript_mapScript_step_1_2_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event mapScript mapScript_step_1_2");
				ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_1_2")));
			}
			else
			{
				// With marshal false, SendEvent runs directly on the calling thread, nothing
				// routes through Game, and no log entry is written.
				_mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_1_2"));
			}
		}

		/// <summary>
		/// Logs, then sends mapScript_step_1_chest through MarshalAsync, following the same pattern
		/// as mapScript_mapScript_step_1_2.
		/// </summary>
		public void mapScript_mapScript_step_1_chest()
		{
			Log.Info("Sending event mapScript mapScript_step_1_chest");
			ContextMarshaller.MarshalAsync(Game, () => _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_1_chest")));
		}

		/// <summary>
		/// With marshal true, routes mapScript_step_1_chest through ContextMarshaller.Marshal after
		/// logging. With false, sends it directly and skips the log.
		/// </summary>
		public void mapScript_mapScript_step_1_chest_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event mapScript mapScript_step_1_chest");
				ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_1_chest")));
			}
			else
			{
				_mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_1_chest"));
			}
		}

		/// <summary>
		/// Logs, then sends mapScript_step_5_6 to _mapScript's state machine through MarshalAsync,
		/// like the other asynchronous step methods.
		/// </summary>
		public void mapScript_mapScript_step_5_6()
		{
			Log.Info("Sending event mapScript mapScript_step_5_6");
			ContextMarshaller.MarshalAsync(Game, () => _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_5_6")));
		}

	}
	#pragma warning restore 109
}
