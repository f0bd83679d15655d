/*
 * Binds a scene graph handed in as root to typed fields and drives its mapScript state machine.
 * The constructor attaches root as a child, then InitializeComponent finds each named node beneath
 * an already bound parent node. It throws ViewVerificationException at the first name it cannot
 * find, and it hooks both buttons' Clicked events. Read-only properties expose the bound nodes.
 * The step methods send string events to _mapScript's state machine, either through
 * ContextMarshaller or directly in the caller's context.
 */
using MetroLog;
using Solrivex.Common.View;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using System;

namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
    public partial class RedBeardTreasuremap_3ViewBase : Node
    {
        /// <summary>
        /// Root passed to the constructor. Every other field is found by searching beneath it, and
        /// after a successful construction none of them is null.
        /// </summary>
        protected Node _root;
        protected Node _mapScript;
        protected Node _tooltipPrize;
        /// <summary>
        /// Parent of _tooltipsWheel and _tooltipWheelBtn, which are searched only beneath this
        /// node.
        /// </summary>
        protected Node _wheelStates;
        protected Node _tooltipsWheel;
        protected ButtonNode _tooltipWheelBtn;
        public event Action tooltipWheelBtnClicked;
        protected Node _islandCoinsHolder;
        /// <summary>
        /// Enemy controllers 0 to 5 each own four children with the same names (cannonBallHolder,
        /// targetEndHolder, enemyStates, shipGlowController). Each child is stored under a field
        /// prefixed with its controller's name.
        /// </summary>
        protected Node _enemyController_0;
        protected Node _enemyController_0cannonBallHolder;
        protected Node _enemyController_0targetEndHolder;
        protected Node _enemyController_0enemyStates;
        protected Node _enemyController_0shipGlowController;
        protected Node _enemyController_4;
        protected Node _enemyController_4cannonBallHolder;
        protected Node _enemyController_4targetEndHolder;
        protected Node _enemyController_4enemyStates;
        protected Node _enemyController_4shipGlowController;
        /// <summary>
        /// Parent node searched for _islandEndHolder and _islandCannonBallHolder.
        /// </summary>
        protected Node _islandHolders;
        protected Node _islandEndHolder;
        protected Node _islandCannonBallHolder;
        /// <summary>
        /// The player's cannonBallHolder, targetEndHolder and shipGlowController share names with
        /// enemy children. They stay distinct only because they are searched beneath this node.
        /// </summary>
        protected Node _playerController;
        protected Node _playerControllertargetEndHolder;
        /// <summary>
        /// Holds the health bar, health text and render target. _avatar is searched beneath _rt,
        /// not directly beneath this node.
        /// </summary>
        protected Node _userAvatarController;
        protected ProgressBarNode _progress_health;
        protected BitmapTextNode _healthTxt;
        protected RenderTargetOutputNode _rt;
        protected Node _avatar;
        protected Node _expSts;
        protected Node _playerControllercannonBallHolder;
        /// <summary>
        /// Parent of _playerStates.
        /// </summary>
        protected Node _playerUpStates;
        protected Node _playerStates;
        protected Node _playerControllershipGlowController;
        protected Node _chestPlaceholder_0;
        protected Node _chestPlaceholder_1;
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
        protected Node _enemyController_5;
        protected Node _enemyController_5cannonBallHolder;
        protected Node _enemyController_5targetEndHolder;
        protected Node _enemyController_5enemyStates;
        protected Node _enemyController_5shipGlowController;
        /// <summary>
        /// Unlike controllers 0 to 5, this controller gets no cannonBallHolder or targetEndHolder
        /// lookup. It holds _islandWinPanel instead, which in turn holds _tooltipPrizeBtn and
        /// _prizeText.
        /// </summary>
        protected Node _enemyController_6;
        protected Node _islandWinPanel;
        protected ButtonNode _tooltipPrizeBtn;
        public event Action tooltipPrizeBtnClicked;
        protected BitmapTextNode _prizeText;
        protected Node _enemyController_6enemyStates;
        protected Node _enemyController_6shipGlowController;
        protected Node _lighthouseAnimStates;
        
        /// <summary>
        /// Returns the root node given to the constructor.
        /// </summary>
        public Node SceneRoot { get => _root; }
        public Node MapScript { get => _mapScript; }
        public Node TooltipPrize { get => _tooltipPrize; }
        public Node WheelStates { get => _wheelStates; }
        public Node TooltipsWheel { get => _tooltipsWheel; }
        public ButtonNode TooltipWheelBtn { get => _tooltipWheelBtn; }
        public Node IslandCoinsHolder { get => _islandCoinsHolder; }
        public Node EnemyController_0 { get => _enemyController_0; }
        public Node EnemyController_0cannonBallHolder { get => _enemyController_0cannonBallHolder; }
        public Node EnemyController_0targetEndHolder { get => _enemyController_0targetEndHolder; }
        public Node EnemyController_0enemyStates { get => _enemyController_0enemyStates; }
        public Node EnemyController_0shipGlowController { get => _enemyController_0shipGlowController; }
        public Node EnemyController_4 { get => _enemyController_4; }
        public Node EnemyController_4cannonBallHolder { get => _enemyController_4cannonBallHolder; }
        public Node EnemyController_4targetEndHolder { get => _enemyController_4targetEndHolder; }
        public Node EnemyController_4enemyStates { get => _enemyController_4enemyStates; }
        public Node EnemyController_4shipGlowController { get => _enemyController_4shipGlowController; }
        public Node IslandHolders { get => _islandHolders; }
        public Node IslandEndHolder { get => _islandEndHolder; }
        public Node IslandCannonBallHolder { get => _islandCannonBallHolder; }
        public Node PlayerController { get => _playerController; }
        public Node PlayerControllertargetEndHolder { get => _playerControllertargetEndHolder; }
        public Node UserAvatarController { get => _userAvatarController; }
        public ProgressBarNode Progress_health { get => _progress_health; }
        public BitmapTextNode HealthTxt { get => _healthTxt; }
        public RenderTargetOutputNode Rt { get => _rt; }
        public Node Avatar { get => _avatar; }
        public Node ExpSts { get => _expSts; }
        public Node PlayerControllercannonBallHolder { get => _playerControllercannonBallHolder; }
        public Node PlayerUpStates { get => _playerUpStates; }
        public Node PlayerStates { get => _playerStates; }
        public Node PlayerControllershipGlowController { get => _playerControllershipGlowController; }
        public Node ChestPlaceholder_0 { get => _chestPlaceholder_0; }
        public Node ChestPlaceholder_1 { get => _chestPlaceholder_1; }
        public Node EnemyController_1 { get => _enemyController_1; }
        public Node EnemyController_1cannonBallHolder { get => _enemyController_1cannonBallHolder; }
        public Node EnemyController_1targetEndHolder { get => _enemyController_1targetEndHolder; }
        public Node EnemyController_1enemyStates { get => _enemyController_1enemyStates; }
        public Node EnemyController_1shipGlowController { get => _enemyController_1shipGlowController; }
        public Node EnemyController_2 { get => _enemyController_2; }
        public Node EnemyController_2cannonBallHolder { get => _enemyController_2cannonBallHolder; }
        public Node EnemyController_2targetEndHolder { get => _enemyController_2targetEndHolder; }
        public Node EnemyController_2enemyStates { get => _enemyController_2enemyStates; }
        public Node EnemyController_2shipGlowController { get => _enemyController_2shipGlowController; }
        public Node EnemyController_3 { get => _enemyController_3; }
        public Node EnemyController_3cannonBallHolder { get => _enemyController_3cannonBallHolder; }
        public Node EnemyController_3targetEndHolder { get => _enemyController_3targetEndHolder; }
        public Node EnemyController_3enemyStates { get => _enemyController_3enemyStates; }
        public Node EnemyController_3shipGlowController { get => _enemyController_3shipGlowController; }
        public Node EnemyController_5 { get => _enemyController_5; }
        public Node EnemyController_5cannonBallHolder { get => _enemyController_5cannonBallHolder; }
        public Node EnemyController_5targetEndHolder { get => _enemyController_5targetEndHolder; }
        public Node EnemyController_5enemyStates { get => _enemyController_5enemyStates; }
        public Node EnemyController_5shipGlowController { get => _enemyController_5shipGlowController; }
        public Node EnemyController_6 { get => _enemyController_6; }
        public Node IslandWinPanel { get => _islandWinPanel; }
        public ButtonNode TooltipPrizeBtn { get => _tooltipPrizeBtn; }
        public BitmapTextNode PrizeText { get => _prizeText; }
        public Node EnemyController_6enemyStates { get => _enemyController_6enemyStates; }
        public Node EnemyController_6shipGlowController { get => _enemyController_6shipGlowController; }
        public Node LighthouseAnimStates { get => _lighthouseAnimStates; }
        
        /// <summary>
        /// Builds the view around an existing node tree, taking the game and content manager from
        /// that root.
        /// </summary>
        public RedBeardTreasuremap_3ViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // Gives this node the same bounds as the tree it wraps.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Runs after AddChild. Any ViewVerificationException it throws propagates out of the
            // constructor, so a view with a missing node never reaches the caller.
            InitializeComponent(root);
        }
        
        /// <summary>
        /// Only trace-logs, then defers to the base implementation.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }
        
        /// <summary>
        /// Only trace-logs, then defers to the base implementation.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }
        
        /// <summary>
        /// Each lookup searches beneath a field assigned by an earlier lookup, so a parent must be
        /// bound before its children. Moving a child lookup above its parent would call BfSearch on
        /// null. For example, "targetEndHolder" is searched beneath _enemyController_0 and later
        /// beneath _playerController, producing two separate fields. Button handlers are attached
        /// only after every lookup has succeeded.
        /// </summary>
        private void InitializeComponent(Node root)
        {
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
            _chestPlaceholder_0 = _mapScript.BfSearch<Node>("chestPlaceholder_0");
            if (_chestPlaceholder_0 == null) throw new ViewVerificationException("Can not find field _chestPlaceholder_0");
            _chestPlaceholder_1 = _mapScript.BfSearch<Node>("chestPlaceholder_1");
            if (_chestPlaceholder_1 == null) throw new ViewVerificationException("Can not find field _chestPlaceholder_1");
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
        /// Sends the "mapScript_step_6_chest" event through ContextMarshaller.MarshalAsync. Nothing
        /// is awaited, so this method can return before the state machine has handled the event.
        /// </summary>
        public void mapScript_mapScript_step_6_chest()
        {
            Log.Info("Sending event mapScript mapScript_step_6_chest");
            // The lambda captures _mapScript, so the event goes to whatever that field holds when
            // the lambda runs.
            ContextMarshaller.MarshalAsync(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_6_chest")));
        }
        
        /// <summary>
        /// Same event as above, delivered through ContextMarshaller.Marshal when marshal is true.
        /// It is sent directly in the caller's context when marshal is false.
        /// </summary>
        public void mapScript_mapScript_step_6_chest_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event mapScript mapScript_step_6_chest");
                ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_6_chest")));
            }
            else
            {
                // This branch writes no log line and skips marshalling, so the caller must already
                // be in a context where the state machine may be used.
                _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_6_chest"));
            }
        }
        
        /// <summary>
        /// Sends the "mapScript_step_1_2" event to _mapScript's state machine through
        /// ContextMarshaller.MarshalAsync, without awaiting it.
        /// </summary>
        public void mapScript_mapScript_step_1_2()
        {
            Log.Info("Sending event mapScript mapScript_step_1_2");
            ContextMarshaller.MarshalAsync(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_1_2")));
        }
        
        /// <summary>
        /// With marshal true, logs and sends "mapScript_step_1_2" through
        /// ContextMarshaller.Marshal. With false, sends it directly with no log.
        /// </summary>
        public void mapScript_mapScript_step_1_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event mapScript mapScript_step_1_2");
                ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_1_2")));
            }
            else
            {
                // Direct send with no log entry. The caller is responsible for being in the right
                // context.
                _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_1_2"));
            }
        }
        
        /// <summary>
        /// Sends the "mapScript_step_5_6" event through ContextMarshaller.MarshalAsync. As with the
        /// other asynchronous senders, the method does not wait for delivery.
        /// </summary>
        public void mapScript_mapScript_step_5_6()
        {
            Log.Info("Sending event mapScript mapScript_step_5_6");
            ContextMarshaller.MarshalAsync(Game, () => _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_5_6")));
        }
    }
}
