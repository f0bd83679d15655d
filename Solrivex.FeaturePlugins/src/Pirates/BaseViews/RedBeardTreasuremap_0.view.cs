/*
 * Wraps a loaded scene node as a view for the treasure map. At construction it copies the scene's
 * bounds and attaches the scene as its child. It then resolves every named node under it, parent
 * before child, into fields exposed as read-only properties, and wires the two buttons' Clicked
 * events. The mapScript methods send string events to that node's state machine. Those sends are
 * either queued on the game context, run there while the caller waits, or run straight on the
 * calling thread.
 */
using System;

using Solrivex.Common.View;
using Pulse;
using Pulse.Components;
using Pulse.Scene;

using Facebook.Common;
using Solrivex.BaseViews;
using Pulse.Events;

using MetroLog;


namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
    public partial class RedBeardTreasuremap_0ViewBase : Node // Pirates.Basic.FeaturePlugins.BaseViews.RedBeardTreasuremap_0
    {
        /// <summary>
        /// These hold the event names this view can send to the mapScript state machine.
        /// </summary>
        public static class StateMachineTokens
        {
            /// <summary>
            /// These values are matched by string against event names in the mapScript state
            /// machine, so renaming one here or in the scene breaks that step without a compile
            /// error.
            /// </summary>
            public const string mapScript_step_1_2 = "mapScript_step_1_2";
            /// <summary>
            /// Only mapScript_mapScript_step_3_chest and its Sync form send this token.
            /// </summary>
            public const string mapScript_step_3_chest = "mapScript_step_3_chest";
            /// <summary>
            /// Only the async mapScript_mapScript_step_5_6 sends this token.
            /// </summary>
            public const string mapScript_step_5_6 = "mapScript_step_5_6";
        }

        /// <summary>
        /// This is the node passed to the constructor. Every other field is found beneath it.
        /// </summary>
        protected Node _root;
        // mapScript elements
        protected Node      _mapScript;
        /// <summary>
        /// This is looked up directly under _mapScript, not inside the island win panel that holds
        /// _tooltipPrizeBtn, so the two prize lookups don't depend on each other.
        /// </summary>
        protected Node          _tooltipPrize;
        /// <summary>
        /// This is the search root for both wheel fields, so it must be resolved before
        /// _tooltipsWheel and _tooltipWheelBtn.
        /// </summary>
        protected Node          _wheelStates;
        /// <summary>
        /// The wheel tooltip and its button are both searched from _wheelStates, so the button is
        /// not required to sit under this node.
        /// </summary>
        protected Node              _tooltipsWheel;
        /// <summary>
        /// This is wired to its click handler at the end of InitializeComponent.
        /// </summary>
        protected ButtonNode            _tooltipWheelBtn;
        /// <summary>
        /// This is found directly under _mapScript, and no other field is searched inside it.
        /// </summary>
        protected Node          _islandCoinsHolder;
        /// <summary>
        /// Placeholder 1 is looked up before placeholder 0. If both are missing, the exception
        /// names _chestPlaceholder_1.
        /// </summary>
        protected Node          _chestPlaceholder_1;
        protected Node          _chestPlaceholder_0;
        /// <summary>
        /// This is the search root for the island end holder and the island cannon ball holder.
        /// </summary>
        protected Node          _islandHolders;
        protected Node              _islandEndHolder;
        protected Node              _islandCannonBallHolder;
        /// <summary>
        /// Every player field is searched from here, including the three whose child names repeat
        /// under each enemy controller.
        /// </summary>
        protected Node          _playerController;
        /// <summary>
        /// The player's "targetEndHolder", "cannonBallHolder" and "shipGlowController" use the same
        /// child names as the enemies. They are found only because the search starts at
        /// _playerController.
        /// </summary>
        protected Node              _playerControllertargetEndHolder;
        /// <summary>
        /// This is the search root for the health bar, the health text and the render target node.
        /// </summary>
        protected Node              _userAvatarController;
        /// <summary>
        /// The health bar and the health text are both separate lookups from _userAvatarController,
        /// not from each other.
        /// </summary>
        protected ProgressBarNode                   _progress_health;
        protected BitmapTextNode                    _healthTxt;
        /// <summary>
        /// This must be resolved before _avatar, because _avatar is searched beneath it.
        /// </summary>
        protected RenderTargetOutputNode                    _rt;
        /// <summary>
        /// This is looked up under _rt, not under the avatar controller, so the avatar must stay
        /// inside the render target node in the scene.
        /// </summary>
        protected Node                      _avatar;
        /// <summary>
        /// This is looked up under _playerController, and nothing else is searched inside it.
        /// </summary>
        protected Node              _expSts;
        protected Node              _playerControllercannonBallHolder;
        /// <summary>
        /// This must be resolved before _playerStates, which is searched only beneath it.
        /// </summary>
        protected Node              _playerUpStates;
        protected Node                  _playerStates;
        protected Node              _playerControllershipGlowController;
        /// <summary>
        /// Enemies 0 to 5 each run four lookups in the same order: cannon ball holder, target end
        /// holder, enemy states, then glow controller. A missing node is reported for the first
        /// ship that lacks it.
        /// </summary>
        protected Node          _enemyController_0;
        /// <summary>
        /// The cannon ball, target end, enemy states and glow fields of every enemy share one child
        /// name per kind. Each is searched only within its own controller, so each field gets that
        /// ship's node.
        /// </summary>
        protected Node              _enemyController_0cannonBallHolder;
        protected Node              _enemyController_0targetEndHolder;
        protected Node              _enemyController_0enemyStates;
        protected Node              _enemyController_0shipGlowController;
        protected Node          _enemyController_1;
        protected Node              _enemyController_1cannonBallHolder;
        protected Node              _enemyController_1targetEndHolder;
        protected Node              _enemyController_1enemyStates;
        protected Node              _enemyController_1shipGlowController;
        protected Node          _enemyController_2;
        protected Node              _enemyController_2cannonBallHolder;
        protected Node              _enemyController_2targetEndHolder;
        protected Node              _enemyController_2enemyStates;
        protected Node              _enemyController_2shipGlowController;
        protected Node          _enemyController_3;
        protected Node              _enemyController_3cannonBallHolder;
        protected Node              _enemyController_3targetEndHolder;
        protected Node              _enemyController_3enemyStates;
        protected Node              _enemyController_3shipGlowController;
        /// <summary>
        /// Enemy 4 follows the same four-lookup pattern, searched only under _enemyController_4.
        /// </summary>
        protected Node          _enemyController_4;
        protected Node              _enemyController_4cannonBallHolder;
        protected Node              _enemyController_4targetEndHolder;
        protected Node              _enemyController_4enemyStates;
        protected Node              _enemyController_4shipGlowController;
        /// <summary>
        /// Enemy 5 is the last controller with cannon ball and target end holders.
        /// </summary>
        protected Node          _enemyController_5;
        protected Node              _enemyController_5cannonBallHolder;
        protected Node              _enemyController_5targetEndHolder;
        protected Node              _enemyController_5enemyStates;
        protected Node              _enemyController_5shipGlowController;
        /// <summary>
        /// Unlike enemies 0 to 5, this controller has no cannon ball or target end holder. It holds
        /// the island win panel and prize button instead, and the field order follows that layout.
        /// </summary>
        protected Node          _enemyController_6;
        /// <summary>
        /// This is the search root for _tooltipPrizeBtn and _prizeText, so it is resolved before
        /// them and before enemy 6's states and glow nodes.
        /// </summary>
        protected Node              _islandWinPanel;
        /// <summary>
        /// This is also wired to a click handler at the end of InitializeComponent.
        /// </summary>
        protected ButtonNode                _tooltipPrizeBtn;
        /// <summary>
        /// This is a text node inside the island win panel. Nothing in this class sets its text.
        /// </summary>
        protected BitmapTextNode                _prizeText;
        /// <summary>
        /// Enemy 6's states and glow are looked up after the win panel's children, so a missing win
        /// panel part is reported before these.
        /// </summary>
        protected Node              _enemyController_6enemyStates;
        protected Node              _enemyController_6shipGlowController;
        /// <summary>
        /// This is the final lookup. Only when it succeeds does InitializeComponent go on to
        /// subscribe the two button handlers.
        /// </summary>
        protected Node          _lighthouseAnimStates;

        /// <summary>
        /// The accessors only expose nodes resolved at construction. None of them can be null once
        /// the constructor has returned.
        /// </summary>
        public Node SceneRoot { get { return _root; } }
        // mapScript elements
        public Node      MapScript { get { return _mapScript; } }
        public Node          TooltipPrize { get { return _tooltipPrize; } }
        public Node          WheelStates { get { return _wheelStates; } }
        public Node              TooltipsWheel { get { return _tooltipsWheel; } }
        /// <summary>
        /// This returns the same ButtonNode whose Clicked event InitializeComponent subscribes, so
        /// handlers added through it run alongside that subscription.
        /// </summary>
        public ButtonNode            TooltipWheelBtn { get { return _tooltipWheelBtn; } }
        public Node          IslandCoinsHolder { get { return _islandCoinsHolder; } }
        public Node          ChestPlaceholder_1 { get { return _chestPlaceholder_1; } }
        public Node          ChestPlaceholder_0 { get { return _chestPlaceholder_0; } }
        public Node          IslandHolders { get { return _islandHolders; } }
        public Node              IslandEndHolder { get { return _islandEndHolder; } }
        public Node              IslandCannonBallHolder { get { return _islandCannonBallHolder; } }
        public Node          PlayerController { get { return _playerController; } }
        public Node              PlayerControllertargetEndHolder { get { return _playerControllertargetEndHolder; } }
        public Node              UserAvatarController { get { return _userAvatarController; } }
        public ProgressBarNode                   Progress_health { get { return _progress_health; } }
        public BitmapTextNode                    HealthTxt { get { return _healthTxt; } }
        /// <summary>
        /// The render target node is exposed as its own type, while _avatar beneath it is exposed
        /// as a plain Node.
        /// </summary>
        public RenderTargetOutputNode                    Rt { get { return _rt; } }
        public Node                      Avatar { get { return _avatar; } }
        public Node              ExpSts { get { return _expSts; } }
        public Node              PlayerControllercannonBallHolder { get { return _playerControllercannonBallHolder; } }
        public Node              PlayerUpStates { get { return _playerUpStates; } }
        public Node                  PlayerStates { get { return _playerStates; } }
        public Node              PlayerControllershipGlowController { get { return _playerControllershipGlowController; } }
        public Node          EnemyController_0 { get { return _enemyController_0; } }
        public Node              EnemyController_0cannonBallHolder { get { return _enemyController_0cannonBallHolder; } }
        public Node              EnemyController_0targetEndHolder { get { return _enemyController_0targetEndHolder; } }
        public Node              EnemyController_0enemyStates { get { return _enemyController_0enemyStates; } }
        public Node              EnemyController_0shipGlowController { get { return _enemyController_0shipGlowController; } }
        public Node          EnemyController_1 { get { return _enemyController_1; } }
        public Node              EnemyController_1cannonBallHolder { get { return _enemyController_1cannonBallHolder; } }
        public Node              EnemyController_1targetEndHolder { get { return _enemyController_1targetEndHolder; } }
        public Node              EnemyController_1enemyStates { get { return _enemyController_1enemyStates; } }
        public Node              EnemyController_1shipGlowController { get { return _enemyController_1shipGlowController; } }
        public Node          EnemyController_2 { get { return _enemyController_2; } }
        public Node              EnemyController_2cannonBallHolder { get { return _enemyController_2cannonBallHolder; } }
        public Node              EnemyController_2targetEndHolder { get { return _enemyController_2targetEndHolder; } }
        public Node              EnemyController_2enemyStates { get { return _enemyController_2enemyStates; } }
        public Node              EnemyController_2shipGlowController { get { return _enemyController_2shipGlowController; } }
        public Node          EnemyController_3 { get { return _enemyController_3; } }
        public Node              EnemyController_3cannonBallHolder { get { return _enemyController_3cannonBallHolder; } }
        public Node              EnemyController_3targetEndHolder { get { return _enemyController_3targetEndHolder; } }
        public Node              EnemyController_3enemyStates { get { return _enemyController_3enemyStates; } }
        public Node              EnemyController_3shipGlowController { get { return _enemyController_3shipGlowController; } }
        public Node          EnemyController_4 { get { return _enemyController_4; } }
        public Node              EnemyController_4cannonBallHolder { get { return _enemyController_4cannonBallHolder; } }
        public Node              EnemyController_4targetEndHolder { get { return _enemyController_4targetEndHolder; } }
        public Node              EnemyController_4enemyStates { get { return _enemyController_4enemyStates; } }
        public Node              EnemyController_4shipGlowController { get { return _enemyController_4shipGlowController; } }
        public Node          EnemyController_5 { get { return _enemyController_5; } }
        public Node              EnemyController_5cannonBallHolder { get { return _enemyController_5cannonBallHolder; } }
        public Node              EnemyController_5targetEndHolder { get { return _enemyController_5targetEndHolder; } }
        public Node              EnemyController_5enemyStates { get { return _enemyController_5enemyStates; } }
        public Node              EnemyController_5shipGlowController { get { return _enemyController_5shipGlowController; } }
        public Node          EnemyController_6 { get { return _enemyController_6; } }
        public Node              IslandWinPanel { get { return _islandWinPanel; } }
        /// <summary>
        /// This returns the same button wired to OntooltipPrizeBtnClicked during
        /// InitializeComponent.
        /// </summary>
        public ButtonNode                TooltipPrizeBtn { get { return _tooltipPrizeBtn; } }
        public BitmapTextNode                PrizeText { get { return _prizeText; } }
        public Node              EnemyController_6enemyStates { get { return _enemyController_6enemyStates; } }
        public Node              EnemyController_6shipGlowController { get { return _enemyController_6shipGlowController; } }
        /// <summary>
        /// This is the only field with no parent other than _mapScript listed after the enemy
        /// controllers.
        /// </summary>
        public Node          LighthouseAnimStates { get { return _lighthouseAnimStates; } }

        /// <summary>
        /// root.Game and root.ContentManager are read in the base call before the body runs, so a
        /// null root throws there, before any trace is logged.
        /// </summary>
        public RedBeardTreasuremap_0ViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            // This trace runs before the bounds are copied or the scene attached, so it appears
            // even when InitializeComponent later throws.
            Log.Trace("Constructor");

            // The bounds are taken from root before it is attached, so the view keeps the scene's
            // size.
            BoundingRect = root.BoundingRect;
            // Root becomes a child of this view, and the view owns it from here on.
            AddChild(root);
            // This runs after AddChild, so a failed lookup throws out of the constructor and the
            // view is never returned.
            InitializeComponent(root);
        }

        /// <summary>
        /// This override only adds a trace. An override in a subclass should keep calling base so
        /// the node's own initialization still runs.
        /// </summary>
        protected override void OnInitialize()
        {
            // The trace comes before the base call, so it is logged even if the base
            // initialization throws.
            Log.Trace("OnInitialize");

            // The base call keeps the node's own initialization running after the trace.
            base.OnInitialize();
        }
        /// <summary>
        /// This is the teardown counterpart of OnInitialize. It also only adds a trace before the
        /// base call.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");

            // The base call keeps the node's own teardown running.
            base.OnDeinitialize();
        }

        /// <summary>
        /// Each node is searched for inside the field found just before it, so a parent's line must
        /// stay above its children's; reordering would hand a null to BfSearch. The first missing
        /// node throws ViewVerificationException and the later nodes are never looked up.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            this._root = root;
              this._mapScript = _root.BfSearch<Node>("mapScript"); if (this._mapScript == null) throw new ViewVerificationException("Can not find field _mapScript");
                      this._tooltipPrize = _mapScript.BfSearch<Node>("tooltipPrize"); if (this._tooltipPrize == null) throw new ViewVerificationException("Can not find field _tooltipPrize");
                this._wheelStates = _mapScript.BfSearch<Node>("wheelStates"); if (this._wheelStates == null) throw new ViewVerificationException("Can not find field _wheelStates");
                        this._tooltipsWheel = _wheelStates.BfSearch<Node>("tooltipsWheel"); if (this._tooltipsWheel == null) throw new ViewVerificationException("Can not find field _tooltipsWheel");
                            this._tooltipWheelBtn = _wheelStates.BfSearch<ButtonNode>("tooltipWheelBtn"); if (this._tooltipWheelBtn == null) throw new ViewVerificationException("Can not find field _tooltipWheelBtn");
                      this._islandCoinsHolder = _mapScript.BfSearch<Node>("islandCoinsHolder"); if (this._islandCoinsHolder == null) throw new ViewVerificationException("Can not find field _islandCoinsHolder");
                      this._chestPlaceholder_1 = _mapScript.BfSearch<Node>("chestPlaceholder_1"); if (this._chestPlaceholder_1 == null) throw new ViewVerificationException("Can not find field _chestPlaceholder_1");
                      this._chestPlaceholder_0 = _mapScript.BfSearch<Node>("chestPlaceholder_0"); if (this._chestPlaceholder_0 == null) throw new ViewVerificationException("Can not find field _chestPlaceholder_0");
                      this._islandHolders = _mapScript.BfSearch<Node>("islandHolders"); if (this._islandHolders == null) throw new ViewVerificationException("Can not find field _islandHolders");
                        this._islandEndHolder = _islandHolders.BfSearch<Node>("islandEndHolder"); if (this._islandEndHolder == null) throw new ViewVerificationException("Can not find field _islandEndHolder");
                            this._islandCannonBallHolder = _islandHolders.BfSearch<Node>("islandCannonBallHolder"); if (this._islandCannonBallHolder == null) throw new ViewVerificationException("Can not find field _islandCannonBallHolder");
                      this._playerController = _mapScript.BfSearch<Node>("playerController"); if (this._playerController == null) throw new ViewVerificationException("Can not find field _playerController");
                        this._playerControllertargetEndHolder = _playerController.BfSearch<Node>("targetEndHolder"); if (this._playerControllertargetEndHolder == null) throw new ViewVerificationException("Can not find field _playerControllertargetEndHolder");
                            this._userAvatarController = _playerController.BfSearch<Node>("userAvatarController"); if (this._userAvatarController == null) throw new ViewVerificationException("Can not find field _userAvatarController");
                                this._progress_health = _userAvatarController.BfSearch<ProgressBarNode>("progress_health"); if (this._progress_health == null) throw new ViewVerificationException("Can not find field _progress_health");
                                    this._healthTxt = _userAvatarController.BfSearch<BitmapTextNode>("healthTxt"); if (this._healthTxt == null) throw new ViewVerificationException("Can not find field _healthTxt");
                                    this._rt = _userAvatarController.BfSearch<RenderTargetOutputNode>("rt"); if (this._rt == null) throw new ViewVerificationException("Can not find field _rt");
                                this._avatar = _rt.BfSearch<Node>("avatar"); if (this._avatar == null) throw new ViewVerificationException("Can not find field _avatar");
                        this._expSts = _playerController.BfSearch<Node>("expSts"); if (this._expSts == null) throw new ViewVerificationException("Can not find field _expSts");
                            this._playerControllercannonBallHolder = _playerController.BfSearch<Node>("cannonBallHolder"); if (this._playerControllercannonBallHolder == null) throw new ViewVerificationException("Can not find field _playerControllercannonBallHolder");
                            this._playerUpStates = _playerController.BfSearch<Node>("playerUpStates"); if (this._playerUpStates == null) throw new ViewVerificationException("Can not find field _playerUpStates");
                                this._playerStates = _playerUpStates.BfSearch<Node>("playerStates"); if (this._playerStates == null) throw new ViewVerificationException("Can not find field _playerStates");
                            this._playerControllershipGlowController = _playerController.BfSearch<Node>("shipGlowController"); if (this._playerControllershipGlowController == null) throw new ViewVerificationException("Can not find field _playerControllershipGlowController");
                      this._enemyController_0 = _mapScript.BfSearch<Node>("enemyController_0"); if (this._enemyController_0 == null) throw new ViewVerificationException("Can not find field _enemyController_0");
                        this._enemyController_0cannonBallHolder = _enemyController_0.BfSearch<Node>("cannonBallHolder"); if (this._enemyController_0cannonBallHolder == null) throw new ViewVerificationException("Can not find field _enemyController_0cannonBallHolder");
                            this._enemyController_0targetEndHolder = _enemyController_0.BfSearch<Node>("targetEndHolder"); if (this._enemyController_0targetEndHolder == null) throw new ViewVerificationException("Can not find field _enemyController_0targetEndHolder");
                                this._enemyController_0enemyStates = _enemyController_0.BfSearch<Node>("enemyStates"); if (this._enemyController_0enemyStates == null) throw new ViewVerificationException("Can not find field _enemyController_0enemyStates");
                            this._enemyController_0shipGlowController = _enemyController_0.BfSearch<Node>("shipGlowController"); if (this._enemyController_0shipGlowController == null) throw new ViewVerificationException("Can not find field _enemyController_0shipGlowController");
                      this._enemyController_1 = _mapScript.BfSearch<Node>("enemyController_1"); if (this._enemyController_1 == null) throw new ViewVerificationException("Can not find field _enemyController_1");
                        this._enemyController_1cannonBallHolder = _enemyController_1.BfSearch<Node>("cannonBallHolder"); if (this._enemyController_1cannonBallHolder == null) throw new ViewVerificationException("Can not find field _enemyController_1cannonBallHolder");
                            this._enemyController_1targetEndHolder = _enemyController_1.BfSearch<Node>("targetEndHolder"); if (this._enemyController_1targetEndHolder == null) throw new ViewVerificationException("Can not find field _enemyController_1targetEndHolder");
                                this._enemyController_1enemyStates = _enemyController_1.BfSearch<Node>("enemyStates"); if (this._enemyController_1enemyStates == null) throw new ViewVerificationException("Can not find field _enemyController_1enemyStates");
                            this._enemyController_1shipGlowController = _enemyController_1.BfSearch<Node>("shipGlowController"); if (this._enemyController_1shipGlowController == null) throw new ViewVerificationException("Can not find field _enemyController_1shipGlowController");
                      this._enemyController_2 = _mapScript.BfSearch<Node>("enemyController_2"); if (this._enemyController_2 == null) throw new ViewVerificationException("Can not find field _enemyController_2");
                        this._enemyController_2cannonBallHolder = _enemyController_2.BfSearch<Node>("cannonBallHolder"); if (this._enemyController_2cannonBallHolder == null) throw new ViewVerificationException("Can not find field _enemyController_2cannonBallHolder");
                            this._enemyController_2targetEndHolder = _enemyController_2.BfSearch<Node>("targetEndHolder"); if (this._enemyController_2targetEndHolder == null) throw new ViewVerificationException("Can not find field _enemyController_2targetEndHolder");
                                this._enemyController_2enemyStates = _enemyController_2.BfSearch<Node>("enemyStates"); if (this._enemyController_2enemyStates == null) throw new ViewVerificationException("Can not find field _enemyController_2enemyStates");
                            this._enemyController_2shipGlowController = _enemyController_2.BfSearch<Node>("shipGlowController"); if (this._enemyController_2shipGlowController == null) throw new ViewVerificationException("Can not find field _enemyController_2shipGlowController");
                      this._enemyController_3 = _mapScript.BfSearch<Node>("enemyController_3"); if (this._enemyController_3 == null) throw new ViewVerificationException("Can not find field _enemyController_3");
                        this._enemyController_3cannonBallHolder = _enemyController_3.BfSearch<Node>("cannonBallHolder"); if (this._enemyController_3cannonBallHolder == null) throw new ViewVerificationException("Can not find field _enemyController_3cannonBallHolder");
                            this._enemyController_3targetEndHolder = _enemyController_3.BfSearch<Node>("targetEndHolder"); if (this._enemyController_3targetEndHolder == null) throw new ViewVerificationException("Can not find field _enemyController_3targetEndHolder");
                                this._enemyController_3enemyStates = _enemyController_3.BfSearch<Node>("enemyStates"); if (this._enemyController_3enemyStates == null) throw new ViewVerificationException("Can not find field _enemyController_3enemyStates");
                            this._enemyController_3shipGlowController = _enemyController_3.BfSearch<Node>("shipGlowController"); if (this._enemyController_3shipGlowController == null) throw new ViewVerificationException("Can not find field _enemyController_3shipGlowController");
                      this._enemyController_4 = _mapScript.BfSearch<Node>("enemyController_4"); if (this._enemyController_4 == null) throw new ViewVerificationException("Can not find field _enemyController_4");
                        this._enemyController_4cannonBallHolder = _enemyController_4.BfSearch<Node>("cannonBallHolder"); if (this._enemyController_4cannonBallHolder == null) throw new ViewVerificationException("Can not find field _enemyController_4cannonBallHolder");
                            this._enemyController_4targetEndHolder = _enemyController_4.BfSearch<Node>("targetEndHolder"); if (this._enemyController_4targetEndHolder == null) throw new ViewVerificationException("Can not find field _enemyController_4targetEndHolder");
                                this._enemyController_4enemyStates = _enemyController_4.BfSearch<Node>("enemyStates"); if (this._enemyController_4enemyStates == null) throw new ViewVerificationException("Can not find field _enemyController_4enemyStates");
                            this._enemyController_4shipGlowController = _enemyController_4.BfSearch<Node>("shipGlowController"); if (this._enemyController_4shipGlowController == null) throw new ViewVerificationException("Can not find field _enemyController_4shipGlowController");
                      this._enemyController_5 = _mapScript.BfSearch<Node>("enemyController_5"); if (this._enemyController_5 == null) throw new ViewVerificationException("Can not find field _enemyController_5");
                        this._enemyController_5cannonBallHolder = _enemyController_5.BfSearch<Node>("cannonBallHolder"); if (this._enemyController_5cannonBallHolder == null) throw new ViewVerificationException("Can not find field _enemyController_5cannonBallHolder");
                            this._enemyController_5targetEndHolder = _enemyController_5.BfSearch<Node>("targetEndHolder"); if (this._enemyController_5targetEndHolder == null) throw new ViewVerificationException("Can not find field _enemyController_5targetEndHolder");
                                this._enemyController_5enemyStates = _enemyController_5.BfSearch<Node>("enemyStates"); if (this._enemyController_5enemyStates == null) throw new ViewVerificationException("Can not find field _enemyController_5enemyStates");
                            this._enemyController_5shipGlowController = _enemyController_5.BfSearch<Node>("shipGlowController"); if (this._enemyController_5shipGlowController == null) throw new ViewVerificationException("Can not find field _enemyController_5shipGlowController");
                      this._enemyController_6 = _mapScript.BfSearch<Node>("enemyController_6"); if (this._enemyController_6 == null) throw new ViewVerificationException("Can not find field _enemyController_6");
                        this._islandWinPanel = _enemyController_6.BfSearch<Node>("islandWinPanel"); if (this._islandWinPanel == null) throw new ViewVerificationException("Can not find field _islandWinPanel");
                            this._tooltipPrizeBtn = _islandWinPanel.BfSearch<ButtonNode>("tooltipPrizeBtn"); if (this._tooltipPrizeBtn == null) throw new ViewVerificationException("Can not find field _tooltipPrizeBtn");
                            this._prizeText = _islandWinPanel.BfSearch<BitmapTextNode>("prizeText"); if (this._prizeText == null) throw new ViewVerificationException("Can not find field _prizeText");
                        this._enemyController_6enemyStates = _enemyController_6.BfSearch<Node>("enemyStates"); if (this._enemyController_6enemyStates == null) throw new ViewVerificationException("Can not find field _enemyController_6enemyStates");
                            this._enemyController_6shipGlowController = _enemyController_6.BfSearch<Node>("shipGlowController"); if (this._enemyController_6shipGlowController == null) throw new ViewVerificationException("Can not find field _enemyController_6shipGlowController");
                      this._lighthouseAnimStates = _mapScript.BfSearch<Node>("lighthouseAnimStates"); if (this._lighthouseAnimStates == null) throw new ViewVerificationException("Can not find field _lighthouseAnimStates");
            

_tooltipWheelBtn.Clicked += OntooltipWheelBtnClicked;
_tooltipPrizeBtn.Clicked += OntooltipPrizeBtnClicked;
        }

    /// <summary>
    /// These events have no subscribers until callers attach one. Code that raises them must allow
    /// for that.
    /// </summary>
    public event Action tooltipWheelBtnClicked;
    /// <summary>
    /// As field-like events, both can only be raised from inside this class, while outside code can
    /// just add or remove handlers.
    /// </summary>
    public event Action tooltipPrizeBtnClicked;

        /// <summary>
        /// This queues the step_1_2 send and returns. The lambda reads _mapScript when it runs on
        /// the game context, not when this method is called.
        /// </summary>
        public void mapScript_mapScript_step_1_2()
        {
            // The log line is written on the calling thread before queuing, so it can appear
            // before the event is actually sent.
            Log.Info("Sending event mapScript mapScript_step_1_2");
            // MarshalAsync queues the send on the game's context and returns at once, so the state
            // machine may not have moved yet when this method returns.
            ContextMarshaller.MarshalAsync(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>(StateMachineTokens.mapScript_step_1_2)));
        }
        /// <summary>
        /// With marshal true, this waits until the event is sent on the game's context. With
        /// marshal false, the event is sent on the calling thread and nothing is logged, so false
        /// fits only code already running on that context.
        /// </summary>
        public void mapScript_mapScript_step_1_2_Sync(bool marshal = true)
        {
            // marshal defaults to true, so a call with no argument blocks until the send finishes.
            if (marshal)
            {
                // This logs only on the marshalled path, so step_1_2 sends made with marshal false
                // leave no log entry.
                Log.Info("Sending event mapScript mapScript_step_1_2");
                // The same event as the async variant, but Marshal is used so the caller can rely
                // on the event having been sent once this returns.
                ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>(StateMachineTokens.mapScript_step_1_2)));
            }
            else
            {
                 // This sends directly without logging and without switching context.
                 _mapScript.StateMachine.SendEvent(new ParamEvent<string>(StateMachineTokens.mapScript_step_1_2));
            }
        }
        /// <summary>
        /// This is the async sender for the chest step. It follows the same log-then-queue pattern
        /// as step_1_2.
        /// </summary>
        public void mapScript_mapScript_step_3_chest()
        {
            // This is logged before queuing, so it records the request rather than the state
            // change.
            Log.Info("Sending event mapScript mapScript_step_3_chest");
            ContextMarshaller.MarshalAsync(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>(StateMachineTokens.mapScript_step_3_chest)));
        }
        /// <summary>
        /// This follows the step_1_2 pair: true marshals and waits, false sends on the current
        /// thread.
        /// </summary>
        public void mapScript_mapScript_step_3_chest_Sync(bool marshal = true)
        {
            // With true, this mirrors the step_1_2 Sync path, but the chest token is sent instead.
            if (marshal)
            {
                // Only this branch logs. The direct send below is silent.
                Log.Info("Sending event mapScript mapScript_step_3_chest");
                ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>(StateMachineTokens.mapScript_step_3_chest)));
            }
            else
            {
                 // Each call builds a new ParamEvent, so no event object is shared between sends.
                 _mapScript.StateMachine.SendEvent(new ParamEvent<string>(StateMachineTokens.mapScript_step_3_chest));
            }
        }
        /// <summary>
        /// Only an async form exists for this step. Callers that must wait for the send have no
        /// Sync variant here.
        /// </summary>
        public void mapScript_mapScript_step_5_6()
        {
            // This logs before the send has run, because the send below is only queued.
            Log.Info("Sending event mapScript mapScript_step_5_6");
            // The event carries the constant as its string parameter, so the state machine matches
            // on exactly the value in StateMachineTokens.
            ContextMarshaller.MarshalAsync(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>(StateMachineTokens.mapScript_step_5_6)));
        }
    }
}
