/*
 * Wraps a scene subtree for the album screen and exposes its named parts as fields, properties,
 * commands and click events. The constructor adds the given root as a child of this view, then
 * looks up each named descendant in turn. The first name it cannot find throws
 * ViewVerificationException. Each public sender method sends one fixed string event to one
 * looked-up node's state machine. The plain variant goes through ContextMarshaller.MarshalAsync;
 * the _Sync variant goes through ContextMarshaller.Marshal, or calls SendEvent directly when
 * marshal is false. Clicks on the eighteen looked-up buttons pass through protected virtual
 * handlers, which log them and raise matching public Action events, and Dispose detaches those
 * handlers before the base disposal runs.
 */
using System;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
    /// <summary>
    /// Derives from Node, so the view sits in the scene graph with the supplied root as its only
    /// added child. All lookups and click subscriptions finish inside the base constructor, so a
    /// subclass constructor body already sees filled fields.
    /// </summary>
    public class AlbumHlalbumViewBase : Node // AlbumHlalbumViewBase
    {
        /// <summary>
        /// Holds the node passed to the constructor. Every other field is searched for under it,
        /// each from the node that contains it in the tree.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// The first lookup, and the search scope for soundsStates, jokerTooltip, jokerPartAnim,
        /// cardsStates, albumCardsTxt, albumTxt and albumLogoHolder. If "Modes" is missing, the
        /// constructor throws before any other field is set.
        /// </summary>
        protected Node _modes;
        /// <summary>
        /// This class sends it two events, card_sound_down and card_sound_stop, and attaches no
        /// handler to it.
        /// </summary>
        protected Node _soundsStates;
        /// <summary>
        /// Target of the three tooltip events: tooltip_hide, tooltip_show and tooltip_empty.
        /// </summary>
        protected Node _jokerTooltip;
        /// <summary>
        /// Target of the part animation events part_anim_0 through part_anim_11, plus part_off.
        /// </summary>
        protected Node _jokerPartAnim;
        /// <summary>
        /// Search scope for backBtn, cardScreenStates, cardBackBtn, cardNextBtn, blackoutJoker,
        /// scratch_icon and the twelve card buttons. It receives pickCard_N and pickCardBack_N for
        /// N from 0 to 11, plus default.
        /// </summary>
        protected Node _cardsStates;
        /// <summary>
        /// Searched under _cardsStates, not under _modes. Its Clicked event raises backBtnClicked,
        /// and its state machine separately receives hide, up, play_sound and stop_sound.
        /// </summary>
        protected ButtonNode _backBtn;
        /// <summary>
        /// Search scope for the three card holders, getCardsBtn and albumFakeBtn. Its state machine
        /// receives six events from the senders below.
        /// </summary>
        protected Node _cardScreenStates;
        protected Node _cardHolderCurrent;
        protected Node _cardHolderNext;
        /// <summary>
        /// Found under _cardScreenStates. This class sends no state events to it and only forwards
        /// its click as getCardsBtnClicked.
        /// </summary>
        protected ButtonNode _getCardsBtn;
        protected Node _cardHolderPrevious;
        /// <summary>
        /// Found under _cardScreenStates, like getCardsBtn. Only its click is forwarded, as
        /// albumFakeBtnClicked.
        /// </summary>
        protected ButtonNode _albumFakeBtn;
        /// <summary>
        /// Found under _cardsStates. Its state machine receives up, dis, hide, play_sound and
        /// stop_sound, and its click is forwarded as cardBackBtnClicked.
        /// </summary>
        protected ButtonNode _cardBackBtn;
        /// <summary>
        /// Found under _cardsStates and handled the same way as _cardBackBtn, with the same five
        /// state events and its own click event, cardNextBtnClicked.
        /// </summary>
        protected ButtonNode _cardNextBtn;
        /// <summary>
        /// Search scope for jokerBackBtn. Its state machine receives blackout_show, blackout_hide
        /// and blackout_off.
        /// </summary>
        protected Node _blackoutJoker;
        /// <summary>
        /// Searched under _blackoutJoker rather than _cardsStates, so it is found only if it sits
        /// below that node.
        /// </summary>
        protected ButtonNode _jokerBackBtn;
        protected Node _scratch_icon;
        /// <summary>
        /// The twelve card buttons are declared in the order 0, 11, 10 and so on down to 1. Lookup,
        /// subscription and Dispose keep that same order, and each button is searched under
        /// _cardsStates.
        /// </summary>
        protected ButtonNode _cardBtn_0;
        /// <summary>
        /// Holds the child named "cardHolder" found by searching from _cardBtn_0. Each card button
        /// has a child with that same name, so each holder is searched from its own button; a
        /// search from _cardsStates could not tell the twelve apart by name.
        /// </summary>
        protected Node _cardBtn_0cardHolder;
        /// <summary>
        /// Index 11 follows the same two-step pattern: the button under _cardsStates, then its
        /// "cardHolder" child under the button.
        /// </summary>
        protected ButtonNode _cardBtn_11;
        protected Node _cardBtn_11cardHolder;
        protected ButtonNode _cardBtn_10;
        protected Node _cardBtn_10cardHolder;
        protected ButtonNode _cardBtn_9;
        protected Node _cardBtn_9cardHolder;
        protected ButtonNode _cardBtn_8;
        protected Node _cardBtn_8cardHolder;
        protected ButtonNode _cardBtn_7;
        protected Node _cardBtn_7cardHolder;
        protected ButtonNode _cardBtn_6;
        protected Node _cardBtn_6cardHolder;
        protected ButtonNode _cardBtn_5;
        protected Node _cardBtn_5cardHolder;
        protected ButtonNode _cardBtn_4;
        protected Node _cardBtn_4cardHolder;
        protected ButtonNode _cardBtn_3;
        protected Node _cardBtn_3cardHolder;
        protected ButtonNode _cardBtn_2;
        protected Node _cardBtn_2cardHolder;
        protected ButtonNode _cardBtn_1;
        protected Node _cardBtn_1cardHolder;
        /// <summary>
        /// Typed as BitmapTextNode, so the lookup asks BfSearch for that type. The node is searched
        /// under _modes.
        /// </summary>
        protected BitmapTextNode _albumCardsTxt;
        /// <summary>
        /// Search scope for _totalWinTxt, and target of albumTxt_completed and albumTxt_inProgress.
        /// </summary>
        protected Node _albumTxt;
        /// <summary>
        /// Found under _albumTxt, so the "albumTxt" lookup must succeed before this one can run.
        /// </summary>
        protected BitmapTextNode _totalWinTxt;
        /// <summary>
        /// The last lookup. Once it succeeds, InitializeComponent moves on to attaching the click
        /// handlers.
        /// </summary>
        protected Node _albumLogoHolder;
  
        /// <summary>
        /// After the constructor succeeds, each accessor returns a non-null node, because any
        /// failed lookup throws instead of storing null. Only a subclass that writes to the
        /// protected fields can change this. SceneRoot returns the node passed in, not this view.
        /// </summary>
        public Node SceneRoot { get { return _root; } }
        public Node Modes { get { return _modes; } }
        public Node SoundsStates { get { return _soundsStates; } }
        public Node JokerTooltip { get { return _jokerTooltip; } }
        public Node JokerPartAnim { get { return _jokerPartAnim; } }
        public Node CardsStates { get { return _cardsStates; } }
        public ButtonNode BackBtn { get { return _backBtn; } }
        public Node CardScreenStates { get { return _cardScreenStates; } }
        public Node CardHolderCurrent { get { return _cardHolderCurrent; } }
        public Node CardHolderNext { get { return _cardHolderNext; } }
        public ButtonNode GetCardsBtn { get { return _getCardsBtn; } }
        public Node CardHolderPrevious { get { return _cardHolderPrevious; } }
        public ButtonNode AlbumFakeBtn { get { return _albumFakeBtn; } }
        public ButtonNode CardBackBtn { get { return _cardBackBtn; } }
        public ButtonNode CardNextBtn { get { return _cardNextBtn; } }        
        public Node BlackoutJoker { get { return _blackoutJoker; } }
        public ButtonNode JokerBackBtn { get { return _jokerBackBtn; } }
        public Node Scratch_icon { get { return _scratch_icon; } }
        public ButtonNode CardBtn_0 { get { return _cardBtn_0; } }
        /// <summary>
        /// Gives callers the holder under card button 0. The other CardBtn_NcardHolder properties
        /// do the same for their own buttons.
        /// </summary>
        public Node CardBtn_0cardHolder { get { return _cardBtn_0cardHolder; } }
        public ButtonNode CardBtn_11 { get { return _cardBtn_11; } }
        public Node CardBtn_11cardHolder { get { return _cardBtn_11cardHolder; } }
        public ButtonNode CardBtn_10 { get { return _cardBtn_10; } }
        public Node CardBtn_10cardHolder { get { return _cardBtn_10cardHolder; } }
        public ButtonNode CardBtn_9 { get { return _cardBtn_9; } }
        public Node CardBtn_9cardHolder { get { return _cardBtn_9cardHolder; } }
        public ButtonNode CardBtn_8 { get { return _cardBtn_8; } }
        public Node CardBtn_8cardHolder { get { return _cardBtn_8cardHolder; } }
        public ButtonNode CardBtn_7 { get { return _cardBtn_7; } }
        public Node CardBtn_7cardHolder { get { return _cardBtn_7cardHolder; } }
        public ButtonNode CardBtn_6 { get { return _cardBtn_6; } }
        public Node CardBtn_6cardHolder { get { return _cardBtn_6cardHolder; } }
        public ButtonNode CardBtn_5 { get { return _cardBtn_5; } }
        public Node CardBtn_5cardHolder { get { return _cardBtn_5cardHolder; } }
        public ButtonNode CardBtn_4 { get { return _cardBtn_4; } }
        public Node CardBtn_4cardHolder { get { return _cardBtn_4cardHolder; } }
        public ButtonNode CardBtn_3 { get { return _cardBtn_3; } }
        public Node CardBtn_3cardHolder { get { return _cardBtn_3cardHolder; } }
        public ButtonNode CardBtn_2 { get { return _cardBtn_2; } }
        public Node CardBtn_2cardHolder { get { return _cardBtn_2cardHolder; } }
        public ButtonNode CardBtn_1 { get { return _cardBtn_1; } }
        public Node CardBtn_1cardHolder { get { return _cardBtn_1cardHolder; } }
        public BitmapTextNode AlbumCardsTxt { get { return _albumCardsTxt; } }
        public Node AlbumTxt { get { return _albumTxt; } }
        public BitmapTextNode TotalWinTxt { get { return _totalWinTxt; } }
        public Node AlbumLogoHolder { get { return _albumLogoHolder; } }

        /// <summary>
        /// Each event has no arguments and is raised from its own On...Clicked handler, so a
        /// subscriber learns which button was pressed only from which event fired.
        /// </summary>
        public event Action backBtnClicked;
        public event Action getCardsBtnClicked;
        public event Action albumFakeBtnClicked;
        public event Action cardBackBtnClicked;
        public event Action cardNextBtnClicked;
        public event Action jokerBackBtnClicked;
        /// <summary>
        /// The card buttons each get a separate Action rather than one event with an index. Code
        /// that maps clicks to card numbers must subscribe to all twelve.
        /// </summary>
        public event Action cardBtn_0Clicked;
        public event Action cardBtn_11Clicked;
        public event Action cardBtn_10Clicked;
        public event Action cardBtn_9Clicked;
        public event Action cardBtn_8Clicked;
        public event Action cardBtn_7Clicked;
        public event Action cardBtn_6Clicked;
        public event Action cardBtn_5Clicked;
        public event Action cardBtn_4Clicked;
        public event Action cardBtn_3Clicked;
        public event Action cardBtn_2Clicked;
        public event Action cardBtn_1Clicked;

        /// <summary>
        /// A single static logger is shared by every instance and named after the class.
        /// Constructor and lifecycle steps log at Trace level; event sends and clicks log at Info
        /// level.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AlbumHlalbumViewBase");

		/// <summary>
		/// Hands root.Game and root.ContentManager to the base Node before the body runs, so a null
		/// root fails with NullReferenceException before any lookup.
		/// </summary>
		public AlbumHlalbumViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			
			// Copies the root's BoundingRect at construction time, so the wrapper reports the same
			// area as the content it wraps.
			BoundingRect = root.BoundingRect;        
            // The root is attached as a child before the lookups run. If a lookup then throws, the
            // root has already been added to this view.
            AddChild(root);
            // Resolves every named node and attaches the click handlers. Any missing node throws
            // ViewVerificationException out of the constructor.
            InitializeComponent(root);
		}

		/// <summary>
		/// Only traces and calls the base. No lookups or subscriptions happen here, because those
		/// are done in the constructor.
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");

			base.OnInitialize();
		}

		/// <summary>
		/// The click handlers are not detached here; that happens in Dispose.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");

			base.OnDeinitialize();
		}
	
        /// <summary>
        /// Each lookup starts from a node found earlier: Modes from root, then sections from Modes,
        /// then buttons from cardsStates, then each holder from its button. Because of this, the
        /// statements follow the tree and cannot be reordered freely. The first failed lookup
        /// throws and names the field, and every later field stays null. Since subscriptions come
        /// after all the lookups, no handler is attached in that case. Example: if "cardNextBtn" is
        /// missing, _cardBackBtn is already set, but _blackoutJoker, _jokerBackBtn and every card
        /// button stay null.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            #region Children initialization
            _modes = _root.BfSearch<Node>("Modes");
			if (_modes == null)
			    throw new ViewVerificationException("Can not find field _modes");
            _soundsStates = _modes.BfSearch<Node>("soundsStates");
			if (_soundsStates == null)
			    throw new ViewVerificationException("Can not find field _soundsStates");
            _jokerTooltip = _modes.BfSearch<Node>("jokerTooltip");
			if (_jokerTooltip == null)
			    throw new ViewVerificationException("Can not find field _jokerTooltip");
            _jokerPartAnim = _modes.BfSearch<Node>("jokerPartAnim");
			if (_jokerPartAnim == null)
			    throw new ViewVerificationException("Can not find field _jokerPartAnim");
            _cardsStates = _modes.BfSearch<Node>("cardsStates");
			if (_cardsStates == null)
			    throw new ViewVerificationException("Can not find field _cardsStates");
            _backBtn = _cardsStates.BfSearch<ButtonNode>("backBtn");
			if (_backBtn == null)
			    throw new ViewVerificationException("Can not find field _backBtn");
            _cardScreenStates = _cardsStates.BfSearch<Node>("cardScreenStates");
			if (_cardScreenStates == null)
			    throw new ViewVerificationException("Can not find field _cardScreenStates");
            _cardHolderCurrent = _cardScreenStates.BfSearch<Node>("cardHolderCurrent");
			if (_cardHolderCurrent == null)
			    throw new ViewVerificationException("Can not find field _cardHolderCurrent");
            _cardHolderNext = _cardScreenStates.BfSearch<Node>("cardHolderNext");
			if (_cardHolderNext == null)
			    throw new ViewVerificationException("Can not find field _cardHolderNext");
            _getCardsBtn = _cardScreenStates.BfSearch<ButtonNode>("getCardsBtn");
			if (_getCardsBtn == null)
			    throw new ViewVerificationException("Can not find field _getCardsBtn");
            _cardHolderPrevious = _cardScreenStates.BfSearch<Node>("cardHolderPrevious");
			if (_cardHolderPrevious == null)
			    throw new ViewVerificationException("Can not find field _cardHolderPrevious");
            _albumFakeBtn = _cardScreenStates.BfSearch<ButtonNode>("albumFakeBtn");
			if (_albumFakeBtn == null)
			    throw new ViewVerificationException("Can not find field _albumFakeBtn");
            _cardBackBtn = _cardsStates.BfSearch<ButtonNode>("cardBackBtn");
			if (_cardBackBtn == null)
			    throw new ViewVerificationException("Can not find field _cardBackBtn");
            _cardNextBtn = _cardsStates.BfSearch<ButtonNode>("cardNextBtn");
			if (_cardNextBtn == null)
			    throw new ViewVerificationException("Can not find field _cardNextBtn");
            _blackoutJoker = _cardsStates.BfSearch<Node>("blackoutJoker");
			if (_blackoutJoker == null)
			    throw new ViewVerificationException("Can not find field _blackoutJoker");
            _jokerBackBtn = _blackoutJoker.BfSearch<ButtonNode>("jokerBackBtn");
			if (_jokerBackBtn == null)
			    throw new ViewVerificationException("Can not find field _jokerBackBtn");
            _scratch_icon = _cardsStates.BfSearch<Node>("scratch_icon");
			if (_scratch_icon == null)
			    throw new ViewVerificationException("Can not find field _scratch_icon");
            _cardBtn_0 = _cardsStates.BfSearch<ButtonNode>("cardBtn_0");
			if (_cardBtn_0 == null)
			    throw new ViewVerificationException("Can not find field _cardBtn_0");
            _cardBtn_0cardHolder = _cardBtn_0.BfSearch<Node>("cardHolder");
			if (_cardBtn_0cardHolder == null)
			    throw new ViewVerificationException("Can not find field _cardBtn_0cardHolder");
            _cardBtn_11 = _cardsStates.BfSearch<ButtonNode>("cardBtn_11");
			if (_cardBtn_11 == null)
			    throw new ViewVerificationException("Can not find field _cardBtn_11");
            _cardBtn_11cardHolder = _cardBtn_11.BfSearch<Node>("cardHolder");
			if (_cardBtn_11cardHolder == null)
			    throw new ViewVerificationException("Can not find field _cardBtn_11cardHolder");
            _cardBtn_10 = _cardsStates.BfSearch<ButtonNode>("cardBtn_10");
			if (_cardBtn_10 == null)
			    throw new ViewVerificationException("Can not find field _cardBtn_10");
            _cardBtn_10cardHolder = _cardBtn_10.BfSearch<Node>("cardHolder");
			if (_cardBtn_10cardHolder == null)
			    throw new ViewVerificationException("Can not find field _cardBtn_10cardHolder");
            _cardBtn_9 = _cardsStates.BfSearch<ButtonNode>("cardBtn_9");
			if (_cardBtn_9 == null)
			    throw new ViewVerificationException("Can not find field _cardBtn_9");
            _cardBtn_9cardHolder = _cardBtn_9.BfSearch<Node>("cardHolder");
			if (_cardBtn_9cardHolder == null)
			    throw new ViewVerificationException("Can not find field _cardBtn_9cardHolder");
            _cardBtn_8 = _cardsStates.BfSearch<ButtonNode>("cardBtn_8");
			if (_cardBtn_8 == null)
			    throw new ViewVerificationException("Can not find field _cardBtn_8");
            _cardBtn_8cardHolder = _cardBtn_8.BfSearch<Node>("cardHolder");
			if (_cardBtn_8cardHolder == null)
			    throw new ViewVerificationException("Can not find field _cardBtn_8cardHolder");
            _cardBtn_7 = _cardsStates.BfSearch<ButtonNode>("cardBtn_7");
			if (_cardBtn_7 == null)
			    throw new ViewVerificationException("Can not find field _cardBtn_7");
            _cardBtn_7cardHolder = _cardBtn_7.BfSearch<Node>("cardHolder");
			if (_cardBtn_7cardHolder == null)
			    throw new ViewVerificationException("Can not find field _cardBtn_7cardHolder");
            _cardBtn_6 = _cardsStates.BfSearch<ButtonNode>("cardBtn_6");
			if (_cardBtn_6 == null)
			    throw new ViewVerificationException("Can not find field _cardBtn_6");
            _cardBtn_6cardHolder = _cardBtn_6.BfSearch<Node>("cardHolder");
			if (_cardBtn_6cardHolder == null)
			    throw new ViewVerificationException("Can not find field _cardBtn_6cardHolder");
            _cardBtn_5 = _cardsStates.BfSearch<ButtonNode>("cardBtn_5");
			if (_cardBtn_5 == null)
			    throw new ViewVerificationException("Can not find field _cardBtn_5");
            _cardBtn_5cardHolder = _cardBtn_5.BfSearch<Node>("cardHolder");
			if (_cardBtn_5cardHolder == null)
			    throw new ViewVerificationException("Can not find field _cardBtn_5cardHolder");
            _cardBtn_4 = _cardsStates.BfSearch<ButtonNode>("cardBtn_4");
			if (_cardBtn_4 == null)
			    throw new ViewVerificationException("Can not find field _cardBtn_4");
            _cardBtn_4cardHolder = _cardBtn_4.BfSearch<Node>("cardHolder");
			if (_cardBtn_4cardHolder == null)
			    throw new ViewVerificationException("Can not find field _cardBtn_4cardHolder");
            _cardBtn_3 = _cardsStates.BfSearch<ButtonNode>("cardBtn_3");
			if (_cardBtn_3 == null)
			    throw new ViewVerificationException("Can not find field _cardBtn_3");
            _cardBtn_3cardHolder = _cardBtn_3.BfSearch<Node>("cardHolder");
			if (_cardBtn_3cardHolder == null)
			    throw new ViewVerificationException("Can not find field _cardBtn_3cardHolder");
            _cardBtn_2 = _cardsStates.BfSearch<ButtonNode>("cardBtn_2");
			if (_cardBtn_2 == null)
			    throw new ViewVerificationException("Can not find field _cardBtn_2");
            _cardBtn_2cardHolder = _cardBtn_2.BfSearch<Node>("cardHolder");
			if (_cardBtn_2cardHolder == null)
			    throw new ViewVerificationException("Can not find field _cardBtn_2cardHolder");
            _cardBtn_1 = _cardsStates.BfSearch<ButtonNode>("cardBtn_1");
			if (_cardBtn_1 == null)
			    throw new ViewVerificationException("Can not find field _cardBtn_1");
            _cardBtn_1cardHolder = _cardBtn_1.BfSearch<Node>("cardHolder");
			if (_cardBtn_1cardHolder == null)
			    throw new ViewVerificationException("Can not find field _cardBtn_1cardHolder");
            _albumCardsTxt = _modes.BfSearch<BitmapTextNode>("albumCardsTxt");
			if (_albumCardsTxt == null)
			    throw new ViewVerificationException("Can not find field _albumCardsTxt");
            _albumTxt = _modes.BfSearch<Node>("albumTxt");
			if (_albumTxt == null)
			    throw new ViewVerificationException("Can not find field _albumTxt");
            _totalWinTxt = _albumTxt.BfSearch<BitmapTextNode>("totalWinTxt");
			if (_totalWinTxt == null)
			    throw new ViewVerificationException("Can not find field _totalWinTxt");
            _albumLogoHolder = _modes.BfSearch<Node>("albumLogoHolder");
			if (_albumLogoHolder == null)
			    throw new ViewVerificationException("Can not find field _albumLogoHolder");
            #endregion // Children initialization         

            // Support events through code for nodes of a static view
  
            _backBtn.Clicked += OnbackBtnClicked;
            _getCardsBtn.Clicked += OngetCardsBtnClicked;
            _albumFakeBtn.Clicked += OnalbumFakeBtnClicked;
            _cardBackBtn.Clicked += OncardBackBtnClicked;
            _cardNextBtn.Clicked += OncardNextBtnClicked;
            _jokerBackBtn.Clicked += OnjokerBackBtnClicked;
            _cardBtn_0.Clicked += OncardBtn_0Clicked;
            _cardBtn_11.Clicked += OncardBtn_11Clicked;
            _cardBtn_10.Clicked += OncardBtn_10Clicked;
            _cardBtn_9.Clicked += OncardBtn_9Clicked;
            _cardBtn_8.Clicked += OncardBtn_8Clicked;
            _cardBtn_7.Clicked += OncardBtn_7Clicked;
            _cardBtn_6.Clicked += OncardBtn_6Clicked;
            _cardBtn_5.Clicked += OncardBtn_5Clicked;
            _cardBtn_4.Clicked += OncardBtn_4Clicked;
            _cardBtn_3.Clicked += OncardBtn_3Clicked;
            _cardBtn_2.Clicked += OncardBtn_2Clicked;
            _cardBtn_1.Clicked += OncardBtn_1Clicked;
        }
        
		/// <summary>
		/// Send event 'hide' to Modes node
		/// </summary>
		public void Modes_hide()
        {
            // Logs on the calling thread before anything is queued, so the Info line appears even
            // if the send later fails inside the marshaller.
            Log.Info("Sending event Modes hide");
            // The lambda captures this, so _modes is read when the marshaller runs it, not at call
            // time. The ParamEvent<string> carrying "hide" is also built inside the lambda, once
            // per run.
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

		/// <summary>
		/// Send event 'hide' to Modes node. This method is Thread-safe and synchronous.
		/// </summary>
        public void Modes_hide_Sync(bool marshal = true)
        {
            // marshal defaults to true. Passing false skips both ContextMarshaller and the Info
            // log, so that path leaves nothing in the log.
            if (marshal)
            {
                Log.Info("Sending event Modes hide");
                // Uses Marshal where Modes_hide uses MarshalAsync; with marshal true, that is the
                // only difference between the two methods.
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                // Runs SendEvent on whichever thread made the call. The summary's thread-safety
                // note covers the marshalled branch, so a caller passing false takes on that
                // concern itself.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

		/// <summary>
		/// Send event 'show' to Modes node
		/// </summary>
		public void Modes_show()
        {
            // Same shape as Modes_hide, with the "show" string and the same _modes target.
            Log.Info("Sending event Modes show");
            // Nothing here tracks whether Modes is currently shown, so every call hands over a
            // fresh send, even a repeated show.
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

		/// <summary>
		/// Send event 'show' to Modes node. This method is Thread-safe and synchronous.
		/// </summary>
        public void Modes_show_Sync(bool marshal = true)
        {
            // The default of true keeps callers that omit the argument on the marshalled, logged
            // path.
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                // The direct branch sends the same "show" string with no log line.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

		/// <summary>
		/// Send event 'card_sound_down' to soundsStates node
		/// </summary>
		public void soundsStates_card_sound_down()
        {
            // _soundsStates was searched under _modes, so this sender relies on that nested lookup
            // having succeeded in the constructor.
            Log.Info("Sending event soundsStates card_sound_down");
            // Sound control here is only a string event sent to the soundsStates state machine;
            // this class calls no audio API directly.
            ContextMarshaller.MarshalAsync(Game, () => _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("card_sound_down")));
        }

		/// <summary>
		/// Send event 'card_sound_down' to soundsStates node. This method is Thread-safe and synchronous.
		/// </summary>
        public void soundsStates_card_sound_down_Sync(bool marshal = true)
        {
            // Only the true branch logs, so a call with false sends card_sound_down without any
            // log line.
            if (marshal)
            {
                Log.Info("Sending event soundsStates card_sound_down");
                ContextMarshaller.Marshal(Game, () => _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("card_sound_down")));
            }
            else
            {
                // Because this direct send is not logged, a log with no card_sound_down entry does
                // not prove the event was never sent.
                _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("card_sound_down"));
            }
        }

		/// <summary>
		/// Send event 'card_sound_stop' to soundsStates node
		/// </summary>
		public void soundsStates_card_sound_stop()
        {
            // card_sound_stop is a separate event. Nothing here checks that card_sound_down came
            // first or links the two.
            Log.Info("Sending event soundsStates card_sound_stop");
            // The ParamEvent<string> is created inside the lambda, so it exists only once the
            // marshaller runs the lambda.
            ContextMarshaller.MarshalAsync(Game, () => _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("card_sound_stop")));
        }

		/// <summary>
		/// Send event 'card_sound_stop' to soundsStates node. This method is Thread-safe and synchronous.
		/// </summary>
        public void soundsStates_card_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundsStates card_sound_stop");
                ContextMarshaller.Marshal(Game, () => _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("card_sound_stop")));
            }
            else
            {
                // In the direct branch, any exception from SendEvent propagates straight to the
                // caller. How the marshalled branches report one depends on ContextMarshaller.
                _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("card_sound_stop"));
            }
        }

		/// <summary>
		/// Send event 'tooltip_hide' to jokerTooltip node
		/// </summary>
		public void jokerTooltip_tooltip_hide()
        {
            // jokerTooltip gets three events from this class: tooltip_hide, tooltip_show and
            // tooltip_empty. Each has an async sender and a _Sync sender.
            Log.Info("Sending event jokerTooltip tooltip_hide");
            // The literal "tooltip_hide" is passed through unchanged; nothing here checks that the
            // target state machine recognises it.
            ContextMarshaller.MarshalAsync(Game, () => _jokerTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide")));
        }

		/// <summary>
		/// Send event 'tooltip_hide' to jokerTooltip node. This method is Thread-safe and synchronous.
		/// </summary>
        public void jokerTooltip_tooltip_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event jokerTooltip tooltip_hide");
                ContextMarshaller.Marshal(Game, () => _jokerTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide")));
            }
            else
            {
                // Direct path: the same event type and string, with no marshalling.
                _jokerTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide"));
            }
        }

		/// <summary>
		/// Send event 'tooltip_show' to jokerTooltip node
		/// </summary>
		public void jokerTooltip_tooltip_show()
        {
            Log.Info("Sending event jokerTooltip tooltip_show");
            // tooltip_show and tooltip_hide are separate literals. Calling both async senders one
            // after the other hands the marshaller two independent lambdas.
            ContextMarshaller.MarshalAsync(Game, () => _jokerTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show")));
        }

		/// <summary>
		/// Send event 'tooltip_show' to jokerTooltip node. This method is Thread-safe and synchronous.
		/// </summary>
        public void jokerTooltip_tooltip_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event jokerTooltip tooltip_show");
                // Goes through Marshal, which the summary describes as synchronous, in contrast to
                // jokerTooltip_tooltip_show.
                ContextMarshaller.Marshal(Game, () => _jokerTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show")));
            }
            else
            {
                _jokerTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show"));
            }
        }

		/// <summary>
		/// Send event 'tooltip_empty' to jokerTooltip node
		/// </summary>
		public void jokerTooltip_tooltip_empty()
        {
            Log.Info("Sending event jokerTooltip tooltip_empty");
            // tooltip_empty is a third tooltip event alongside show and hide, and this class gives
            // it no special handling.
            ContextMarshaller.MarshalAsync(Game, () => _jokerTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
        }

		/// <summary>
		/// Send event 'tooltip_empty' to jokerTooltip node. This method is Thread-safe and synchronous.
		/// </summary>
        public void jokerTooltip_tooltip_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event jokerTooltip tooltip_empty");
                ContextMarshaller.Marshal(Game, () => _jokerTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
            }
            else
            {
                // Sends "tooltip_empty" directly on the caller's thread, with no log line.
                _jokerTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"));
            }
        }

		/// <summary>
		/// Send event 'part_anim_11' to jokerPartAnim node
		/// </summary>
		public void jokerPartAnim_part_anim_11()
        {
            Log.Info("Sending event jokerPartAnim part_anim_11");
            // The part animation senders cover indices 0 to 11 plus part_off. There is one method
            // per index and no method that takes a number, so a caller holding an index must
            // branch: index 11 maps to this method, index 0 to jokerPartAnim_part_anim_0.
            ContextMarshaller.MarshalAsync(Game, () => _jokerPartAnim.StateMachine.SendEvent(new ParamEvent<string>("part_anim_11")));
        }

		/// <summary>
		/// Send event 'part_anim_11' to jokerPartAnim node. This method is Thread-safe and synchronous.
		/// </summary>
        public void jokerPartAnim_part_anim_11_Sync(bool marshal = true)
        {
            // Follows the same marshal-flag rule as every other _Sync sender in the class.
            if (marshal)
            {
                Log.Info("Sending event jokerPartAnim part_anim_11");
                ContextMarshaller.Marshal(Game, () => _jokerPartAnim.StateMachine.SendEvent(new ParamEvent<string>("part_anim_11")));
            }
            else
            {
                _jokerPartAnim.StateMachine.SendEvent(new ParamEvent<string>("part_anim_11"));
            }
        }

		/// <summary>
		/// Send event 'part_anim_10' to jokerPartAnim node
		/// </summary>
		public void jokerPartAnim_part_anim_10()
        {
            Log.Info("Sending event jokerPartAnim part_anim_10");
            // part_anim_10 sits directly below part_anim_11. The part animation methods are not in
            // index order, so find them by name.
            ContextMarshaller.MarshalAsync(Game, () => _jokerPartAnim.StateMachine.SendEvent(new ParamEvent<string>("part_anim_10")));
        }

		/// <summary>
		/// Send event 'part_anim_10' to jokerPartAnim node. This method is Thread-safe and synchronous.
		/// </summary>
        public void jokerPartAnim_part_anim_10_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event jokerPartAnim part_anim_10");
                ContextMarshaller.Marshal(Game, () => _jokerPartAnim.StateMachine.SendEvent(new ParamEvent<string>("part_anim_10")));
            }
            else
            {
                // Sends "part_anim_10" directly, with no log line.
                _jokerPartAnim.StateMachine.SendEvent(new ParamEvent<string>("part_anim_10"));
            }
        }

		/// <summary>
		/// Send event 'part_anim_3' to jokerPartAnim node
		/// </summary>
		public void jokerPartAnim_part_anim_3()
        {
            Log.Info("Sending event jokerPartAnim part_anim_3");
            // Index 3 starts a block in which indices 3, 2, 1 and 0 follow in descending order.
            ContextMarshaller.MarshalAsync(Game, () => _jokerPartAnim.StateMachine.SendEvent(new ParamEvent<string>("part_anim_3")));
        }

		/// <summary>
		/// Send event 'part_anim_3' to jokerPartAnim node. This method is Thread-safe and synchronous.
		/// </summary>
        public void jokerPartAnim_part_anim_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event jokerPartAnim part_anim_3");
                ContextMarshaller.Marshal(Game, () => _jokerPartAnim.StateMachine.SendEvent(new ParamEvent<string>("part_anim_3")));
            }
            else
            {
                // The direct branch calls SendEvent synchronously on the current thread, so the
                // state machine handles the event before this method returns.
                _jokerPartAnim.StateMachine.SendEvent(new ParamEvent<string>("part_anim_3"));
            }
        }

		/// <summary>
		/// Send event 'part_anim_2' to jokerPartAnim node
		/// </summary>
		public void jokerPartAnim_part_anim_2()
        {
            Log.Info("Sending event jokerPartAnim part_anim_2");
            // Index 2. Like every sender here it returns void, so the caller gets no signal that
            // the state machine accepted the event.
            ContextMarshaller.MarshalAsync(Game, () => _jokerPartAnim.StateMachine.SendEvent(new ParamEvent<string>("part_anim_2")));
        }

		/// <summary>
		/// Send event 'part_anim_2' to jokerPartAnim node. This method is Thread-safe and synchronous.
		/// </summary>
        public void jokerPartAnim_part_anim_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event jokerPartAnim part_anim_2");
                ContextMarshaller.Marshal(Game, () => _jokerPartAnim.StateMachine.SendEvent(new ParamEvent<string>("part_anim_2")));
            }
            else
            {
                _jokerPartAnim.StateMachine.SendEvent(new ParamEvent<string>("part_anim_2"));
            }
        }

		/// <summary>
		/// Send event 'part_anim_1' to jokerPartAnim node
		/// </summary>
		public void jokerPartAnim_part_anim_1()
        {
            Log.Info("Sending event jokerPartAnim part_anim_1");
            // Index 1. The Info text follows the "Sending event <node> <event>" format used
            // throughout, which makes log searches by node or event name straightforward.
            ContextMarshaller.MarshalAsync(Game, () => _jokerPartAnim.StateMachine.SendEvent(new ParamEvent<string>("part_anim_1")));
        }

		/// <summary>
		/// Send event 'part_anim_1' to jokerPartAnim node. This method is Thread-safe and synchronous.
		/// </summary>
        public void jokerPartAnim_part_anim_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event jokerPartAnim part_anim_1");
                ContextMarshaller.Marshal(Game, () => _jokerPartAnim.StateMachine.SendEvent(new ParamEvent<string>("part_anim_1")));
            }
            else
            {
                _jokerPartAnim.StateMachine.SendEvent(new ParamEvent<string>("part_anim_1"));
            }
        }

		/// <summary>
		/// Send event 'part_anim_0' to jokerPartAnim node
		/// </summary>
		public void jokerPartAnim_part_anim_0()
        {
            Log.Info("Sending event jokerPartAnim part_anim_0");
            // Index 0, the lowest of the twelve part animation events.
            ContextMarshaller.MarshalAsync(Game, () => _jokerPartAnim.StateMachine.SendEvent(new ParamEvent<string>("part_anim_0")));
        }

		/// <summary>
		/// Send event 'part_anim_0' to jokerPartAnim node. This method is Thread-safe and synchronous.
		/// </summary>
        public void jokerPartAnim_part_anim_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event jokerPartAnim part_anim_0");
                ContextMarshaller.Marshal(Game, () => _jokerPartAnim.StateMachine.SendEvent(new ParamEvent<string>("part_anim_0")));
            }
            else
            {
                _jokerPartAnim.StateMachine.SendEvent(new ParamEvent<string>("part_anim_0"));
            }
        }

		/// <summary>
		/// Send event 'part_anim_7' to jokerPartAnim node
		/// </summary>
		public void jokerPartAnim_part_anim_7()
        {
            Log.Info("Sending event jokerPartAnim part_anim_7");
            // Indices 7 down to 4 come next, in descending order.
            ContextMarshaller.MarshalAsync(Game, () => _jokerPartAnim.StateMachine.SendEvent(new ParamEvent<string>("part_anim_7")));
        }

		/// <summary>
		/// Send event 'part_anim_7' to jokerPartAnim node. This method is Thread-safe and synchronous.
		/// </summary>
        public void jokerPartAnim_part_anim_7_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event jokerPartAnim part_anim_7");
                ContextMarshaller.Marshal(Game, () => _jokerPartAnim.StateMachine.SendEvent(new ParamEvent<string>("part_anim_7")));
            }
            else
            {
                _jokerPartAnim.StateMachine.SendEvent(new ParamEvent<string>("part_anim_7"));
            }
        }

		/// <summary>
		/// Send event 'part_anim_6' to jokerPartAnim node
		/// </summary>
		public void jokerPartAnim_part_anim_6()
        {
            Log.Info("Sending event jokerPartAnim part_anim_6");
            // Index 6. Its _Sync partner below sends the identical string.
            ContextMarshaller.MarshalAsync(Game, () => _jokerPartAnim.StateMachine.SendEvent(new ParamEvent<string>("part_anim_6")));
        }

		/// <summary>
		/// Send event 'part_anim_6' to jokerPartAnim node. This method is Thread-safe and synchronous.
		/// </summary>
        public void jokerPartAnim_part_anim_6_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event jokerPartAnim part_anim_6");
                ContextMarshaller.Marshal(Game, () => _jokerPartAnim.StateMachine.SendEvent(new ParamEvent<string>("part_anim_6")));
            }
            else
            {
                _jokerPartAnim.StateMachine.SendEvent(new ParamEvent<string>("part_anim_6"));
            }
        }

		/// <summary>
		/// Send event 'part_anim_5' to jokerPartAnim node
		/// </summary>
		public void jokerPartAnim_part_anim_5()
        {
            Log.Info("Sending event jokerPartAnim part_anim_5");
            // Index 5 of the 7-to-4 group.
            ContextMarshaller.MarshalAsync(Game, () => _jokerPartAnim.StateMachine.SendEvent(new ParamEvent<string>("part_anim_5")));
        }

		/// <summary>
		/// Send event 'part_anim_5' to jokerPartAnim node. This method is Thread-safe and synchronous.
		/// </summary>
        public void jokerPartAnim_part_anim_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event jokerPartAnim part_anim_5");
                ContextMarshaller.Marshal(Game, () => _jokerPartAnim.StateMachine.SendEvent(new ParamEvent<string>("part_anim_5")));
            }
            else
            {
                _jokerPartAnim.StateMachine.SendEvent(new ParamEvent<string>("part_anim_5"));
            }
        }

		/// <summary>
		/// Send event 'part_anim_4' to jokerPartAnim node
		/// </summary>
		public void jokerPartAnim_part_anim_4()
        {
            Log.Info("Sending event jokerPartAnim part_anim_4");
            // Index 4, the last of the 7-to-4 group.
            ContextMarshaller.MarshalAsync(Game, () => _jokerPartAnim.StateMachine.SendEvent(new ParamEvent<string>("part_anim_4")));
        }

		/// <summary>
		/// Send event 'part_anim_4' to jokerPartAnim node. This method is Thread-safe and synchronous.
		/// </summary>
        public void jokerPartAnim_part_anim_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event jokerPartAnim part_anim_4");
                ContextMarshaller.Marshal(Game, () => _jokerPartAnim.StateMachine.SendEvent(new ParamEvent<string>("part_anim_4")));
            }
            else
            {
                _jokerPartAnim.StateMachine.SendEvent(new ParamEvent<string>("part_anim_4"));
            }
        }

		/// <summary>
		/// Send event 'part_anim_9' to jokerPartAnim node
		/// </summary>
		public void jokerPartAnim_part_anim_9()
        {
            Log.Info("Sending event jokerPartAnim part_anim_9");
            // Indices 9 and then 8 close the indexed part animation senders.
            ContextMarshaller.MarshalAsync(Game, () => _jokerPartAnim.StateMachine.SendEvent(new ParamEvent<string>("part_anim_9")));
        }

		/// <summary>
		/// Send event 'part_anim_9' to jokerPartAnim node. This method is Thread-safe and synchronous.
		/// </summary>
        public void jokerPartAnim_part_anim_9_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event jokerPartAnim part_anim_9");
                ContextMarshaller.Marshal(Game, () => _jokerPartAnim.StateMachine.SendEvent(new ParamEvent<string>("part_anim_9")));
            }
            else
            {
                _jokerPartAnim.StateMachine.SendEvent(new ParamEvent<string>("part_anim_9"));
            }
        }

		/// <summary>
		/// Send event 'part_anim_8' to jokerPartAnim node
		/// </summary>
		public void jokerPartAnim_part_anim_8()
        {
            Log.Info("Sending event jokerPartAnim part_anim_8");
            // Index 8, the last indexed sender before part_off.
            ContextMarshaller.MarshalAsync(Game, () => _jokerPartAnim.StateMachine.SendEvent(new ParamEvent<string>("part_anim_8")));
        }

		/// <summary>
		/// Send event 'part_anim_8' to jokerPartAnim node. This method is Thread-safe and synchronous.
		/// </summary>
        public void jokerPartAnim_part_anim_8_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event jokerPartAnim part_anim_8");
                ContextMarshaller.Marshal(Game, () => _jokerPartAnim.StateMachine.SendEvent(new ParamEvent<string>("part_anim_8")));
            }
            else
            {
                _jokerPartAnim.StateMachine.SendEvent(new ParamEvent<string>("part_anim_8"));
            }
        }

		/// <summary>
		/// Send event 'part_off' to jokerPartAnim node
		/// </summary>
		public void jokerPartAnim_part_off()
        {
            Log.Info("Sending event jokerPartAnim part_off");
            // part_off carries no index; it is the one jokerPartAnim event outside the 0 to 11
            // set.
            ContextMarshaller.MarshalAsync(Game, () => _jokerPartAnim.StateMachine.SendEvent(new ParamEvent<string>("part_off")));
        }

		/// <summary>
		/// Send event 'part_off' to jokerPartAnim node. This method is Thread-safe and synchronous.
		/// </summary>
        public void jokerPartAnim_part_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event jokerPartAnim part_off");
                ContextMarshaller.Marshal(Game, () => _jokerPartAnim.StateMachine.SendEvent(new ParamEvent<string>("part_off")));
            }
            else
            {
                // Sends part_off directly, with no log line.
                _jokerPartAnim.StateMachine.SendEvent(new ParamEvent<string>("part_off"));
            }
        }

		/// <summary>
		/// Send event 'pickCard_6' to cardsStates node
		/// </summary>
		public void cardsStates_pickCard_6()
        {
            Log.Info("Sending event cardsStates pickCard_6");
            // pickCard_N senders exist for N from 0 to 11, and pickCardBack_N senders for the same
            // range. This class does not link them to the cardBtn_N clicks, so a subscriber to
            // cardBtn_6Clicked that wants pickCard_6 sent must call this method itself.
            ContextMarshaller.MarshalAsync(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCard_6")));
        }

		/// <summary>
		/// Send event 'pickCard_6' to cardsStates node. This method is Thread-safe and synchronous.
		/// </summary>
        public void cardsStates_pickCard_6_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardsStates pickCard_6");
                ContextMarshaller.Marshal(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCard_6")));
            }
            else
            {
                // In the direct send, an exception from SendEvent reaches the caller unchanged.
                _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCard_6"));
            }
        }

		/// <summary>
		/// Send event 'pickCard_7' to cardsStates node
		/// </summary>
		public void cardsStates_pickCard_7()
        {
            Log.Info("Sending event cardsStates pickCard_7");
            // The pickCard indices come in pairs: 6 and 7, 4 and 5, 2 and 3, 0 and 1, 8 and 9.
            // Indices 10 and 11 appear later, after the pickCardBack block.
            ContextMarshaller.MarshalAsync(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCard_7")));
        }

		/// <summary>
		/// Send event 'pickCard_7' to cardsStates node. This method is Thread-safe and synchronous.
		/// </summary>
        public void cardsStates_pickCard_7_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardsStates pickCard_7");
                ContextMarshaller.Marshal(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCard_7")));
            }
            else
            {
                _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCard_7"));
            }
        }

		/// <summary>
		/// Send event 'pickCard_4' to cardsStates node
		/// </summary>
		public void cardsStates_pickCard_4()
        {
            Log.Info("Sending event cardsStates pickCard_4");
            // Index 4 opens the second pair.
            ContextMarshaller.MarshalAsync(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCard_4")));
        }

		/// <summary>
		/// Send event 'pickCard_4' to cardsStates node. This method is Thread-safe and synchronous.
		/// </summary>
        public void cardsStates_pickCard_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardsStates pickCard_4");
                ContextMarshaller.Marshal(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCard_4")));
            }
            else
            {
                _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCard_4"));
            }
        }

		/// <summary>
		/// Send event 'pickCard_5' to cardsStates node
		/// </summary>
		public void cardsStates_pickCard_5()
        {
            Log.Info("Sending event cardsStates pickCard_5");
            // Index 5. Its target is _cardsStates, the same node as every other pickCard sender.
            ContextMarshaller.MarshalAsync(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCard_5")));
        }

		/// <summary>
		/// Send event 'pickCard_5' to cardsStates node. This method is Thread-safe and synchronous.
		/// </summary>
        public void cardsStates_pickCard_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardsStates pickCard_5");
                ContextMarshaller.Marshal(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCard_5")));
            }
            else
            {
                _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCard_5"));
            }
        }

		/// <summary>
		/// Send event 'pickCard_2' to cardsStates node
		/// </summary>
		public void cardsStates_pickCard_2()
        {
            Log.Info("Sending event cardsStates pickCard_2");
            // Index 2 opens the third pair.
            ContextMarshaller.MarshalAsync(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCard_2")));
        }

		/// <summary>
		/// Send event 'pickCard_2' to cardsStates node. This method is Thread-safe and synchronous.
		/// </summary>
        public void cardsStates_pickCard_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardsStates pickCard_2");
                ContextMarshaller.Marshal(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCard_2")));
            }
            else
            {
                _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCard_2"));
            }
        }

		/// <summary>
		/// Send event 'pickCard_3' to cardsStates node
		/// </summary>
		public void cardsStates_pickCard_3()
        {
            Log.Info("Sending event cardsStates pickCard_3");
            // Index 3. The string sent is exactly "pickCard_3"; no index arithmetic happens here.
            ContextMarshaller.MarshalAsync(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCard_3")));
        }

		/// <summary>
		/// Send event 'pickCard_3' to cardsStates node. This method is Thread-safe and synchronous.
		/// </summary>
        public void cardsStates_pickCard_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardsStates pickCard_3");
                ContextMarshaller.Marshal(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCard_3")));
            }
            else
            {
                _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCard_3"));
            }
        }

		/// <summary>
		/// Send event 'pickCard_0' to cardsStates node
		/// </summary>
		public void cardsStates_pickCard_0()
        {
            Log.Info("Sending event cardsStates pickCard_0");
            // Index 0, the lowest pickCard index. A caller that computes the event name from a
            // number must still choose the method by hand, because no public sender takes a
            // string.
            ContextMarshaller.MarshalAsync(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCard_0")));
        }

		/// <summary>
		/// Send event 'pickCard_0' to cardsStates node. This method is Thread-safe and synchronous.
		/// </summary>
        public void cardsStates_pickCard_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardsStates pickCard_0");
                ContextMarshaller.Marshal(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCard_0")));
            }
            else
            {
                _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCard_0"));
            }
        }

		/// <summary>
		/// Send event 'pickCard_1' to cardsStates node
		/// </summary>
		public void cardsStates_pickCard_1()
        {
            Log.Info("Sending event cardsStates pickCard_1");
            // Index 1, the partner of index 0.
            ContextMarshaller.MarshalAsync(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCard_1")));
        }

		/// <summary>
		/// Send event 'pickCard_1' to cardsStates node. This method is Thread-safe and synchronous.
		/// </summary>
        public void cardsStates_pickCard_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardsStates pickCard_1");
                ContextMarshaller.Marshal(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCard_1")));
            }
            else
            {
                _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCard_1"));
            }
        }

		/// <summary>
		/// Send event 'pickCard_8' to cardsStates node
		/// </summary>
		public void cardsStates_pickCard_8()
        {
            Log.Info("Sending event cardsStates pickCard_8");
            // pickCard_8 and pickCard_9 close the first block; indices 10 and 11 are further down,
            // after pickCardBack_0.
            ContextMarshaller.MarshalAsync(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCard_8")));
        }

		/// <summary>
		/// Send event 'pickCard_8' to cardsStates node. This method is Thread-safe and synchronous.
		/// </summary>
        public void cardsStates_pickCard_8_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardsStates pickCard_8");
                ContextMarshaller.Marshal(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCard_8")));
            }
            else
            {
                _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCard_8"));
            }
        }

		/// <summary>
		/// Send event 'pickCard_9' to cardsStates node
		/// </summary>
		public void cardsStates_pickCard_9()
        {
            Log.Info("Sending event cardsStates pickCard_9");
            ContextMarshaller.MarshalAsync(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCard_9")));
        }

		/// <summary>
		/// Send event 'pickCard_9' to cardsStates node. This method is Thread-safe and synchronous.
		/// </summary>
        public void cardsStates_pickCard_9_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardsStates pickCard_9");
                ContextMarshaller.Marshal(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCard_9")));
            }
            else
            {
                _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCard_9"));
            }
        }

		/// <summary>
		/// Send event 'pickCardBack_9' to cardsStates node
		/// </summary>
		public void cardsStates_pickCardBack_9()
        {
            Log.Info("Sending event cardsStates pickCardBack_9");
            // The pickCardBack_N senders run from 9 down to 0 here. Indices 11 and 10 come later,
            // after pickCard_11.
            ContextMarshaller.MarshalAsync(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCardBack_9")));
        }

		/// <summary>
		/// Send event 'pickCardBack_9' to cardsStates node. This method is Thread-safe and synchronous.
		/// </summary>
        public void cardsStates_pickCardBack_9_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardsStates pickCardBack_9");
                ContextMarshaller.Marshal(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCardBack_9")));
            }
            else
            {
                // Sends "pickCardBack_9" directly, with no log line.
                _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCardBack_9"));
            }
        }

		/// <summary>
		/// Send event 'pickCardBack_8' to cardsStates node
		/// </summary>
		public void cardsStates_pickCardBack_8()
        {
            Log.Info("Sending event cardsStates pickCardBack_8");
            // Back index 8. It shares its target with pickCard_8 but sends a different string.
            ContextMarshaller.MarshalAsync(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCardBack_8")));
        }

		/// <summary>
		/// Send event 'pickCardBack_8' to cardsStates node. This method is Thread-safe and synchronous.
		/// </summary>
        public void cardsStates_pickCardBack_8_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardsStates pickCardBack_8");
                ContextMarshaller.Marshal(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCardBack_8")));
            }
            else
            {
                _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCardBack_8"));
            }
        }

		/// <summary>
		/// Send event 'pickCardBack_7' to cardsStates node
		/// </summary>
		public void cardsStates_pickCardBack_7()
        {
            Log.Info("Sending event cardsStates pickCardBack_7");
            // Back index 7.
            ContextMarshaller.MarshalAsync(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCardBack_7")));
        }

		/// <summary>
		/// Send event 'pickCardBack_7' to cardsStates node. This method is Thread-safe and synchronous.
		/// </summary>
        public void cardsStates_pickCardBack_7_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardsStates pickCardBack_7");
                ContextMarshaller.Marshal(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCardBack_7")));
            }
            else
            {
                _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCardBack_7"));
            }
        }

		/// <summary>
		/// Send event 'pickCardBack_6' to cardsStates node
		/// </summary>
		public void cardsStates_pickCardBack_6()
        {
            Log.Info("Sending event cardsStates pickCardBack_6");
            // Back index 6.
            ContextMarshaller.MarshalAsync(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCardBack_6")));
        }

		/// <summary>
		/// Send event 'pickCardBack_6' to cardsStates node. This method is Thread-safe and synchronous.
		/// </summary>
        public void cardsStates_pickCardBack_6_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardsStates pickCardBack_6");
                ContextMarshaller.Marshal(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCardBack_6")));
            }
            else
            {
                _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCardBack_6"));
            }
        }

		/// <summary>
		/// Send event 'pickCardBack_5' to cardsStates node
		/// </summary>
		public void cardsStates_pickCardBack_5()
        {
            Log.Info("Sending event cardsStates pickCardBack_5");
            // Back index 5.
            ContextMarshaller.MarshalAsync(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCardBack_5")));
        }

		/// <summary>
		/// Send event 'pickCardBack_5' to cardsStates node. This method is Thread-safe and synchronous.
		/// </summary>
        public void cardsStates_pickCardBack_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardsStates pickCardBack_5");
                ContextMarshaller.Marshal(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCardBack_5")));
            }
            else
            {
                _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCardBack_5"));
            }
        }

		/// <summary>
		/// Send event 'pickCardBack_4' to cardsStates node
		/// </summary>
		public void cardsStates_pickCardBack_4()
        {
            Log.Info("Sending event cardsStates pickCardBack_4");
            // Back index 4.
            ContextMarshaller.MarshalAsync(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCardBack_4")));
        }

		/// <summary>
		/// Send event 'pickCardBack_4' to cardsStates node. This method is Thread-safe and synchronous.
		/// </summary>
        public void cardsStates_pickCardBack_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardsStates pickCardBack_4");
                ContextMarshaller.Marshal(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCardBack_4")));
            }
            else
            {
                _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCardBack_4"));
            }
        }

		/// <summary>
		/// Send event 'pickCardBack_3' to cardsStates node
		/// </summary>
		public void cardsStates_pickCardBack_3()
        {
            Log.Info("Sending event cardsStates pickCardBack_3");
            // Back index 3.
            ContextMarshaller.MarshalAsync(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCardBack_3")));
        }

		/// <summary>
		/// Send event 'pickCardBack_3' to cardsStates node. This method is Thread-safe and synchronous.
		/// </summary>
        public void cardsStates_pickCardBack_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardsStates pickCardBack_3");
                ContextMarshaller.Marshal(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCardBack_3")));
            }
            else
            {
                _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCardBack_3"));
            }
        }

		/// <summary>
		/// Send event 'pickCardBack_2' to cardsStates node
		/// </summary>
		public void cardsStates_pickCardBack_2()
        {
            Log.Info("Sending event cardsStates pickCardBack_2");
            // Back index 2.
            ContextMarshaller.MarshalAsync(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCardBack_2")));
        }

		/// <summary>
		/// Send event 'pickCardBack_2' to cardsStates node. This method is Thread-safe and synchronous.
		/// </summary>
        public void cardsStates_pickCardBack_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardsStates pickCardBack_2");
                ContextMarshaller.Marshal(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCardBack_2")));
            }
            else
            {
                _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCardBack_2"));
            }
        }

		/// <summary>
		/// Send event 'pickCardBack_1' to cardsStates node
		/// </summary>
		public void cardsStates_pickCardBack_1()
        {
            Log.Info("Sending event cardsStates pickCardBack_1");
            // Back index 1.
            ContextMarshaller.MarshalAsync(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCardBack_1")));
        }

		/// <summary>
		/// Send event 'pickCardBack_1' to cardsStates node. This method is Thread-safe and synchronous.
		/// </summary>
        public void cardsStates_pickCardBack_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardsStates pickCardBack_1");
                ContextMarshaller.Marshal(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCardBack_1")));
            }
            else
            {
                _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCardBack_1"));
            }
        }

		/// <summary>
		/// Send event 'pickCardBack_0' to cardsStates node
		/// </summary>
		public void cardsStates_pickCardBack_0()
        {
            Log.Info("Sending event cardsStates pickCardBack_0");
            // Back index 0 ends the descending back block.
            ContextMarshaller.MarshalAsync(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCardBack_0")));
        }

		/// <summary>
		/// Send event 'pickCardBack_0' to cardsStates node. This method is Thread-safe and synchronous.
		/// </summary>
        public void cardsStates_pickCardBack_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardsStates pickCardBack_0");
                ContextMarshaller.Marshal(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCardBack_0")));
            }
            else
            {
                // Sends "pickCardBack_0" directly on the caller's thread.
                _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCardBack_0"));
            }
        }

		/// <summary>
		/// Send event 'pickCard_10' to cardsStates node
		/// </summary>
		public void cardsStates_pickCard_10()
        {
            Log.Info("Sending event cardsStates pickCard_10");
            // pickCard_10 and pickCard_11 sit apart from indices 0 to 9, so a search for them
            // among the earlier senders comes up empty.
            ContextMarshaller.MarshalAsync(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCard_10")));
        }

		/// <summary>
		/// Send event 'pickCard_10' to cardsStates node. This method is Thread-safe and synchronous.
		/// </summary>
        public void cardsStates_pickCard_10_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardsStates pickCard_10");
                ContextMarshaller.Marshal(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCard_10")));
            }
            else
            {
                _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCard_10"));
            }
        }

		/// <summary>
		/// Send event 'pickCard_11' to cardsStates node
		/// </summary>
		public void cardsStates_pickCard_11()
        {
            Log.Info("Sending event cardsStates pickCard_11");
            // Index 11, the highest pickCard index, which matches the highest card button,
            // cardBtn_11.
            ContextMarshaller.MarshalAsync(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCard_11")));
        }

		/// <summary>
		/// Send event 'pickCard_11' to cardsStates node. This method is Thread-safe and synchronous.
		/// </summary>
        public void cardsStates_pickCard_11_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardsStates pickCard_11");
                ContextMarshaller.Marshal(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCard_11")));
            }
            else
            {
                _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCard_11"));
            }
        }

		/// <summary>
		/// Send event 'pickCardBack_11' to cardsStates node
		/// </summary>
		public void cardsStates_pickCardBack_11()
        {
            Log.Info("Sending event cardsStates pickCardBack_11");
            // pickCardBack_11 and pickCardBack_10 complete the back set from 0 to 11.
            ContextMarshaller.MarshalAsync(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCardBack_11")));
        }

		/// <summary>
		/// Send event 'pickCardBack_11' to cardsStates node. This method is Thread-safe and synchronous.
		/// </summary>
        public void cardsStates_pickCardBack_11_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardsStates pickCardBack_11");
                ContextMarshaller.Marshal(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCardBack_11")));
            }
            else
            {
                _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCardBack_11"));
            }
        }

		/// <summary>
		/// Send event 'pickCardBack_10' to cardsStates node
		/// </summary>
		public void cardsStates_pickCardBack_10()
        {
            Log.Info("Sending event cardsStates pickCardBack_10");
            // Back index 10, the last indexed cardsStates sender.
            ContextMarshaller.MarshalAsync(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCardBack_10")));
        }

		/// <summary>
		/// Send event 'pickCardBack_10' to cardsStates node. This method is Thread-safe and synchronous.
		/// </summary>
        public void cardsStates_pickCardBack_10_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardsStates pickCardBack_10");
                ContextMarshaller.Marshal(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCardBack_10")));
            }
            else
            {
                _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("pickCardBack_10"));
            }
        }

		/// <summary>
		/// Send event 'default' to cardsStates node
		/// </summary>
		public void cardsStates_default()
        {
            Log.Info("Sending event cardsStates default");
            // default is the one cardsStates event without an index. The cardScreenStates events
            // default_back and default_cardState are different strings sent to a different node.
            ContextMarshaller.MarshalAsync(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

		/// <summary>
		/// Send event 'default' to cardsStates node. This method is Thread-safe and synchronous.
		/// </summary>
        public void cardsStates_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardsStates default");
                ContextMarshaller.Marshal(Game, () => _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                // Sends "default" directly, with no log line.
                _cardsStates.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

		/// <summary>
		/// Send event 'hide' to backBtn node
		/// </summary>
		public void backBtn_hide()
        {
            Log.Info("Sending event backBtn hide");
            // These events go to backBtn's StateMachine, which is separate from its Clicked event.
            // Sending "hide" here does not detach OnbackBtnClicked.
            ContextMarshaller.MarshalAsync(Game, () => _backBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

		/// <summary>
		/// Send event 'hide' to backBtn node. This method is Thread-safe and synchronous.
		/// </summary>
        public void backBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event backBtn hide");
                ContextMarshaller.Marshal(Game, () => _backBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                // The direct branch targets the same _backBtn field, resolved under _cardsStates.
                _backBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

		/// <summary>
		/// Send event 'up' to backBtn node
		/// </summary>
		public void backBtn_up()
        {
            Log.Info("Sending event backBtn up");
            // up is also sent to cardBackBtn, cardNextBtn and jokerBackBtn, and each method
            // targets only its own button.
            ContextMarshaller.MarshalAsync(Game, () => _backBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

		/// <summary>
		/// Send event 'up' to backBtn node. This method is Thread-safe and synchronous.
		/// </summary>
        public void backBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event backBtn up");
                ContextMarshaller.Marshal(Game, () => _backBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _backBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

		/// <summary>
		/// Send event 'play_sound' to backBtn node
		/// </summary>
		public void backBtn_play_sound()
        {
            Log.Info("Sending event backBtn play_sound");
            // play_sound and stop_sound are also sent to cardBackBtn, cardNextBtn and
            // jokerBackBtn; for each button they are separate sends.
            ContextMarshaller.MarshalAsync(Game, () => _backBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
        }

		/// <summary>
		/// Send event 'play_sound' to backBtn node. This method is Thread-safe and synchronous.
		/// </summary>
        public void backBtn_play_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event backBtn play_sound");
                ContextMarshaller.Marshal(Game, () => _backBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
            }
            else
            {
                _backBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }

		/// <summary>
		/// Send event 'stop_sound' to backBtn node
		/// </summary>
		public void backBtn_stop_sound()
        {
            Log.Info("Sending event backBtn stop_sound");
            // stop_sound is not tied to play_sound here; nothing checks that play_sound was sent
            // first.
            ContextMarshaller.MarshalAsync(Game, () => _backBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
        }

		/// <summary>
		/// Send event 'stop_sound' to backBtn node. This method is Thread-safe and synchronous.
		/// </summary>
        public void backBtn_stop_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event backBtn stop_sound");
                ContextMarshaller.Marshal(Game, () => _backBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
            }
            else
            {
                // Sends "stop_sound" directly, with no log line.
                _backBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }

		/// <summary>
		/// Send event 'dis_card_back' to cardScreenStates node
		/// </summary>
		public void cardScreenStates_dis_card_back()
        {
            Log.Info("Sending event cardScreenStates dis_card_back");
            // cardScreenStates receives six events from this class. As with the other nodes, the
            // name after the node prefix is passed through as the exact event string.
            ContextMarshaller.MarshalAsync(Game, () => _cardScreenStates.StateMachine.SendEvent(new ParamEvent<string>("dis_card_back")));
        }

		/// <summary>
		/// Send event 'dis_card_back' to cardScreenStates node. This method is Thread-safe and synchronous.
		/// </summary>
        public void cardScreenStates_dis_card_back_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardScreenStates dis_card_back");
                ContextMarshaller.Marshal(Game, () => _cardScreenStates.StateMachine.SendEvent(new ParamEvent<string>("dis_card_back")));
            }
            else
            {
                _cardScreenStates.StateMachine.SendEvent(new ParamEvent<string>("dis_card_back"));
            }
        }

		/// <summary>
		/// Send event 'previous_card' to cardScreenStates node
		/// </summary>
		public void cardScreenStates_previous_card()
        {
            Log.Info("Sending event cardScreenStates previous_card");
            // previous_card is not triggered by the cardBackBtn click. This class only raises
            // cardBackBtnClicked and leaves any link to the subscriber.
            ContextMarshaller.MarshalAsync(Game, () => _cardScreenStates.StateMachine.SendEvent(new ParamEvent<string>("previous_card")));
        }

		/// <summary>
		/// Send event 'previous_card' to cardScreenStates node. This method is Thread-safe and synchronous.
		/// </summary>
        public void cardScreenStates_previous_card_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardScreenStates previous_card");
                ContextMarshaller.Marshal(Game, () => _cardScreenStates.StateMachine.SendEvent(new ParamEvent<string>("previous_card")));
            }
            else
            {
                _cardScreenStates.StateMachine.SendEvent(new ParamEvent<string>("previous_card"));
            }
        }

		/// <summary>
		/// Send event 'next_card' to cardScreenStates node
		/// </summary>
		public void cardScreenStates_next_card()
        {
            Log.Info("Sending event cardScreenStates next_card");
            // Likewise, a cardNextBtn click does not send next_card; a subscriber to
            // cardNextBtnClicked must call this method if it wants that.
            ContextMarshaller.MarshalAsync(Game, () => _cardScreenStates.StateMachine.SendEvent(new ParamEvent<string>("next_card")));
        }

		/// <summary>
		/// Send event 'next_card' to cardScreenStates node. This method is Thread-safe and synchronous.
		/// </summary>
        public void cardScreenStates_next_card_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardScreenStates next_card");
                ContextMarshaller.Marshal(Game, () => _cardScreenStates.StateMachine.SendEvent(new ParamEvent<string>("next_card")));
            }
            else
            {
                _cardScreenStates.StateMachine.SendEvent(new ParamEvent<string>("next_card"));
            }
        }

		/// <summary>
		/// Send event 'dis_card' to cardScreenStates node
		/// </summary>
		public void cardScreenStates_dis_card()
        {
            Log.Info("Sending event cardScreenStates dis_card");
            // dis_card and dis_card_back are distinct strings sent to the same _cardScreenStates
            // node.
            ContextMarshaller.MarshalAsync(Game, () => _cardScreenStates.StateMachine.SendEvent(new ParamEvent<string>("dis_card")));
        }

		/// <summary>
		/// Send event 'dis_card' to cardScreenStates node. This method is Thread-safe and synchronous.
		/// </summary>
        public void cardScreenStates_dis_card_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardScreenStates dis_card");
                ContextMarshaller.Marshal(Game, () => _cardScreenStates.StateMachine.SendEvent(new ParamEvent<string>("dis_card")));
            }
            else
            {
                _cardScreenStates.StateMachine.SendEvent(new ParamEvent<string>("dis_card"));
            }
        }

		/// <summary>
		/// Send event 'default_back' to cardScreenStates node
		/// </summary>
		public void cardScreenStates_default_back()
        {
            Log.Info("Sending event cardScreenStates default_back");
            // default_back is one of two default-prefixed events for this node; the other is
            // default_cardState.
            ContextMarshaller.MarshalAsync(Game, () => _cardScreenStates.StateMachine.SendEvent(new ParamEvent<string>("default_back")));
        }

		/// <summary>
		/// Send event 'default_back' to cardScreenStates node. This method is Thread-safe and synchronous.
		/// </summary>
        public void cardScreenStates_default_back_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardScreenStates default_back");
                ContextMarshaller.Marshal(Game, () => _cardScreenStates.StateMachine.SendEvent(new ParamEvent<string>("default_back")));
            }
            else
            {
                _cardScreenStates.StateMachine.SendEvent(new ParamEvent<string>("default_back"));
            }
        }

		/// <summary>
		/// Send event 'default_cardState' to cardScreenStates node
		/// </summary>
		public void cardScreenStates_default_cardState()
        {
            Log.Info("Sending event cardScreenStates default_cardState");
            // default_cardState is sent as a plain string, like every other event in the class.
            ContextMarshaller.MarshalAsync(Game, () => _cardScreenStates.StateMachine.SendEvent(new ParamEvent<string>("default_cardState")));
        }

		/// <summary>
		/// Send event 'default_cardState' to cardScreenStates node. This method is Thread-safe and synchronous.
		/// </summary>
        public void cardScreenStates_default_cardState_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardScreenStates default_cardState");
                ContextMarshaller.Marshal(Game, () => _cardScreenStates.StateMachine.SendEvent(new ParamEvent<string>("default_cardState")));
            }
            else
            {
                // Sends "default_cardState" directly on the current thread.
                _cardScreenStates.StateMachine.SendEvent(new ParamEvent<string>("default_cardState"));
            }
        }

		/// <summary>
		/// Send event 'up' to cardBackBtn node
		/// </summary>
		public void cardBackBtn_up()
        {
            Log.Info("Sending event cardBackBtn up");
            // cardBackBtn and cardNextBtn receive the same five event names. Calling this method
            // affects only _cardBackBtn.
            ContextMarshaller.MarshalAsync(Game, () => _cardBackBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

		/// <summary>
		/// Send event 'up' to cardBackBtn node. This method is Thread-safe and synchronous.
		/// </summary>
        public void cardBackBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardBackBtn up");
                ContextMarshaller.Marshal(Game, () => _cardBackBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _cardBackBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

		/// <summary>
		/// Send event 'dis' to cardBackBtn node
		/// </summary>
		public void cardBackBtn_dis()
        {
            Log.Info("Sending event cardBackBtn dis");
            // dis is one of the five cardBackBtn events. backBtn has no dis sender in this class.
            ContextMarshaller.MarshalAsync(Game, () => _cardBackBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

		/// <summary>
		/// Send event 'dis' to cardBackBtn node. This method is Thread-safe and synchronous.
		/// </summary>
        public void cardBackBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardBackBtn dis");
                ContextMarshaller.Marshal(Game, () => _cardBackBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _cardBackBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

		/// <summary>
		/// Send event 'hide' to cardBackBtn node
		/// </summary>
		public void cardBackBtn_hide()
        {
            Log.Info("Sending event cardBackBtn hide");
            // Sending hide changes only the button's state machine; the Clicked subscription made
            // in InitializeComponent stays attached.
            ContextMarshaller.MarshalAsync(Game, () => _cardBackBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

		/// <summary>
		/// Send event 'hide' to cardBackBtn node. This method is Thread-safe and synchronous.
		/// </summary>
        public void cardBackBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardBackBtn hide");
                ContextMarshaller.Marshal(Game, () => _cardBackBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _cardBackBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

		/// <summary>
		/// Send event 'play_sound' to cardBackBtn node
		/// </summary>
		public void cardBackBtn_play_sound()
        {
            Log.Info("Sending event cardBackBtn play_sound");
            // play_sound for cardBackBtn; the matching stop_sound sender follows below.
            ContextMarshaller.MarshalAsync(Game, () => _cardBackBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
        }

		/// <summary>
		/// Send event 'play_sound' to cardBackBtn node. This method is Thread-safe and synchronous.
		/// </summary>
        public void cardBackBtn_play_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardBackBtn play_sound");
                ContextMarshaller.Marshal(Game, () => _cardBackBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
            }
            else
            {
                _cardBackBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }

		/// <summary>
		/// Send event 'stop_sound' to cardBackBtn node
		/// </summary>
		public void cardBackBtn_stop_sound()
        {
            Log.Info("Sending event cardBackBtn stop_sound");
            // stop_sound for cardBackBtn, sent independently of any earlier play_sound.
            ContextMarshaller.MarshalAsync(Game, () => _cardBackBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
        }

		/// <summary>
		/// Send event 'stop_sound' to cardBackBtn node. This method is Thread-safe and synchronous.
		/// </summary>
        public void cardBackBtn_stop_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardBackBtn stop_sound");
                ContextMarshaller.Marshal(Game, () => _cardBackBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
            }
            else
            {
                // Sends "stop_sound" directly, with no log line.
                _cardBackBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }

		/// <summary>
		/// Send event 'up' to cardNextBtn node
		/// </summary>
		public void cardNextBtn_up()
        {
            Log.Info("Sending event cardNextBtn up");
            // The cardNextBtn senders mirror cardBackBtn's five, with _cardNextBtn as the target.
            ContextMarshaller.MarshalAsync(Game, () => _cardNextBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

		/// <summary>
		/// Send event 'up' to cardNextBtn node. This method is Thread-safe and synchronous.
		/// </summary>
        public void cardNextBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardNextBtn up");
                ContextMarshaller.Marshal(Game, () => _cardNextBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _cardNextBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

		/// <summary>
		/// Send event 'dis' to cardNextBtn node
		/// </summary>
		public void cardNextBtn_dis()
        {
            Log.Info("Sending event cardNextBtn dis");
            // dis for cardNextBtn. Sending it to one navigation button leaves the other unchanged.
            ContextMarshaller.MarshalAsync(Game, () => _cardNextBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

		/// <summary>
		/// Send event 'dis' to cardNextBtn node. This method is Thread-safe and synchronous.
		/// </summary>
        public void cardNextBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardNextBtn dis");
                ContextMarshaller.Marshal(Game, () => _cardNextBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _cardNextBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

		/// <summary>
		/// Send event 'hide' to cardNextBtn node
		/// </summary>
		public void cardNextBtn_hide()
        {
            Log.Info("Sending event cardNextBtn hide");
            // hide for cardNextBtn. Its click handler stays subscribed until Dispose.
            ContextMarshaller.MarshalAsync(Game, () => _cardNextBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

		/// <summary>
		/// Send event 'hide' to cardNextBtn node. This method is Thread-safe and synchronous.
		/// </summary>
        public void cardNextBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardNextBtn hide");
                ContextMarshaller.Marshal(Game, () => _cardNextBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _cardNextBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

		/// <summary>
		/// Send event 'play_sound' to cardNextBtn node
		/// </summary>
		public void cardNextBtn_play_sound()
        {
            Log.Info("Sending event cardNextBtn play_sound");
            // play_sound for cardNextBtn.
            ContextMarshaller.MarshalAsync(Game, () => _cardNextBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
        }

		/// <summary>
		/// Send event 'play_sound' to cardNextBtn node. This method is Thread-safe and synchronous.
		/// </summary>
        public void cardNextBtn_play_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardNextBtn play_sound");
                ContextMarshaller.Marshal(Game, () => _cardNextBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
            }
            else
            {
                _cardNextBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }

		/// <summary>
		/// Send event 'stop_sound' to cardNextBtn node
		/// </summary>
		public void cardNextBtn_stop_sound()
        {
            Log.Info("Sending event cardNextBtn stop_sound");
            // stop_sound for cardNextBtn.
            ContextMarshaller.MarshalAsync(Game, () => _cardNextBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
        }

		/// <summary>
		/// Send event 'stop_sound' to cardNextBtn node. This method is Thread-safe and synchronous.
		/// </summary>
        public void cardNextBtn_stop_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardNextBtn stop_sound");
                ContextMarshaller.Marshal(Game, () => _cardNextBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
            }
            else
            {
                // Sends "stop_sound" directly, with no log line.
                _cardNextBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }

		/// <summary>
		/// Send event 'blackout_show' to blackoutJoker node
		/// </summary>
		public void blackoutJoker_blackout_show()
        {
            Log.Info("Sending event blackoutJoker blackout_show");
            // blackoutJoker receives three events. jokerBackBtn, which sits below it in the tree,
            // has its own separate senders further down.
            ContextMarshaller.MarshalAsync(Game, () => _blackoutJoker.StateMachine.SendEvent(new ParamEvent<string>("blackout_show")));
        }

		/// <summary>
		/// Send event 'blackout_show' to blackoutJoker node. This method is Thread-safe and synchronous.
		/// </summary>
        public void blackoutJoker_blackout_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event blackoutJoker blackout_show");
                ContextMarshaller.Marshal(Game, () => _blackoutJoker.StateMachine.SendEvent(new ParamEvent<string>("blackout_show")));
            }
            else
            {
                _blackoutJoker.StateMachine.SendEvent(new ParamEvent<string>("blackout_show"));
            }
        }

		/// <summary>
		/// Send event 'blackout_hide' to blackoutJoker node
		/// </summary>
		public void blackoutJoker_blackout_hide()
        {
            Log.Info("Sending event blackoutJoker blackout_hide");
            // blackout_hide and blackout_off are separate strings. Which one a caller sends is its
            // own choice, since this class enforces no order.
            ContextMarshaller.MarshalAsync(Game, () => _blackoutJoker.StateMachine.SendEvent(new ParamEvent<string>("blackout_hide")));
        }

		/// <summary>
		/// Send event 'blackout_hide' to blackoutJoker node. This method is Thread-safe and synchronous.
		/// </summary>
        public void blackoutJoker_blackout_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event blackoutJoker blackout_hide");
                ContextMarshaller.Marshal(Game, () => _blackoutJoker.StateMachine.SendEvent(new ParamEvent<string>("blackout_hide")));
            }
            else
            {
                _blackoutJoker.StateMachine.SendEvent(new ParamEvent<string>("blackout_hide"));
            }
        }

		/// <summary>
		/// Send event 'blackout_off' to blackoutJoker node
		/// </summary>
		public void blackoutJoker_blackout_off()
        {
            Log.Info("Sending event blackoutJoker blackout_off");
            // blackout_off is the third blackoutJoker event.
            ContextMarshaller.MarshalAsync(Game, () => _blackoutJoker.StateMachine.SendEvent(new ParamEvent<string>("blackout_off")));
        }

		/// <summary>
		/// Send event 'blackout_off' to blackoutJoker node. This method is Thread-safe and synchronous.
		/// </summary>
        public void blackoutJoker_blackout_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event blackoutJoker blackout_off");
                ContextMarshaller.Marshal(Game, () => _blackoutJoker.StateMachine.SendEvent(new ParamEvent<string>("blackout_off")));
            }
            else
            {
                // Sends "blackout_off" directly, with no log line.
                _blackoutJoker.StateMachine.SendEvent(new ParamEvent<string>("blackout_off"));
            }
        }

		/// <summary>
		/// Send event 'hide' to jokerBackBtn node
		/// </summary>
		public void jokerBackBtn_hide()
        {
            Log.Info("Sending event jokerBackBtn hide");
            // jokerBackBtn was found under _blackoutJoker, and its events go to its own state
            // machine, not to the blackout node.
            ContextMarshaller.MarshalAsync(Game, () => _jokerBackBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

		/// <summary>
		/// Send event 'hide' to jokerBackBtn node. This method is Thread-safe and synchronous.
		/// </summary>
        public void jokerBackBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event jokerBackBtn hide");
                ContextMarshaller.Marshal(Game, () => _jokerBackBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _jokerBackBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

		/// <summary>
		/// Send event 'up' to jokerBackBtn node
		/// </summary>
		public void jokerBackBtn_up()
        {
            Log.Info("Sending event jokerBackBtn up");
            // up for jokerBackBtn. Its Clicked event is forwarded separately, through
            // OnjokerBackBtnClicked.
            ContextMarshaller.MarshalAsync(Game, () => _jokerBackBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

		/// <summary>
		/// Send event 'up' to jokerBackBtn node. This method is Thread-safe and synchronous.
		/// </summary>
        public void jokerBackBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event jokerBackBtn up");
                ContextMarshaller.Marshal(Game, () => _jokerBackBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _jokerBackBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

		/// <summary>
		/// Send event 'play_sound' to jokerBackBtn node
		/// </summary>
		public void jokerBackBtn_play_sound()
        {
            Log.Info("Sending event jokerBackBtn play_sound");
            // play_sound for jokerBackBtn.
            ContextMarshaller.MarshalAsync(Game, () => _jokerBackBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
        }

		/// <summary>
		/// Send event 'play_sound' to jokerBackBtn node. This method is Thread-safe and synchronous.
		/// </summary>
        public void jokerBackBtn_play_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event jokerBackBtn play_sound");
                ContextMarshaller.Marshal(Game, () => _jokerBackBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
            }
            else
            {
                _jokerBackBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }

		/// <summary>
		/// Send event 'stop_sound' to jokerBackBtn node
		/// </summary>
		public void jokerBackBtn_stop_sound()
        {
            Log.Info("Sending event jokerBackBtn stop_sound");
            // stop_sound for jokerBackBtn.
            ContextMarshaller.MarshalAsync(Game, () => _jokerBackBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
        }

		/// <summary>
		/// Send event 'stop_sound' to jokerBackBtn node. This method is Thread-safe and synchronous.
		/// </summary>
        public void jokerBackBtn_stop_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event jokerBackBtn stop_sound");
                ContextMarshaller.Marshal(Game, () => _jokerBackBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
            }
            else
            {
                // Sends "stop_sound" directly, with no log line.
                _jokerBackBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }

		/// <summary>
		/// Send event 'albumTxt_completed' to albumTxt node
		/// </summary>
		public void albumTxt_albumTxt_completed()
        {
            Log.Info("Sending event albumTxt albumTxt_completed");
            // albumTxt is a plain Node found under _modes. Its two events are sent to its state
            // machine, while _totalWinTxt below it is exposed as text and gets no events here.
            ContextMarshaller.MarshalAsync(Game, () => _albumTxt.StateMachine.SendEvent(new ParamEvent<string>("albumTxt_completed")));
        }

		/// <summary>
		/// Send event 'albumTxt_completed' to albumTxt node. This method is Thread-safe and synchronous.
		/// </summary>
        public void albumTxt_albumTxt_completed_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event albumTxt albumTxt_completed");
                ContextMarshaller.Marshal(Game, () => _albumTxt.StateMachine.SendEvent(new ParamEvent<string>("albumTxt_completed")));
            }
            else
            {
                // Sends "albumTxt_completed" directly on the caller's thread.
                _albumTxt.StateMachine.SendEvent(new ParamEvent<string>("albumTxt_completed"));
            }
        }

		/// <summary>
		/// Send event 'albumTxt_inProgress' to albumTxt node
		/// </summary>
		public void albumTxt_albumTxt_inProgress()
        {
            Log.Info("Sending event albumTxt albumTxt_inProgress");
            // albumTxt_inProgress is the second albumTxt event. Nothing here switches between the
            // two automatically.
            ContextMarshaller.MarshalAsync(Game, () => _albumTxt.StateMachine.SendEvent(new ParamEvent<string>("albumTxt_inProgress")));
        }

		/// <summary>
		/// Send event 'albumTxt_inProgress' to albumTxt node. This method is Thread-safe and synchronous.
		/// </summary>
        public void albumTxt_albumTxt_inProgress_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event albumTxt albumTxt_inProgress");
                ContextMarshaller.Marshal(Game, () => _albumTxt.StateMachine.SendEvent(new ParamEvent<string>("albumTxt_inProgress")));
            }
            else
            {
                // Sends "albumTxt_inProgress" directly, with no log line.
                _albumTxt.StateMachine.SendEvent(new ParamEvent<string>("albumTxt_inProgress"));
            }
        }

        #region Events retranslation
        /// <summary>
        /// Attached to _backBtn.Clicked in InitializeComponent. An override that does not call this
        /// base version stops backBtnClicked from being raised.
        /// </summary>
        protected virtual void OnbackBtnClicked() // @"backBtn"
        {
            Log.Info("backBtnClicked");
            
            // The null test skips the raise when nothing is subscribed, so a click with no
            // listener only produces the log line.
            if (backBtnClicked != null)
            {
                backBtnClicked();
            }
        }
        
        /// <summary>
        /// Forwards the getCardsBtn click. This class does no other work in response to it.
        /// </summary>
        protected virtual void OngetCardsBtnClicked() // @"getCardsBtn"
        {
            Log.Info("getCardsBtnClicked");
            
            if (getCardsBtnClicked != null)
            {
                getCardsBtnClicked();
            }
        }
        
        /// <summary>
        /// Forwards the albumFakeBtn click as albumFakeBtnClicked.
        /// </summary>
        protected virtual void OnalbumFakeBtnClicked() // @"albumFakeBtn"
        {
            Log.Info("albumFakeBtnClicked");
            
            if (albumFakeBtnClicked != null)
            {
                albumFakeBtnClicked();
            }
        }
        
        /// <summary>
        /// Forwards the cardBackBtn click only. previous_card is not sent from here.
        /// </summary>
        protected virtual void OncardBackBtnClicked() // @"cardBackBtn"
        {
            Log.Info("cardBackBtnClicked");
            
            if (cardBackBtnClicked != null)
            {
                cardBackBtnClicked();
            }
        }
        
        /// <summary>
        /// Forwards the cardNextBtn click only. next_card is not sent from here.
        /// </summary>
        protected virtual void OncardNextBtnClicked() // @"cardNextBtn"
        {
            Log.Info("cardNextBtnClicked");
            
            if (cardNextBtnClicked != null)
            {
                cardNextBtnClicked();
            }
        }
        
        /// <summary>
        /// Forwards the jokerBackBtn click. No blackoutJoker event is sent from here.
        /// </summary>
        protected virtual void OnjokerBackBtnClicked() // @"jokerBackBtn"
        {
            Log.Info("jokerBackBtnClicked");
            
            if (jokerBackBtnClicked != null)
            {
                jokerBackBtnClicked();
            }
        }
        
        /// <summary>
        /// Card button handlers follow the same 0, 11, 10 ... 1 order as the fields. Each raises
        /// only its own event: a click on cardBtn_0 runs this method and raises cardBtn_0Clicked.
        /// </summary>
        protected virtual void OncardBtn_0Clicked() // @"cardBtn_0"
        {
            Log.Info("cardBtn_0Clicked");
            
            // With no subscriber to cardBtn_0Clicked, the click is only logged.
            if (cardBtn_0Clicked != null)
            {
                cardBtn_0Clicked();
            }
        }
        
        /// <summary>
        /// Handles index 11. Its subscription and removal sit second in their lists, directly after
        /// index 0.
        /// </summary>
        protected virtual void OncardBtn_11Clicked() // @"cardBtn_11"
        {
            Log.Info("cardBtn_11Clicked");
            
            if (cardBtn_11Clicked != null)
            {
                cardBtn_11Clicked();
            }
        }
        
        /// <summary>
        /// Handles index 10.
        /// </summary>
        protected virtual void OncardBtn_10Clicked() // @"cardBtn_10"
        {
            Log.Info("cardBtn_10Clicked");
            
            if (cardBtn_10Clicked != null)
            {
                cardBtn_10Clicked();
            }
        }
        
        /// <summary>
        /// Handles index 9.
        /// </summary>
        protected virtual void OncardBtn_9Clicked() // @"cardBtn_9"
        {
            Log.Info("cardBtn_9Clicked");
            
            if (cardBtn_9Clicked != null)
            {
                cardBtn_9Clicked();
            }
        }
        
        /// <summary>
        /// Handles index 8.
        /// </summary>
        protected virtual void OncardBtn_8Clicked() // @"cardBtn_8"
        {
            Log.Info("cardBtn_8Clicked");
            
            if (cardBtn_8Clicked != null)
            {
                cardBtn_8Clicked();
            }
        }
        
        /// <summary>
        /// Handles index 7.
        /// </summary>
        protected virtual void OncardBtn_7Clicked() // @"cardBtn_7"
        {
            Log.Info("cardBtn_7Clicked");
            
            if (cardBtn_7Clicked != null)
            {
                cardBtn_7Clicked();
            }
        }
        
        /// <summary>
        /// Handles index 6.
        /// </summary>
        protected virtual void OncardBtn_6Clicked() // @"cardBtn_6"
        {
            Log.Info("cardBtn_6Clicked");
            
            if (cardBtn_6Clicked != null)
            {
                cardBtn_6Clicked();
            }
        }
        
        /// <summary>
        /// Handles index 5.
        /// </summary>
        protected virtual void OncardBtn_5Clicked() // @"cardBtn_5"
        {
            Log.Info("cardBtn_5Clicked");
            
            if (cardBtn_5Clicked != null)
            {
                cardBtn_5Clicked();
            }
        }
        
        /// <summary>
        /// Handles index 4.
        /// </summary>
        protected virtual void OncardBtn_4Clicked() // @"cardBtn_4"
        {
            Log.Info("cardBtn_4Clicked");
            
            if (cardBtn_4Clicked != null)
            {
                cardBtn_4Clicked();
            }
        }
        
        /// <summary>
        /// Handles index 3.
        /// </summary>
        protected virtual void OncardBtn_3Clicked() // @"cardBtn_3"
        {
            Log.Info("cardBtn_3Clicked");
            
            if (cardBtn_3Clicked != null)
            {
                cardBtn_3Clicked();
            }
        }
        
        /// <summary>
        /// Handles index 2.
        /// </summary>
        protected virtual void OncardBtn_2Clicked() // @"cardBtn_2"
        {
            Log.Info("cardBtn_2Clicked");
            
            if (cardBtn_2Clicked != null)
            {
                cardBtn_2Clicked();
            }
        }
        
        /// <summary>
        /// Handles index 1, the last in both the subscription and the Dispose lists.
        /// </summary>
        protected virtual void OncardBtn_1Clicked() // @"cardBtn_1"
        {
            Log.Info("cardBtn_1Clicked");
            
            if (cardBtn_1Clicked != null)
            {
                cardBtn_1Clicked();
            }
        }
        #endregion // Events retranslation

		/// <summary>
		/// Detaches the click handlers, then runs the base disposal. Each field is null-checked
		/// because the fields after a failed lookup stay null.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");

            // Removing with the same method group takes off the delegate added in
            // InitializeComponent. These removals follow the order used for subscribing.
            if (_backBtn != null) _backBtn.Clicked -= OnbackBtnClicked;
            if (_getCardsBtn != null) _getCardsBtn.Clicked -= OngetCardsBtnClicked;
            if (_albumFakeBtn != null) _albumFakeBtn.Clicked -= OnalbumFakeBtnClicked;
            if (_cardBackBtn != null) _cardBackBtn.Clicked -= OncardBackBtnClicked;
            if (_cardNextBtn != null) _cardNextBtn.Clicked -= OncardNextBtnClicked;
            if (_jokerBackBtn != null) _jokerBackBtn.Clicked -= OnjokerBackBtnClicked;
            // The card buttons are detached in the 0, 11, 10 ... 1 order used elsewhere.
            if (_cardBtn_0 != null) _cardBtn_0.Clicked -= OncardBtn_0Clicked;
            if (_cardBtn_11 != null) _cardBtn_11.Clicked -= OncardBtn_11Clicked;
            if (_cardBtn_10 != null) _cardBtn_10.Clicked -= OncardBtn_10Clicked;
            if (_cardBtn_9 != null) _cardBtn_9.Clicked -= OncardBtn_9Clicked;
            if (_cardBtn_8 != null) _cardBtn_8.Clicked -= OncardBtn_8Clicked;
            if (_cardBtn_7 != null) _cardBtn_7.Clicked -= OncardBtn_7Clicked;
            if (_cardBtn_6 != null) _cardBtn_6.Clicked -= OncardBtn_6Clicked;
            if (_cardBtn_5 != null) _cardBtn_5.Clicked -= OncardBtn_5Clicked;
            if (_cardBtn_4 != null) _cardBtn_4.Clicked -= OncardBtn_4Clicked;
            if (_cardBtn_3 != null) _cardBtn_3.Clicked -= OncardBtn_3Clicked;
            if (_cardBtn_2 != null) _cardBtn_2.Clicked -= OncardBtn_2Clicked;
            if (_cardBtn_1 != null) _cardBtn_1.Clicked -= OncardBtn_1Clicked;

			// Runs after every click handler has been detached, so base disposal starts with none
			// of this class's handlers attached to the buttons.
			base.Dispose(disposing);
		}
    }
}
