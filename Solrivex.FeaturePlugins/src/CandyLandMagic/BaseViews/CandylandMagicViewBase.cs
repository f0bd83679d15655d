/*
 * Wraps a loaded scene tree in a view node and gives typed access to its named parts. The
 * constructor copies the root's bounds, adds the root as a child and then runs
 * InitializeComponent. InitializeComponent looks up each named node, fills the protected fields,
 * throws at the first name it cannot find, and only then attaches the eight button click handlers.
 * The public methods send fixed string events to the state machines of those nodes, either through
 * ContextMarshaller with Game or directly. Button clicks pass through protected virtual On*Clicked
 * hooks out to public Action events, and Dispose detaches the handlers before disposing the base.
 */
using System;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;


namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews
{

    /// <summary>
    /// Derived views read the resolved nodes through these protected fields or the read-only
    /// properties. They can override the On*Clicked hooks. Outside code subscribes to the Action
    /// events and calls the send methods. Every field is set inside the constructor, so a finished
    /// instance never has a null node field.
    /// </summary>
    public class CandylandMagicViewBase : Node
    {
        //GENERATED FIELDS SECTION START -----------------------------------------------------------

        protected Node _root;
		/// <summary>
		/// _modes is the base for every later lookup. Each field from _tutorialHolder to _merge_2
		/// is searched under _modes or under a node that was itself found under it, so a layout
		/// without a "Modes" node fails on the first lookup and resolves nothing else.
		/// </summary>
		protected Node  _modes;
		/// <summary>
		/// The holder nodes such as this one, _piggyFeatureHolder, _boosterHolder and the three map
		/// holders have no send methods in this class. They are only resolved, checked and exposed
		/// through properties.
		/// </summary>
		protected Node   _tutorialHolder;
		/// <summary>
		/// The four state-holder nodes (_blackoutAnimStates, _soundStates, _playAnimStates,
		/// _timerStates) exist here mainly so their StateMachine can receive the string events sent
		/// by the methods further down.
		/// </summary>
		protected Node   _blackoutAnimStates;
		protected Node   _soundStates;
		protected Node   _playAnimStates;
		/// <summary>
		/// This is the first of the eight ButtonNode fields. Each one gets exactly one Clicked
		/// handler at the end of InitializeComponent and loses it in Dispose, so adding a button
		/// means changing both places.
		/// </summary>
		protected ButtonNode   _backBtn;
		protected ButtonNode   _nextBtn;
		protected ButtonNode   _playBtn;
		/// <summary>
		/// _playBtnamount and _salePanelamount both come from nodes named "amount". Only the node
		/// each search starts from keeps them apart: _playBtn for this one and _salePanel for the
		/// other. Moving either text node to a different parent changes which node the lookup
		/// returns.
		/// </summary>
		protected BitmapTextNode    _playBtnamount;
		protected Node   _piggyFeatureHolder;
		protected ButtonNode   _infoBtn;
		protected ButtonNode   _closeBtn;
		/// <summary>
		/// _salePanel is the search base for six fields: _pOTooltipBtn, _saleText,
		/// _salePanelamount, _boosterHolder, _loyaltyTxt and _buyBtn. It also receives the
		/// hotDealController_* events.
		/// </summary>
		protected Node   _salePanel;
		/// <summary>
		/// The field name starts with a lower-case p. The public property and the lookup string
		/// keep the upper-case "POTooltipBtn" from the layout.
		/// </summary>
		protected ButtonNode    _pOTooltipBtn;
		protected BitmapTextNode    _saleText;
		protected BitmapTextNode    _salePanelamount;
		protected Node    _boosterHolder;
		protected BitmapTextNode    _loyaltyTxt;
		/// <summary>
		/// _buyBtn is both a button with a Clicked handler and the search base for _priceTxt.
		/// Because of that nesting, its lookup has to succeed before _priceTxt can be searched.
		/// </summary>
		protected ButtonNode    _buyBtn;
		/// <summary>
		/// _priceTxt sits two search levels below _salePanel: it is found under _buyBtn, which was
		/// found under _salePanel.
		/// </summary>
		protected BitmapTextNode     _priceTxt;
		/// <summary>
		/// _timerStates is the search base for _timerText and the target of the last_day_timer,
		/// hide_timer and default_timer events.
		/// </summary>
		protected Node   _timerStates;
		protected BitmapTextNode    _timerText;
		protected ButtonNode   _grandPrizeTooltipBtn;
		/// <summary>
		/// _grandPrizeTxt is found under the layout name "GrandPrizeTxt" with an upper-case G,
		/// while the field and button names nearby start in lower case. The lookup string has to
		/// match the layout exactly.
		/// </summary>
		protected BitmapTextNode    _grandPrizeTxt;
		/// <summary>
		/// _map is the search base for the three map holders and the three merge nodes. It is also
		/// the target of all eight Map_* events.
		/// </summary>
		protected Node   _map;
		protected Node    _map_0_holder;
		protected Node    _map_1_holder;
		protected Node    _map_2_holder;
		protected Node    _merge_0;
		protected Node    _merge_1;
		protected Node    _merge_2;

        /// <summary>
        /// Gets the SceneRoot node.
        /// </summary>
        /// <value>The SceneRoot node.</value>
        public Node SceneRoot { get { return _root; } }
		/// <summary>
        /// Gets the Modes node. 
        /// </summary>
        /// <value>The Modes node.</value>
        public Node Modes { get { return _modes; } }
		/// <summary>
        /// Gets the tutorialHolder node. 
        /// </summary>
        /// <value>The tutorialHolder node.</value>
        public Node TutorialHolder { get { return _tutorialHolder; } }
		/// <summary>
        /// Gets the blackoutAnimStates node. 
        /// </summary>
        /// <value>The blackoutAnimStates node.</value>
        public Node BlackoutAnimStates { get { return _blackoutAnimStates; } }
		/// <summary>
        /// Gets the soundStates node. 
        /// </summary>
        /// <value>The soundStates node.</value>
        public Node SoundStates { get { return _soundStates; } }
		/// <summary>
        /// Gets the playAnimStates node. 
        /// </summary>
        /// <value>The playAnimStates node.</value>
        public Node PlayAnimStates { get { return _playAnimStates; } }
		/// <summary>
        /// Gets the backBtn ButtonNode. 
        /// </summary>
        /// <value>The backBtn ButtonNode.</value>
        public ButtonNode BackBtn { get { return _backBtn; } }
		/// <summary>
        /// Gets the nextBtn ButtonNode. 
        /// </summary>
        /// <value>The nextBtn ButtonNode.</value>
        public ButtonNode NextBtn { get { return _nextBtn; } }
		/// <summary>
        /// Gets the playBtn ButtonNode. 
        /// </summary>
        /// <value>The playBtn ButtonNode.</value>
        public ButtonNode PlayBtn { get { return _playBtn; } }
		/// <summary>
        /// Gets the amount BitmapText node. 
        /// </summary>
        /// <value>The amount BitmapText node.</value>
        public BitmapTextNode PlayBtnamount { get { return _playBtnamount; } }
		/// <summary>
        /// Gets the piggyFeatureHolder node. 
        /// </summary>
        /// <value>The piggyFeatureHolder node.</value>
        public Node PiggyFeatureHolder { get { return _piggyFeatureHolder; } }
		/// <summary>
        /// Gets the infoBtn ButtonNode. 
        /// </summary>
        /// <value>The infoBtn ButtonNode.</value>
        public ButtonNode InfoBtn { get { return _infoBtn; } }
		/// <summary>
        /// Gets the closeBtn ButtonNode. 
        /// </summary>
        /// <value>The closeBtn ButtonNode.</value>
        public ButtonNode CloseBtn { get { return _closeBtn; } }
		/// <summary>
        /// Gets the salePanel node. 
        /// </summary>
        /// <value>The salePanel node.</value>
        public Node SalePanel { get { return _salePanel; } }
		/// <summary>
        /// Gets the POTooltipBtn ButtonNode. 
        /// </summary>
        /// <value>The POTooltipBtn ButtonNode.</value>
        public ButtonNode POTooltipBtn { get { return _pOTooltipBtn; } }
		/// <summary>
        /// Gets the saleText BitmapText node. 
        /// </summary>
        /// <value>The saleText BitmapText node.</value>
        public BitmapTextNode SaleText { get { return _saleText; } }
		/// <summary>
        /// Gets the amount BitmapText node. 
        /// </summary>
        /// <value>The amount BitmapText node.</value>
        public BitmapTextNode SalePanelamount { get { return _salePanelamount; } }
		/// <summary>
        /// Gets the boosterHolder node. 
        /// </summary>
        /// <value>The boosterHolder node.</value>
        public Node BoosterHolder { get { return _boosterHolder; } }
		/// <summary>
        /// Gets the loyaltyTxt BitmapText node. 
        /// </summary>
        /// <value>The loyaltyTxt BitmapText node.</value>
        public BitmapTextNode LoyaltyTxt { get { return _loyaltyTxt; } }
		/// <summary>
        /// Gets the buyBtn ButtonNode. 
        /// </summary>
        /// <value>The buyBtn ButtonNode.</value>
        public ButtonNode BuyBtn { get { return _buyBtn; } }
		/// <summary>
        /// Gets the priceTxt BitmapText node. 
        /// </summary>
        /// <value>The priceTxt BitmapText node.</value>
        public BitmapTextNode PriceTxt { get { return _priceTxt; } }
		/// <summary>
        /// Gets the timerStates node. 
        /// </summary>
        /// <value>The timerStates node.</value>
        public Node TimerStates { get { return _timerStates; } }
		/// <summary>
        /// Gets the timerText BitmapText node. 
        /// </summary>
        /// <value>The timerText BitmapText node.</value>
        public BitmapTextNode TimerText { get { return _timerText; } }
		/// <summary>
        /// Gets the grandPrizeTooltipBtn ButtonNode. 
        /// </summary>
        /// <value>The grandPrizeTooltipBtn ButtonNode.</value>
        public ButtonNode GrandPrizeTooltipBtn { get { return _grandPrizeTooltipBtn; } }
		/// <summary>
        /// Gets the GrandPrizeTxt BitmapText node. 
        /// </summary>
        /// <value>The GrandPrizeTxt BitmapText node.</value>
        public BitmapTextNode GrandPrizeTxt { get { return _grandPrizeTxt; } }
		/// <summary>
        /// Gets the Map node. 
        /// </summary>
        /// <value>The Map node.</value>
        public Node Map { get { return _map; } }
		/// <summary>
        /// Gets the map_0_holder node. 
        /// </summary>
        /// <value>The map_0_holder node.</value>
        public Node Map_0_holder { get { return _map_0_holder; } }
		/// <summary>
        /// Gets the map_1_holder node. 
        /// </summary>
        /// <value>The map_1_holder node.</value>
        public Node Map_1_holder { get { return _map_1_holder; } }
		/// <summary>
        /// Gets the map_2_holder node. 
        /// </summary>
        /// <value>The map_2_holder node.</value>
        public Node Map_2_holder { get { return _map_2_holder; } }
		/// <summary>
        /// Gets the merge_0 node. 
        /// </summary>
        /// <value>The merge_0 node.</value>
        public Node Merge_0 { get { return _merge_0; } }
		/// <summary>
        /// Gets the merge_1 node. 
        /// </summary>
        /// <value>The merge_1 node.</value>
        public Node Merge_1 { get { return _merge_1; } }
		/// <summary>
        /// Gets the merge_2 node. 
        /// </summary>
        /// <value>The merge_2 node.</value>
        public Node Merge_2 { get { return _merge_2; } }


    /// <summary>
    /// Each event is raised without arguments from its matching On*Clicked hook. A subscriber
    /// learns which button was pressed only from which event it joined. infoBtn and closeBtn raise
    /// events here but have no state-machine send methods.
    /// </summary>
    public event Action backBtnClicked;
    public event Action nextBtnClicked;
    public event Action playBtnClicked;
    public event Action infoBtnClicked;
    public event Action closeBtnClicked;
    public event Action POTooltipBtnClicked;
    public event Action buyBtnClicked;
    public event Action grandPrizeTooltipBtnClicked;

        //GENERATED FIELDS END ---------------------------------------------------------------------

        public CandylandMagicViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
        //GENERATED CONSTRUCTOR START --------------------------------------------------

            Log.Trace("Constructor");

            // The base constructor call has already read root.Game and root.ContentManager, so
            // root must be non-null before this line runs. The view then takes over the root's
            // bounding rectangle as its own.
            this.BoundingRect = root.BoundingRect;

            // The loaded tree is attached under this view. Every node that InitializeComponent
            // stores next is searched inside this same root, so the fields point into the tree the
            // view now holds.
            AddChild(root);

            // Lookup runs inside the constructor. A layout missing any named node throws
            // ViewVerificationException out of the constructor, so no instance reaches the caller.
            // The click subscriptions at the end of InitializeComponent run only after every
            // lookup has succeeded, so a failed lookup attaches no handlers.
            InitializeComponent(root);

        //GENERATED CONSTRUCTOR END ----------------------------------------------------

        }


        /// <summary>
        /// The override only logs and then defers to the base. A subclass that overrides it again
        /// should still reach base.OnInitialize through this method.
        /// </summary>
        protected override void OnInitialize()
        {
        //GENERATED ON INITIALIZE START ------------------------------------------------

            Log.Trace("OnInitialize");

            // Calling base after logging keeps the trace entry ahead of whatever the base
            // initialization does.
            base.OnInitialize();

        //GENERATED ON INITIALIZE END --------------------------------------------------
        }

        /// <summary>
        /// Mirrors OnInitialize: it logs and hands over to the base. Click handlers are not
        /// detached here; Dispose does that.
        /// </summary>
        protected override void OnDeinitialize()
        {
        //GENERATED ON DEINITIALIZE START ----------------------------------------------

            Log.Trace("OnDeinitialize");

            // Deinitialization leaves all node fields and click subscriptions in place, so the
            // buttons still raise the Action events until Dispose runs.
            base.OnDeinitialize();

        //GENERATED ON DEINITIALIZE END ------------------------------------------------
        }

        //GENERATED OTHER METHODS START ------------------------------------------------

        private void InitializeComponent(Node root)
        {
			
		    _root = root;
		    //Get the root component by element id
		    _modes = _root.BfSearch<Node>("Modes");

		    if (_modes == null)
				throw new ViewVerificationException("Can not find field _modes");

		    //Get the root component by element id
		    _tutorialHolder = _modes.BfSearch<Node>("tutorialHolder");

		    if (_tutorialHolder == null)
				throw new ViewVerificationException("Can not find field _tutorialHolder");

		    //Get the root component by element id
		    _blackoutAnimStates = _modes.BfSearch<Node>("blackoutAnimStates");

		    if (_blackoutAnimStates == null)
				throw new ViewVerificationException("Can not find field _blackoutAnimStates");

		    //Get the root component by element id
		    _soundStates = _modes.BfSearch<Node>("soundStates");

		    if (_soundStates == null)
				throw new ViewVerificationException("Can not find field _soundStates");

		    //Get the root component by element id
		    _playAnimStates = _modes.BfSearch<Node>("playAnimStates");

		    if (_playAnimStates == null)
				throw new ViewVerificationException("Can not find field _playAnimStates");

		      // find button with name backBtn 
			_backBtn = _modes.BfSearch<ButtonNode>("backBtn");
            if (_backBtn == null)
				throw new ViewVerificationException("Can not find field _backBtn");


      // find button with name nextBtn 
			_nextBtn = _modes.BfSearch<ButtonNode>("nextBtn");
            if (_nextBtn == null)
				throw new ViewVerificationException("Can not find field _nextBtn");


      // find button with name playBtn 
			_playBtn = _modes.BfSearch<ButtonNode>("playBtn");
            if (_playBtn == null)
				throw new ViewVerificationException("Can not find field _playBtn");

			  //Get the root component by element id
			  _playBtnamount = _playBtn.BfSearch<BitmapTextNode>("amount");

			  if (_playBtnamount == null)
				  throw new ViewVerificationException("Can not find field _playBtnamount");
    

		    //Get the root component by element id
		    _piggyFeatureHolder = _modes.BfSearch<Node>("piggyFeatureHolder");

		    if (_piggyFeatureHolder == null)
				throw new ViewVerificationException("Can not find field _piggyFeatureHolder");

		      // find button with name infoBtn 
			_infoBtn = _modes.BfSearch<ButtonNode>("infoBtn");
            if (_infoBtn == null)
				throw new ViewVerificationException("Can not find field _infoBtn");


      // find button with name closeBtn 
			_closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if (_closeBtn == null)
				throw new ViewVerificationException("Can not find field _closeBtn");


		    //Get the root component by element id
		    _salePanel = _modes.BfSearch<Node>("salePanel");

		    if (_salePanel == null)
				throw new ViewVerificationException("Can not find field _salePanel");

  
            // find button with name POTooltipBtn 
			_pOTooltipBtn = _salePanel.BfSearch<ButtonNode>("POTooltipBtn");

			  if (_pOTooltipBtn == null)
				  throw new ViewVerificationException("Can not find field _pOTooltipBtn");

			  //Get the root component by element id
			  _saleText = _salePanel.BfSearch<BitmapTextNode>("saleText");

			  if (_saleText == null)
				  throw new ViewVerificationException("Can not find field _saleText");

  
			  //Get the root component by element id
			  _salePanelamount = _salePanel.BfSearch<BitmapTextNode>("amount");

			  if (_salePanelamount == null)
				  throw new ViewVerificationException("Can not find field _salePanelamount");

  
			  //Get the root component by element id
			  _boosterHolder = _salePanel.BfSearch<Node>("boosterHolder");

			  if (_boosterHolder == null)
				  throw new ViewVerificationException("Can not find field _boosterHolder");

  
			  //Get the root component by element id
			  _loyaltyTxt = _salePanel.BfSearch<BitmapTextNode>("loyaltyTxt");

			  if (_loyaltyTxt == null)
				  throw new ViewVerificationException("Can not find field _loyaltyTxt");

  
            // find button with name buyBtn 
			_buyBtn = _salePanel.BfSearch<ButtonNode>("buyBtn");

			  if (_buyBtn == null)
				  throw new ViewVerificationException("Can not find field _buyBtn");

			  //Get the root component by element id
			  _priceTxt = _buyBtn.BfSearch<BitmapTextNode>("priceTxt");

			  if (_priceTxt == null)
				  throw new ViewVerificationException("Can not find field _priceTxt");

    

		    //Get the root component by element id
		    _timerStates = _modes.BfSearch<Node>("timerStates");

		    if (_timerStates == null)
				throw new ViewVerificationException("Can not find field _timerStates");

  
			  //Get the root component by element id
			  _timerText = _timerStates.BfSearch<BitmapTextNode>("timerText");

			  if (_timerText == null)
				  throw new ViewVerificationException("Can not find field _timerText");

  
            // find button with name grandPrizeTooltipBtn 
			_grandPrizeTooltipBtn = _modes.BfSearch<ButtonNode>("grandPrizeTooltipBtn");
            if (_grandPrizeTooltipBtn == null)
				throw new ViewVerificationException("Can not find field _grandPrizeTooltipBtn");


		    //Get the root component by element id
		    _grandPrizeTxt = _modes.BfSearch<BitmapTextNode>("GrandPrizeTxt");

		    if (_grandPrizeTxt == null)
				throw new ViewVerificationException("Can not find field _grandPrizeTxt");

    

		    //Get the root component by element id
		    _map = _modes.BfSearch<Node>("Map");

		    if (_map == null)
				throw new ViewVerificationException("Can not find field _map");

  
			  //Get the root component by element id
			  _map_0_holder = _map.BfSearch<Node>("map_0_holder");

			  if (_map_0_holder == null)
				  throw new ViewVerificationException("Can not find field _map_0_holder");

  
			  //Get the root component by element id
			  _map_1_holder = _map.BfSearch<Node>("map_1_holder");

			  if (_map_1_holder == null)
				  throw new ViewVerificationException("Can not find field _map_1_holder");

  
			  //Get the root component by element id
			  _map_2_holder = _map.BfSearch<Node>("map_2_holder");

			  if (_map_2_holder == null)
				  throw new ViewVerificationException("Can not find field _map_2_holder");

  
			  //Get the root component by element id
			  _merge_0 = _map.BfSearch<Node>("merge_0");

			  if (_merge_0 == null)
				  throw new ViewVerificationException("Can not find field _merge_0");

  
			  //Get the root component by element id
			  _merge_1 = _map.BfSearch<Node>("merge_1");

			  if (_merge_1 == null)
				  throw new ViewVerificationException("Can not find field _merge_1");

  
			  //Get the root component by element id
			  _merge_2 = _map.BfSearch<Node>("merge_2");

			  if (_merge_2 == null)
				  throw new ViewVerificationException("Can not find field _merge_2");

            // subscribe to click events
			_backBtn.Clicked += OnbackBtnClicked;
			_nextBtn.Clicked += OnnextBtnClicked;
			_playBtn.Clicked += OnplayBtnClicked;
			_infoBtn.Clicked += OninfoBtnClicked;
			_closeBtn.Clicked += OncloseBtnClicked;
			_pOTooltipBtn.Clicked += OnPOTooltipBtnClicked;
			_buyBtn.Clicked += OnbuyBtnClicked;
			_grandPrizeTooltipBtn.Clicked += OngrandPrizeTooltipBtnClicked;
        }   

		/// <summary>
		/// Logs first, then passes ContextMarshaller.MarshalAsync a closure that sends the string
		/// event "show" to the Modes node's state machine. Every send method without the _Sync
		/// suffix follows this shape and differs only in target node and event string.
		/// </summary>
		public void Modes_show()
		{
			Log.Info("Sending event Modes show", null);
			ContextMarshaller.MarshalAsync(Game, () =>
		    {
			    // The closure reads _modes when it runs, not when it is created. It relies on the
			    // field still pointing at the node found during construction.
			    _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			});
		}

		/// <summary>
		/// With marshal true, the send goes through ContextMarshaller.Marshal with Game. With
		/// marshal false, it happens directly in the caller's context and nothing is logged. For
		/// example, Modes_show_Sync(false) sends "show" with no log entry, while Modes_show_Sync()
		/// logs and marshals.
		/// </summary>
		public void Modes_show_Sync(bool marshal = true)
		{
			// Every _Sync variant branches on this flag in the same way. Only the marshalled
			// branch writes the log line.
			if (marshal)
			{
				Log.Info("Sending event Modes show", null);
				ContextMarshaller.Marshal(Game, () =>
				{
					_modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
				});
			}
			else
			{
				// This direct call skips ContextMarshaller entirely, so the caller must already be
				// in the context where touching the state machine is allowed.
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
        }
		/// <summary>
		/// Same shape as Modes_show with the event string "hide", sent to the same Modes state
		/// machine.
		/// </summary>
		public void Modes_hide()
		{
			Log.Info("Sending event Modes hide", null);
			ContextMarshaller.MarshalAsync(Game, () =>
		    {
			    _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			});
		}

		public void Modes_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes hide", null);
				ContextMarshaller.Marshal(Game, () =>
				{
					_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
				});
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
        }
		/// <summary>
		/// Sends "blackout_show" to the blackoutAnimStates node. The paired method
		/// blackoutAnimStates_blackout_empty sends "blackout_empty" to the same node.
		/// </summary>
		public void blackoutAnimStates_blackout_show()
		{
			Log.Info("Sending event blackoutAnimStates blackout_show", null);
			ContextMarshaller.MarshalAsync(Game, () =>
		    {
			    _blackoutAnimStates.StateMachine.SendEvent(new ParamEvent<string>("blackout_show"));
			});
		}

		public void blackoutAnimStates_blackout_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event blackoutAnimStates blackout_show", null);
				ContextMarshaller.Marshal(Game, () =>
				{
					_blackoutAnimStates.StateMachine.SendEvent(new ParamEvent<string>("blackout_show"));
				});
			}
			else
			{
				_blackoutAnimStates.StateMachine.SendEvent(new ParamEvent<string>("blackout_show"));
			}
        }
		/// <summary>
		/// Sends "blackout_empty" to the same blackoutAnimStates machine that blackout_show
		/// targets.
		/// </summary>
		public void blackoutAnimStates_blackout_empty()
		{
			Log.Info("Sending event blackoutAnimStates blackout_empty", null);
			ContextMarshaller.MarshalAsync(Game, () =>
		    {
			    _blackoutAnimStates.StateMachine.SendEvent(new ParamEvent<string>("blackout_empty"));
			});
		}

		public void blackoutAnimStates_blackout_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event blackoutAnimStates blackout_empty", null);
				ContextMarshaller.Marshal(Game, () =>
				{
					_blackoutAnimStates.StateMachine.SendEvent(new ParamEvent<string>("blackout_empty"));
				});
			}
			else
			{
				_blackoutAnimStates.StateMachine.SendEvent(new ParamEvent<string>("blackout_empty"));
			}
        }
		/// <summary>
		/// This is the first of ten soundStates methods, sent as play and stop pairs for machine_3,
		/// machine_2, bg, pbar and btn. Each string is passed verbatim, so renaming an event in the
		/// layout's state machine needs the same change here.
		/// </summary>
		public void soundStates_machine_3_anim_sound_play()
		{
			Log.Info("Sending event soundStates machine_3_anim_sound_play", null);
			ContextMarshaller.MarshalAsync(Game, () =>
		    {
			    _soundStates.StateMachine.SendEvent(new ParamEvent<string>("machine_3_anim_sound_play"));
			});
		}

		public void soundStates_machine_3_anim_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event soundStates machine_3_anim_sound_play", null);
				ContextMarshaller.Marshal(Game, () =>
				{
					_soundStates.StateMachine.SendEvent(new ParamEvent<string>("machine_3_anim_sound_play"));
				});
			}
			else
			{
				_soundStates.StateMachine.SendEvent(new ParamEvent<string>("machine_3_anim_sound_play"));
			}
        }
		public void soundStates_machine_3_anim_sound_stop()
		{
			Log.Info("Sending event soundStates machine_3_anim_sound_stop", null);
			ContextMarshaller.MarshalAsync(Game, () =>
		    {
			    _soundStates.StateMachine.SendEvent(new ParamEvent<string>("machine_3_anim_sound_stop"));
			});
		}

		public void soundStates_machine_3_anim_sound_stop_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event soundStates machine_3_anim_sound_stop", null);
				ContextMarshaller.Marshal(Game, () =>
				{
					_soundStates.StateMachine.SendEvent(new ParamEvent<string>("machine_3_anim_sound_stop"));
				});
			}
			else
			{
				_soundStates.StateMachine.SendEvent(new ParamEvent<string>("machine_3_anim_sound_stop"));
			}
        }
		/// <summary>
		/// The machine_2 pair repeats the machine_3 pattern with its own event strings on the same
		/// soundStates node.
		/// </summary>
		public void soundStates_machine_2_anim_sound_play()
		{
			Log.Info("Sending event soundStates machine_2_anim_sound_play", null);
			ContextMarshaller.MarshalAsync(Game, () =>
		    {
			    _soundStates.StateMachine.SendEvent(new ParamEvent<string>("machine_2_anim_sound_play"));
			});
		}

		public void soundStates_machine_2_anim_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event soundStates machine_2_anim_sound_play", null);
				ContextMarshaller.Marshal(Game, () =>
				{
					_soundStates.StateMachine.SendEvent(new ParamEvent<string>("machine_2_anim_sound_play"));
				});
			}
			else
			{
				_soundStates.StateMachine.SendEvent(new ParamEvent<string>("machine_2_anim_sound_play"));
			}
        }
		public void soundStates_machine_2_anim_sound_stop()
		{
			Log.Info("Sending event soundStates machine_2_anim_sound_stop", null);
			ContextMarshaller.MarshalAsync(Game, () =>
		    {
			    _soundStates.StateMachine.SendEvent(new ParamEvent<string>("machine_2_anim_sound_stop"));
			});
		}

		public void soundStates_machine_2_anim_sound_stop_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event soundStates machine_2_anim_sound_stop", null);
				ContextMarshaller.Marshal(Game, () =>
				{
					_soundStates.StateMachine.SendEvent(new ParamEvent<string>("machine_2_anim_sound_stop"));
				});
			}
			else
			{
				_soundStates.StateMachine.SendEvent(new ParamEvent<string>("machine_2_anim_sound_stop"));
			}
        }
		/// <summary>
		/// In this file the bg pair lists stop before play. Order here does not matter, since each
		/// method sends one independent event.
		/// </summary>
		public void soundStates_bg_sound_stop()
		{
			Log.Info("Sending event soundStates bg_sound_stop", null);
			ContextMarshaller.MarshalAsync(Game, () =>
		    {
			    _soundStates.StateMachine.SendEvent(new ParamEvent<string>("bg_sound_stop"));
			});
		}

		public void soundStates_bg_sound_stop_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event soundStates bg_sound_stop", null);
				ContextMarshaller.Marshal(Game, () =>
				{
					_soundStates.StateMachine.SendEvent(new ParamEvent<string>("bg_sound_stop"));
				});
			}
			else
			{
				_soundStates.StateMachine.SendEvent(new ParamEvent<string>("bg_sound_stop"));
			}
        }
		public void soundStates_bg_sound_play()
		{
			Log.Info("Sending event soundStates bg_sound_play", null);
			ContextMarshaller.MarshalAsync(Game, () =>
		    {
			    _soundStates.StateMachine.SendEvent(new ParamEvent<string>("bg_sound_play"));
			});
		}

		public void soundStates_bg_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event soundStates bg_sound_play", null);
				ContextMarshaller.Marshal(Game, () =>
				{
					_soundStates.StateMachine.SendEvent(new ParamEvent<string>("bg_sound_play"));
				});
			}
			else
			{
				_soundStates.StateMachine.SendEvent(new ParamEvent<string>("bg_sound_play"));
			}
        }
		/// <summary>
		/// Sends "pbar_sound_play" to soundStates. pbar_sound_stop below sends the matching stop
		/// string to the same node.
		/// </summary>
		public void soundStates_pbar_sound_play()
		{
			Log.Info("Sending event soundStates pbar_sound_play", null);
			ContextMarshaller.MarshalAsync(Game, () =>
		    {
			    _soundStates.StateMachine.SendEvent(new ParamEvent<string>("pbar_sound_play"));
			});
		}

		public void soundStates_pbar_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event soundStates pbar_sound_play", null);
				ContextMarshaller.Marshal(Game, () =>
				{
					_soundStates.StateMachine.SendEvent(new ParamEvent<string>("pbar_sound_play"));
				});
			}
			else
			{
				_soundStates.StateMachine.SendEvent(new ParamEvent<string>("pbar_sound_play"));
			}
        }
		public void soundStates_pbar_sound_stop()
		{
			Log.Info("Sending event soundStates pbar_sound_stop", null);
			ContextMarshaller.MarshalAsync(Game, () =>
		    {
			    _soundStates.StateMachine.SendEvent(new ParamEvent<string>("pbar_sound_stop"));
			});
		}

		public void soundStates_pbar_sound_stop_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event soundStates pbar_sound_stop", null);
				ContextMarshaller.Marshal(Game, () =>
				{
					_soundStates.StateMachine.SendEvent(new ParamEvent<string>("pbar_sound_stop"));
				});
			}
			else
			{
				_soundStates.StateMachine.SendEvent(new ParamEvent<string>("pbar_sound_stop"));
			}
        }
		/// <summary>
		/// The btn sound events go to soundStates, not to any ButtonNode. The playBtn's own sound
		/// events, by contrast, go to _playBtn's state machine.
		/// </summary>
		public void soundStates_btn_sound_play()
		{
			Log.Info("Sending event soundStates btn_sound_play", null);
			ContextMarshaller.MarshalAsync(Game, () =>
		    {
			    _soundStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_play"));
			});
		}

		public void soundStates_btn_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event soundStates btn_sound_play", null);
				ContextMarshaller.Marshal(Game, () =>
				{
					_soundStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_play"));
				});
			}
			else
			{
				_soundStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_play"));
			}
        }
		public void soundStates_btn_sound_stop()
		{
			Log.Info("Sending event soundStates btn_sound_stop", null);
			ContextMarshaller.MarshalAsync(Game, () =>
		    {
			    _soundStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_stop"));
			});
		}

		public void soundStates_btn_sound_stop_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event soundStates btn_sound_stop", null);
				ContextMarshaller.Marshal(Game, () =>
				{
					_soundStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_stop"));
				});
			}
			else
			{
				_soundStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_stop"));
			}
        }
		/// <summary>
		/// Sends "anim_start" to playAnimStates. This is a separate node from _playBtn, which gets
		/// its own events further down.
		/// </summary>
		public void playAnimStates_anim_start()
		{
			Log.Info("Sending event playAnimStates anim_start", null);
			ContextMarshaller.MarshalAsync(Game, () =>
		    {
			    _playAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_start"));
			});
		}

		public void playAnimStates_anim_start_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event playAnimStates anim_start", null);
				ContextMarshaller.Marshal(Game, () =>
				{
					_playAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_start"));
				});
			}
			else
			{
				_playAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_start"));
			}
        }
		/// <summary>
		/// Sends "anim_empty" to the same playAnimStates machine that anim_start targets.
		/// </summary>
		public void playAnimStates_anim_empty()
		{
			Log.Info("Sending event playAnimStates anim_empty", null);
			ContextMarshaller.MarshalAsync(Game, () =>
		    {
			    _playAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_empty"));
			});
		}

		public void playAnimStates_anim_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event playAnimStates anim_empty", null);
				ContextMarshaller.Marshal(Game, () =>
				{
					_playAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_empty"));
				});
			}
			else
			{
				_playAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_empty"));
			}
        }
		/// <summary>
		/// Buttons carry their own StateMachine. The strings "dis" and "up" are sent to the back,
		/// next, play, POTooltip and grandPrize buttons, each through its own pair of methods.
		/// </summary>
		public void backBtn_dis()
		{
			Log.Info("Sending event backBtn dis", null);
			ContextMarshaller.MarshalAsync(Game, () =>
		    {
			    _backBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			});
		}

		public void backBtn_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event backBtn dis", null);
				ContextMarshaller.Marshal(Game, () =>
				{
					_backBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
				});
			}
			else
			{
				_backBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
        }
		/// <summary>
		/// Sends "up" to _backBtn. It is the counterpart of backBtn_dis on the same button's state
		/// machine.
		/// </summary>
		public void backBtn_up()
		{
			Log.Info("Sending event backBtn up", null);
			ContextMarshaller.MarshalAsync(Game, () =>
		    {
			    _backBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			});
		}

		public void backBtn_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event backBtn up", null);
				ContextMarshaller.Marshal(Game, () =>
				{
					_backBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
				});
			}
			else
			{
				_backBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
        }
		/// <summary>
		/// Same "dis" and "up" pair as backBtn, sent to _nextBtn's state machine instead.
		/// </summary>
		public void nextBtn_dis()
		{
			Log.Info("Sending event nextBtn dis", null);
			ContextMarshaller.MarshalAsync(Game, () =>
		    {
			    _nextBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			});
		}

		public void nextBtn_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event nextBtn dis", null);
				ContextMarshaller.Marshal(Game, () =>
				{
					_nextBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
				});
			}
			else
			{
				_nextBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
        }
		public void nextBtn_up()
		{
			Log.Info("Sending event nextBtn up", null);
			ContextMarshaller.MarshalAsync(Game, () =>
		    {
			    _nextBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			});
		}

		public void nextBtn_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event nextBtn up", null);
				ContextMarshaller.Marshal(Game, () =>
				{
					_nextBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
				});
			}
			else
			{
				_nextBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
        }
		/// <summary>
		/// _playBtn accepts five event strings, the most of any button here: "hide_btn", "dis",
		/// "up", "sound_play" and "sound_stop".
		/// </summary>
		public void playBtn_hide_btn()
		{
			Log.Info("Sending event playBtn hide_btn", null);
			ContextMarshaller.MarshalAsync(Game, () =>
		    {
			    _playBtn.StateMachine.SendEvent(new ParamEvent<string>("hide_btn"));
			});
		}

		public void playBtn_hide_btn_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event playBtn hide_btn", null);
				ContextMarshaller.Marshal(Game, () =>
				{
					_playBtn.StateMachine.SendEvent(new ParamEvent<string>("hide_btn"));
				});
			}
			else
			{
				_playBtn.StateMachine.SendEvent(new ParamEvent<string>("hide_btn"));
			}
        }
		public void playBtn_dis()
		{
			Log.Info("Sending event playBtn dis", null);
			ContextMarshaller.MarshalAsync(Game, () =>
		    {
			    _playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			});
		}

		public void playBtn_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event playBtn dis", null);
				ContextMarshaller.Marshal(Game, () =>
				{
					_playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
				});
			}
			else
			{
				_playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
        }
		public void playBtn_up()
		{
			Log.Info("Sending event playBtn up", null);
			ContextMarshaller.MarshalAsync(Game, () =>
		    {
			    _playBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			});
		}

		public void playBtn_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event playBtn up", null);
				ContextMarshaller.Marshal(Game, () =>
				{
					_playBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
				});
			}
			else
			{
				_playBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
        }
		/// <summary>
		/// This sound event goes to the playBtn's own state machine, not to _soundStates, even
		/// though the names look alike.
		/// </summary>
		public void playBtn_sound_play()
		{
			Log.Info("Sending event playBtn sound_play", null);
			ContextMarshaller.MarshalAsync(Game, () =>
		    {
			    _playBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
			});
		}

		public void playBtn_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event playBtn sound_play", null);
				ContextMarshaller.Marshal(Game, () =>
				{
					_playBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
				});
			}
			else
			{
				_playBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
			}
        }
		public void playBtn_sound_stop()
		{
			Log.Info("Sending event playBtn sound_stop", null);
			ContextMarshaller.MarshalAsync(Game, () =>
		    {
			    _playBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
			});
		}

		public void playBtn_sound_stop_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event playBtn sound_stop", null);
				ContextMarshaller.Marshal(Game, () =>
				{
					_playBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
				});
			}
			else
			{
				_playBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
			}
        }
		/// <summary>
		/// The three salePanel events all carry a "hotDealController_" prefix and go to
		/// _salePanel's state machine, not to _boosterHolder.
		/// </summary>
		public void salePanel_hotDealController_hide()
		{
			Log.Info("Sending event salePanel hotDealController_hide", null);
			ContextMarshaller.MarshalAsync(Game, () =>
		    {
			    _salePanel.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_hide"));
			});
		}

		public void salePanel_hotDealController_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event salePanel hotDealController_hide", null);
				ContextMarshaller.Marshal(Game, () =>
				{
					_salePanel.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_hide"));
				});
			}
			else
			{
				_salePanel.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_hide"));
			}
        }
		/// <summary>
		/// "hotDealController_booster_0_sale" and "hotDealController_booster_0" are separate
		/// strings. Each method sends only its own, and neither implies the other.
		/// </summary>
		public void salePanel_hotDealController_booster_0_sale()
		{
			Log.Info("Sending event salePanel hotDealController_booster_0_sale", null);
			ContextMarshaller.MarshalAsync(Game, () =>
		    {
			    _salePanel.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_0_sale"));
			});
		}

		public void salePanel_hotDealController_booster_0_sale_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event salePanel hotDealController_booster_0_sale", null);
				ContextMarshaller.Marshal(Game, () =>
				{
					_salePanel.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_0_sale"));
				});
			}
			else
			{
				_salePanel.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_0_sale"));
			}
        }
		public void salePanel_hotDealController_booster_0()
		{
			Log.Info("Sending event salePanel hotDealController_booster_0", null);
			ContextMarshaller.MarshalAsync(Game, () =>
		    {
			    _salePanel.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_0"));
			});
		}

		public void salePanel_hotDealController_booster_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event salePanel hotDealController_booster_0", null);
				ContextMarshaller.Marshal(Game, () =>
				{
					_salePanel.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_0"));
				});
			}
			else
			{
				_salePanel.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_0"));
			}
        }
		/// <summary>
		/// These methods target _pOTooltipBtn, the button found under _salePanel, and reuse the
		/// "dis" and "up" strings used by the other buttons.
		/// </summary>
		public void POTooltipBtn_dis()
		{
			Log.Info("Sending event POTooltipBtn dis", null);
			ContextMarshaller.MarshalAsync(Game, () =>
		    {
			    _pOTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			});
		}

		public void POTooltipBtn_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event POTooltipBtn dis", null);
				ContextMarshaller.Marshal(Game, () =>
				{
					_pOTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
				});
			}
			else
			{
				_pOTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
        }
		public void POTooltipBtn_up()
		{
			Log.Info("Sending event POTooltipBtn up", null);
			ContextMarshaller.MarshalAsync(Game, () =>
		    {
			    _pOTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			});
		}

		public void POTooltipBtn_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event POTooltipBtn up", null);
				ContextMarshaller.Marshal(Game, () =>
				{
					_pOTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
				});
			}
			else
			{
				_pOTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
        }
		/// <summary>
		/// The three timer methods send their strings to _timerStates. _timerText itself receives
		/// no events here; its text is reached through the TimerText property.
		/// </summary>
		public void timerStates_last_day_timer()
		{
			Log.Info("Sending event timerStates last_day_timer", null);
			ContextMarshaller.MarshalAsync(Game, () =>
		    {
			    _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"));
			});
		}

		public void timerStates_last_day_timer_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event timerStates last_day_timer", null);
				ContextMarshaller.Marshal(Game, () =>
				{
					_timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"));
				});
			}
			else
			{
				_timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"));
			}
        }
		public void timerStates_hide_timer()
		{
			Log.Info("Sending event timerStates hide_timer", null);
			ContextMarshaller.MarshalAsync(Game, () =>
		    {
			    _timerStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer"));
			});
		}

		public void timerStates_hide_timer_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event timerStates hide_timer", null);
				ContextMarshaller.Marshal(Game, () =>
				{
					_timerStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer"));
				});
			}
			else
			{
				_timerStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer"));
			}
        }
		/// <summary>
		/// Sends "default_timer" to _timerStates, alongside last_day_timer and hide_timer on the
		/// same machine.
		/// </summary>
		public void timerStates_default_timer()
		{
			Log.Info("Sending event timerStates default_timer", null);
			ContextMarshaller.MarshalAsync(Game, () =>
		    {
			    _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"));
			});
		}

		public void timerStates_default_timer_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event timerStates default_timer", null);
				ContextMarshaller.Marshal(Game, () =>
				{
					_timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"));
				});
			}
			else
			{
				_timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"));
			}
        }
		/// <summary>
		/// Same "dis" and "up" pair as the other buttons, sent to _grandPrizeTooltipBtn, which is
		/// searched under _modes, not under _salePanel.
		/// </summary>
		public void grandPrizeTooltipBtn_dis()
		{
			Log.Info("Sending event grandPrizeTooltipBtn dis", null);
			ContextMarshaller.MarshalAsync(Game, () =>
		    {
			    _grandPrizeTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			});
		}

		public void grandPrizeTooltipBtn_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event grandPrizeTooltipBtn dis", null);
				ContextMarshaller.Marshal(Game, () =>
				{
					_grandPrizeTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
				});
			}
			else
			{
				_grandPrizeTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
        }
		public void grandPrizeTooltipBtn_up()
		{
			Log.Info("Sending event grandPrizeTooltipBtn up", null);
			ContextMarshaller.MarshalAsync(Game, () =>
		    {
			    _grandPrizeTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			});
		}

		public void grandPrizeTooltipBtn_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event grandPrizeTooltipBtn up", null);
				ContextMarshaller.Marshal(Game, () =>
				{
					_grandPrizeTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
				});
			}
			else
			{
				_grandPrizeTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
        }
		/// <summary>
		/// This is the first of eight Map methods. Each sends its own string ("map_1_0", "map_1_2",
		/// "map_2", "map_2_1", "map_2_0", "map_0_1", "map_1", "map_0") to _map's state machine. The
		/// method name is the node name followed by that exact string.
		/// </summary>
		public void Map_map_1_0()
		{
			Log.Info("Sending event Map map_1_0", null);
			ContextMarshaller.MarshalAsync(Game, () =>
		    {
			    _map.StateMachine.SendEvent(new ParamEvent<string>("map_1_0"));
			});
		}

		public void Map_map_1_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Map map_1_0", null);
				ContextMarshaller.Marshal(Game, () =>
				{
					_map.StateMachine.SendEvent(new ParamEvent<string>("map_1_0"));
				});
			}
			else
			{
				_map.StateMachine.SendEvent(new ParamEvent<string>("map_1_0"));
			}
        }
		public void Map_map_1_2()
		{
			Log.Info("Sending event Map map_1_2", null);
			ContextMarshaller.MarshalAsync(Game, () =>
		    {
			    _map.StateMachine.SendEvent(new ParamEvent<string>("map_1_2"));
			});
		}

		public void Map_map_1_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Map map_1_2", null);
				ContextMarshaller.Marshal(Game, () =>
				{
					_map.StateMachine.SendEvent(new ParamEvent<string>("map_1_2"));
				});
			}
			else
			{
				_map.StateMachine.SendEvent(new ParamEvent<string>("map_1_2"));
			}
        }
		/// <summary>
		/// Single-number strings such as "map_2" are distinct events from two-number ones such as
		/// "map_2_1". Each method sends only its own string.
		/// </summary>
		public void Map_map_2()
		{
			Log.Info("Sending event Map map_2", null);
			ContextMarshaller.MarshalAsync(Game, () =>
		    {
			    _map.StateMachine.SendEvent(new ParamEvent<string>("map_2"));
			});
		}

		public void Map_map_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Map map_2", null);
				ContextMarshaller.Marshal(Game, () =>
				{
					_map.StateMachine.SendEvent(new ParamEvent<string>("map_2"));
				});
			}
			else
			{
				_map.StateMachine.SendEvent(new ParamEvent<string>("map_2"));
			}
        }
		public void Map_map_2_1()
		{
			Log.Info("Sending event Map map_2_1", null);
			ContextMarshaller.MarshalAsync(Game, () =>
		    {
			    _map.StateMachine.SendEvent(new ParamEvent<string>("map_2_1"));
			});
		}

		public void Map_map_2_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Map map_2_1", null);
				ContextMarshaller.Marshal(Game, () =>
				{
					_map.StateMachine.SendEvent(new ParamEvent<string>("map_2_1"));
				});
			}
			else
			{
				_map.StateMachine.SendEvent(new ParamEvent<string>("map_2_1"));
			}
        }
		public void Map_map_2_0()
		{
			Log.Info("Sending event Map map_2_0", null);
			ContextMarshaller.MarshalAsync(Game, () =>
		    {
			    _map.StateMachine.SendEvent(new ParamEvent<string>("map_2_0"));
			});
		}

		public void Map_map_2_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Map map_2_0", null);
				ContextMarshaller.Marshal(Game, () =>
				{
					_map.StateMachine.SendEvent(new ParamEvent<string>("map_2_0"));
				});
			}
			else
			{
				_map.StateMachine.SendEvent(new ParamEvent<string>("map_2_0"));
			}
        }
		/// <summary>
		/// Sends "map_0_1", one of the two-number strings, to the same _map machine as the others.
		/// </summary>
		public void Map_map_0_1()
		{
			Log.Info("Sending event Map map_0_1", null);
			ContextMarshaller.MarshalAsync(Game, () =>
		    {
			    _map.StateMachine.SendEvent(new ParamEvent<string>("map_0_1"));
			});
		}

		public void Map_map_0_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Map map_0_1", null);
				ContextMarshaller.Marshal(Game, () =>
				{
					_map.StateMachine.SendEvent(new ParamEvent<string>("map_0_1"));
				});
			}
			else
			{
				_map.StateMachine.SendEvent(new ParamEvent<string>("map_0_1"));
			}
        }
		public void Map_map_1()
		{
			Log.Info("Sending event Map map_1", null);
			ContextMarshaller.MarshalAsync(Game, () =>
		    {
			    _map.StateMachine.SendEvent(new ParamEvent<string>("map_1"));
			});
		}

		public void Map_map_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Map map_1", null);
				ContextMarshaller.Marshal(Game, () =>
				{
					_map.StateMachine.SendEvent(new ParamEvent<string>("map_1"));
				});
			}
			else
			{
				_map.StateMachine.SendEvent(new ParamEvent<string>("map_1"));
			}
        }
		/// <summary>
		/// The last Map method. Like the rest, it is a plain send with no check of the map's
		/// current state.
		/// </summary>
		public void Map_map_0()
		{
			Log.Info("Sending event Map map_0", null);
			ContextMarshaller.MarshalAsync(Game, () =>
		    {
			    _map.StateMachine.SendEvent(new ParamEvent<string>("map_0"));
			});
		}

		public void Map_map_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Map map_0", null);
				ContextMarshaller.Marshal(Game, () =>
				{
					_map.StateMachine.SendEvent(new ParamEvent<string>("map_0"));
				});
			}
			else
			{
				_map.StateMachine.SendEvent(new ParamEvent<string>("map_0"));
			}
        }

		/// <summary>
		/// Attached to _backBtn.Clicked in InitializeComponent. It logs, then raises backBtnClicked
		/// if anyone subscribed; with no subscribers, only the log entry happens. A subclass
		/// override replaces this forwarding unless it calls base.
		/// </summary>
		protected virtual void OnbackBtnClicked()
		{
			Log.Info("backBtnClicked", null);
			// The null check is what turns a click with no subscribers into a no-op instead of a
			// NullReferenceException.
			if (backBtnClicked != null)
		    {
			    backBtnClicked();
			}
        }
		/// <summary>
		/// Same pattern for _nextBtn: log, then raise nextBtnClicked if it has subscribers.
		/// </summary>
		protected virtual void OnnextBtnClicked()
		{
			Log.Info("nextBtnClicked", null);
			if (nextBtnClicked != null)
		    {
			    nextBtnClicked();
			}
        }
		/// <summary>
		/// Same pattern for _playBtn. The click is forwarded only; no state-machine event is sent
		/// here.
		/// </summary>
		protected virtual void OnplayBtnClicked()
		{
			Log.Info("playBtnClicked", null);
			if (playBtnClicked != null)
		    {
			    playBtnClicked();
			}
        }
		/// <summary>
		/// Forwards infoBtn clicks to infoBtnClicked. infoBtn has no send methods in this class, so
		/// this event is the only way outside code hears from it.
		/// </summary>
		protected virtual void OninfoBtnClicked()
		{
			Log.Info("infoBtnClicked", null);
			if (infoBtnClicked != null)
		    {
			    infoBtnClicked();
			}
        }
		/// <summary>
		/// Forwards closeBtn clicks to closeBtnClicked. Like infoBtn, closeBtn has no state-machine
		/// methods here.
		/// </summary>
		protected virtual void OncloseBtnClicked()
		{
			Log.Info("closeBtnClicked", null);
			if (closeBtnClicked != null)
		    {
			    closeBtnClicked();
			}
        }
		/// <summary>
		/// Forwards clicks from the button found under _salePanel to POTooltipBtnClicked.
		/// </summary>
		protected virtual void OnPOTooltipBtnClicked()
		{
			Log.Info("POTooltipBtnClicked", null);
			if (POTooltipBtnClicked != null)
		    {
			    POTooltipBtnClicked();
			}
        }
		/// <summary>
		/// Forwards buyBtn clicks to buyBtnClicked. Nothing in this class reacts to the purchase
		/// itself.
		/// </summary>
		protected virtual void OnbuyBtnClicked()
		{
			Log.Info("buyBtnClicked", null);
			if (buyBtnClicked != null)
		    {
			    buyBtnClicked();
			}
        }
		/// <summary>
		/// Forwards grandPrizeTooltipBtn clicks to grandPrizeTooltipBtnClicked, the last of the
		/// eight hooks.
		/// </summary>
		protected virtual void OngrandPrizeTooltipBtnClicked()
		{
			Log.Info("grandPrizeTooltipBtnClicked", null);
			if (grandPrizeTooltipBtnClicked != null)
		    {
			    grandPrizeTooltipBtnClicked();
			}
        }

        //GENERATED OTHER METHODS END --------------------------------------------------

        protected override void Dispose(bool disposing)
        {
        //GENERATED DISPOSE START ------------------------------------------------------

            Log.Trace("Dispose");

            // Each button detaches the same handler InitializeComponent attached. The null checks
            // let Dispose run even if a button field was never set, which matches the one-by-one
            // lookup order that stops at the first missing node.
            if(_backBtn!=null) _backBtn.Clicked -= OnbackBtnClicked;
// Each remaining line repeats the null-checked detach for one button, in the same order the
// handlers were attached.
if(_nextBtn!=null) _nextBtn.Clicked -= OnnextBtnClicked;
if(_playBtn!=null) _playBtn.Clicked -= OnplayBtnClicked;
if(_infoBtn!=null) _infoBtn.Clicked -= OninfoBtnClicked;
if(_closeBtn!=null) _closeBtn.Clicked -= OncloseBtnClicked;
if(_pOTooltipBtn!=null) _pOTooltipBtn.Clicked -= OnPOTooltipBtnClicked;
if(_buyBtn!=null) _buyBtn.Clicked -= OnbuyBtnClicked;
if(_grandPrizeTooltipBtn!=null) _grandPrizeTooltipBtn.Clicked -= OngrandPrizeTooltipBtnClicked;

            // Base disposal runs only after all eight handlers are detached, so nothing in the
            // base cleanup can still route a click into these hooks.
            base.Dispose(disposing);

        //GENERATED DISPOSE END --------------------------------------------------------
        }
    

        /// <summary>
        /// A single static logger is shared by every instance and named after this class. Every
        /// trace and info line in the file, including the constructor's, writes through it, and it
        /// is ready before any instance exists.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagicViewBase", null);
    }
}

//---------------------------------------------------------
