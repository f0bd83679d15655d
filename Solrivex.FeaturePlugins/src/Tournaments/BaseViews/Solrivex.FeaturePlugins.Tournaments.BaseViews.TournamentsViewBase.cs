/*
 * Wraps a loaded scene subtree as a tournament view node, resolves its named descendants into
 * typed fields, and drives the scene by sending named events to their state machines. The
 * constructor adopts the given root as a child and copies its bounding rectangle. It then runs a
 * chain of BfSearch lookups, each scoped to a parent found earlier, and throws
 * ViewVerificationException at the first name it cannot find. Each event method comes in two
 * forms: one hands the send to ContextMarshaller.MarshalAsync, and a _Sync form uses
 * ContextMarshaller.Marshal, or calls SendEvent directly when marshal is false. Clicks on the two
 * buttons are forwarded to the public infoBtnClicked and closeBtnClicked events, and Dispose
 * detaches those handlers before the base disposal runs.
 */
using System;

using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;

using MetroLog;

namespace Solrivex.FeaturePlugins.Tournaments.BaseViews
{
    /// <summary>
    /// Base view class for Tournament
    /// </summary>
    public class TournamentsViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// The scene's root node
        /// </summary>
        protected Pulse.Scene.Node _root;
        /// <summary>
        /// The scene's root node
        /// </summary>
        public Pulse.Scene.Node SceneRoot
        {
            // Returns the node the constructor received. After AddChild it is also this view's
            // only child added here, so SceneRoot and this node's own children lead into the same
            // tree. Every other field is found somewhere beneath it.
            get { return _root;}
        }


        /// <summary>
        /// An object corresponding to node "Modes"
        /// </summary>
        protected Pulse.Scene.Node _modes;
        /// <summary>
        /// An object corresponding to node "Modes"
        /// </summary>
        public Pulse.Scene.Node Modes
        {
            // The first lookup, done by BfSearch on the root itself. Every other lookup starts
            // beneath this node, so a scene without "Modes" fails before any other name is
            // checked. Its state machine receives modes_hide, modes_show, modes_static and
            // modes_empty.
            get { return _modes; }
        }

        /// <summary>
        /// An object corresponding to node "soundStates"
        /// </summary>
        protected Pulse.Scene.Node _soundStates;
        /// <summary>
        /// An object corresponding to node "soundStates"
        /// </summary>
        public Pulse.Scene.Node SoundStates
        {
            // Found by searching under Modes, not under mainFrameStates, so it is a sibling branch
            // of the main frame rather than part of it. Only bg_sound_stop and bg_sound_play are
            // sent to it from this class.
            get { return _soundStates; }
        }

        /// <summary>
        /// An object corresponding to node "mainFrameStates"
        /// </summary>
        protected Pulse.Scene.Node _mainFrameStates;
        /// <summary>
        /// An object corresponding to node "mainFrameStates"
        /// </summary>
        public Pulse.Scene.Node MainFrameStates
        {
            // Found under Modes. It is the search scope for the timer, TopText, tooltips,
            // tutorial, user and regular item areas, wintext, progress holder, slider and both
            // buttons, so losing it breaks nearly every later lookup. It receives
            // mainFrame_inactive and mainFrame_active.
            get { return _mainFrameStates; }
        }

        /// <summary>
        /// An object corresponding to node "timerStates"
        /// </summary>
        protected Pulse.Scene.Node _timerStates;
        /// <summary>
        /// An object corresponding to node "timerStates"
        /// </summary>
        public Pulse.Scene.Node TimerStates
        {
            // Found under mainFrameStates, and the scope in which both timer text nodes are
            // searched. Its state machine receives timer_lastDay, timer_hide and timer_show.
            // Sending those events does not touch the text nodes' content.
            get { return _timerStates; }
        }


        ///<summary>
        /// Gets object bound to node at runtime.
        ///</summary>
        /// <returns>Bitmap text node.</returns> 
        protected Pulse.Scene.BitmapTextNode _timerText;
        ///<summary>
        /// Gets object bound to node at runtime.
        ///</summary>
        /// <returns>Bitmap text node.</returns> 
        public Pulse.Scene.BitmapTextNode TimerText
        {
            // Found under timerStates by the exact name "timerText". No method in this class
            // writes to it, so any displayed value must be set by callers through this property.
            get { return _timerText; }
        }

        ///<summary>
        /// Gets object bound to node at runtime.
        ///</summary>
        /// <returns>Bitmap text node.</returns> 
        protected Pulse.Scene.BitmapTextNode _timerText_lastDay;
        ///<summary>
        /// Gets object bound to node at runtime.
        ///</summary>
        /// <returns>Bitmap text node.</returns> 
        public Pulse.Scene.BitmapTextNode TimerText_lastDay
        {
            // Searched under the same timerStates parent as TimerText, by its own name
            // "timerText_lastDay". Construction needs both text nodes to exist, whichever one the
            // scene shows.
            get { return _timerText_lastDay; }
        }

        /// <summary>
        /// An object corresponding to node "TopText"
        /// </summary>
        protected Pulse.Scene.ColorCorrectionNode _topText;
        /// <summary>
        /// An object corresponding to node "TopText"
        /// </summary>
        public Pulse.Scene.ColorCorrectionNode TopText
        {
            // A ColorCorrectionNode found under mainFrameStates by a lookup typed to that class.
            // It is the search scope for RequiredAmount. No events are sent to it from this class.
            get { return _topText; }
        }


        ///<summary>
        /// Gets object bound to node at runtime.
        ///</summary>
        /// <returns>Bitmap text node.</returns> 
        protected Pulse.Scene.BitmapTextNode _requiredAmount;
        ///<summary>
        /// Gets object bound to node at runtime.
        ///</summary>
        /// <returns>Bitmap text node.</returns> 
        public Pulse.Scene.BitmapTextNode RequiredAmount
        {
            // Found under TopText, so it must lie inside that color-correction node's subtree; a
            // "requiredAmount" elsewhere in the main frame would not satisfy this lookup. Callers
            // set its text through this property.
            get { return _requiredAmount; }
        }

        /// <summary>
        /// An object corresponding to node "progressTooltipsStates"
        /// </summary>
        protected Pulse.Scene.Node _progressTooltipsStates;
        /// <summary>
        /// An object corresponding to node "progressTooltipsStates"
        /// </summary>
        public Pulse.Scene.Node ProgressTooltipsStates
        {
            // Found under mainFrameStates and the scope for ReachTooltipStates. Its state machine
            // receives a show and a hide event for each reach tooltip numbered 0 to 4,
            // tooltip_unlocksShow, tooltip_unlocksHide and tooltip_empty.
            get { return _progressTooltipsStates; }
        }

        /// <summary>
        /// An object corresponding to node "reachTooltipStates"
        /// </summary>
        protected Pulse.Scene.Node _reachTooltipStates;
        /// <summary>
        /// An object corresponding to node "reachTooltipStates"
        /// </summary>
        public Pulse.Scene.Node ReachTooltipStates
        {
            // Found under progressTooltipsStates. It is the single scope for the three gift
            // holders, the three gift text state nodes and ReachText. Its own state machine
            // receives reachTooltip_1, reachTooltip_2 and reachTooltip_3 only.
            get { return _reachTooltipStates; }
        }

        /// <summary>
        /// An object corresponding to node "giftTextStates_2"
        /// </summary>
        protected Pulse.Scene.Node _giftTextStates_2;
        /// <summary>
        /// An object corresponding to node "giftTextStates_2"
        /// </summary>
        public Pulse.Scene.Node GiftTextStates_2
        {
            // Found under reachTooltipStates. It serves both as the target of text_itemGift and
            // text_coins for slot 2 and as the scope that tells this slot's giftAmount apart from
            // the others.
            get { return _giftTextStates_2; }
        }


        ///<summary>
        /// Gets object bound to node at runtime.
        ///</summary>
        /// <returns>Bitmap text node.</returns> 
        protected Pulse.Scene.BitmapTextNode _giftTextStates_2giftAmount;
        ///<summary>
        /// Gets object bound to node at runtime.
        ///</summary>
        /// <returns>Bitmap text node.</returns> 
        public Pulse.Scene.BitmapTextNode GiftTextStates_2giftAmount
        {
            // The scene node is named plain "giftAmount" in all three slots. Searching from
            // GiftTextStates_2 rather than from reachTooltipStates is what picks slot 2's copy:
            // with the lookup moved up a level, all three fields could resolve to the same node.
            get { return _giftTextStates_2giftAmount; }
        }

        /// <summary>
        /// An object corresponding to node "giftHolder_2"
        /// </summary>
        protected Pulse.Scene.Node _giftHolder_2;
        /// <summary>
        /// An object corresponding to node "giftHolder_2"
        /// </summary>
        public Pulse.Scene.Node GiftHolder_2
        {
            // Searched directly under reachTooltipStates, not inside giftTextStates_2, so holder
            // and text for slot 2 are independent branches. No events are sent to it from this
            // class.
            get { return _giftHolder_2; }
        }

        /// <summary>
        /// An object corresponding to node "giftTextStates_1"
        /// </summary>
        protected Pulse.Scene.Node _giftTextStates_1;
        /// <summary>
        /// An object corresponding to node "giftTextStates_1"
        /// </summary>
        public Pulse.Scene.Node GiftTextStates_1
        {
            // Slot 1's text state node, found under reachTooltipStates. Its state machine takes
            // the same text_itemGift and text_coins names as slots 0 and 2, but receives only the
            // calls addressed to it.
            get { return _giftTextStates_1; }
        }


        ///<summary>
        /// Gets object bound to node at runtime.
        ///</summary>
        /// <returns>Bitmap text node.</returns> 
        protected Pulse.Scene.BitmapTextNode _giftTextStates_1giftAmount;
        ///<summary>
        /// Gets object bound to node at runtime.
        ///</summary>
        /// <returns>Bitmap text node.</returns> 
        public Pulse.Scene.BitmapTextNode GiftTextStates_1giftAmount
        {
            // Slot 1's "giftAmount", found by searching from GiftTextStates_1 so that it is not
            // confused with the same-named nodes in slots 0 and 2.
            get { return _giftTextStates_1giftAmount; }
        }


        ///<summary>
        /// Gets object bound to node at runtime.
        ///</summary>
        /// <returns>Bitmap text node.</returns> 
        protected Pulse.Scene.BitmapTextNode _reachText;
        ///<summary>
        /// Gets object bound to node at runtime.
        ///</summary>
        /// <returns>Bitmap text node.</returns> 
        public Pulse.Scene.BitmapTextNode ReachText
        {
            // Found under reachTooltipStates, between the slot 1 and holder 1 lookups. All of
            // these share one scope, so their order only decides which missing name is reported
            // first.
            get { return _reachText; }
        }

        /// <summary>
        /// An object corresponding to node "giftHolder_1"
        /// </summary>
        protected Pulse.Scene.Node _giftHolder_1;
        /// <summary>
        /// An object corresponding to node "giftHolder_1"
        /// </summary>
        public Pulse.Scene.Node GiftHolder_1
        {
            // Holder for slot 1, found under reachTooltipStates alongside its text state node
            // rather than inside it.
            get { return _giftHolder_1; }
        }

        /// <summary>
        /// An object corresponding to node "giftTextStates_0"
        /// </summary>
        protected Pulse.Scene.Node _giftTextStates_0;
        /// <summary>
        /// An object corresponding to node "giftTextStates_0"
        /// </summary>
        public Pulse.Scene.Node GiftTextStates_0
        {
            // Slot 0's text state node, found under reachTooltipStates. It receives text_itemGift
            // and text_coins through the giftTextStates_0 methods.
            get { return _giftTextStates_0; }
        }


        ///<summary>
        /// Gets object bound to node at runtime.
        ///</summary>
        /// <returns>Bitmap text node.</returns> 
        protected Pulse.Scene.BitmapTextNode _giftTextStates_0giftAmount;
        ///<summary>
        /// Gets object bound to node at runtime.
        ///</summary>
        /// <returns>Bitmap text node.</returns> 
        public Pulse.Scene.BitmapTextNode GiftTextStates_0giftAmount
        {
            // Slot 0's "giftAmount", found under GiftTextStates_0. As with the other slots, the
            // narrower scope is what selects this copy.
            get { return _giftTextStates_0giftAmount; }
        }

        /// <summary>
        /// An object corresponding to node "giftHolder_0"
        /// </summary>
        protected Pulse.Scene.Node _giftHolder_0;
        /// <summary>
        /// An object corresponding to node "giftHolder_0"
        /// </summary>
        public Pulse.Scene.Node GiftHolder_0
        {
            // The last lookup under reachTooltipStates. If any earlier gift node is missing, the
            // constructor throws before reaching this one.
            get { return _giftHolder_0; }
        }

        /// <summary>
        /// An object corresponding to node "tutorial"
        /// </summary>
        protected Pulse.Scene.Node _tutorial;
        /// <summary>
        /// An object corresponding to node "tutorial"
        /// </summary>
        public Pulse.Scene.Node Tutorial
        {
            // Found under mainFrameStates, and the scope for the three tutorial nodes. Its state
            // machine receives tutorial_0, tutorial_0_1, tutorial_1_2, tutorial_2_end and
            // tutorial_empty.
            get { return _tutorial; }
        }

        /// <summary>
        /// An object corresponding to node "userItemArea_tutorial"
        /// </summary>
        protected Pulse.Scene.Node _userItemArea_tutorial;
        /// <summary>
        /// An object corresponding to node "userItemArea_tutorial"
        /// </summary>
        public Pulse.Scene.Node UserItemArea_tutorial
        {
            // Found under tutorial. It is a different node from UserItemArea, which is searched by
            // another name from mainFrameStates.
            get { return _userItemArea_tutorial; }
        }

        /// <summary>
        /// An object corresponding to node "progressHolder_tutorial"
        /// </summary>
        protected Pulse.Scene.Node _progressHolder_tutorial;
        /// <summary>
        /// An object corresponding to node "progressHolder_tutorial"
        /// </summary>
        public Pulse.Scene.Node ProgressHolder_tutorial
        {
            // Found under tutorial. It is separate from ProgressHolder, which comes from
            // mainFrameStates under the name "progressHolder".
            get { return _progressHolder_tutorial; }
        }

        /// <summary>
        /// An object corresponding to node "tutorialHolder"
        /// </summary>
        protected Pulse.Scene.Node _tutorialHolder;
        /// <summary>
        /// An object corresponding to node "tutorialHolder"
        /// </summary>
        public Pulse.Scene.Node TutorialHolder
        {
            // The third tutorial child, found under tutorial. No events are sent to it from this
            // class.
            get { return _tutorialHolder; }
        }

        /// <summary>
        /// An object corresponding to node "userItemArea"
        /// </summary>
        protected Pulse.Scene.Node _userItemArea;
        /// <summary>
        /// An object corresponding to node "userItemArea"
        /// </summary>
        public Pulse.Scene.Node UserItemArea
        {
            // Found under mainFrameStates after the tutorial nodes have been resolved. It is
            // exposed for callers; this class only locates it.
            get { return _userItemArea; }
        }

        /// <summary>
        /// An object corresponding to node "wintext"
        /// </summary>
        protected Pulse.Scene.Node _wintext;
        /// <summary>
        /// An object corresponding to node "wintext"
        /// </summary>
        public Pulse.Scene.Node Wintext
        {
            // Found under mainFrameStates and used only as the search scope for ExchangeRateText.
            // No events are sent to it from this class.
            get { return _wintext; }
        }


        ///<summary>
        /// Gets object bound to node at runtime.
        ///</summary>
        /// <returns>Bitmap text node.</returns> 
        protected Pulse.Scene.BitmapTextNode _exchangeRateText;
        ///<summary>
        /// Gets object bound to node at runtime.
        ///</summary>
        /// <returns>Bitmap text node.</returns> 
        public Pulse.Scene.BitmapTextNode ExchangeRateText
        {
            // A BitmapTextNode found under wintext. Its content is left to callers, since nothing
            // in this class writes to it.
            get { return _exchangeRateText; }
        }

        /// <summary>
        /// An object corresponding to node "progressHolder"
        /// </summary>
        protected Pulse.Scene.Node _progressHolder;
        /// <summary>
        /// An object corresponding to node "progressHolder"
        /// </summary>
        public Pulse.Scene.Node ProgressHolder
        {
            // Found under mainFrameStates by the name "progressHolder". It is distinct from the
            // tutorial's progressHolder_tutorial.
            get { return _progressHolder; }
        }

        /// <summary>
        /// An object corresponding to node "sliderStates"
        /// </summary>
        protected Pulse.Scene.Node _sliderStates;
        /// <summary>
        /// An object corresponding to node "sliderStates"
        /// </summary>
        public Pulse.Scene.Node SliderStates
        {
            // Found under mainFrameStates and the scope for Slider. Its state machine receives
            // slider_active and sloder_inactive, each sent with exactly the spelling shown in its
            // method.
            get { return _sliderStates; }
        }

        /// <summary>
        /// An object corresponding to node "slider"
        /// </summary>
        protected Pulse.Scene.Node _slider;
        /// <summary>
        /// An object corresponding to node "slider"
        /// </summary>
        public Pulse.Scene.Node Slider
        {
            // Found under sliderStates, so it must sit inside that state node's subtree. This
            // class does not drive it.
            get { return _slider; }
        }

        /// <summary>
        /// An object corresponding to node "itemAreaMaskStates"
        /// </summary>
        protected Pulse.Scene.Node _itemAreaMaskStates;
        /// <summary>
        /// An object corresponding to node "itemAreaMaskStates"
        /// </summary>
        public Pulse.Scene.Node ItemAreaMaskStates
        {
            // Found under mainFrameStates and the scope for RegularItemArea. Its state machine
            // receives user_move, user_bottom and user_top.
            get { return _itemAreaMaskStates; }
        }

        /// <summary>
        /// An object corresponding to node "regularItemArea"
        /// </summary>
        protected Pulse.Scene.Node _regularItemArea;
        /// <summary>
        /// An object corresponding to node "regularItemArea"
        /// </summary>
        public Pulse.Scene.Node RegularItemArea
        {
            // Found under itemAreaMaskStates. This class exposes it and sends it no events.
            get { return _regularItemArea; }
        }

        ///<summary>
        /// Gets object bound to node at runtime.
        ///</summary>
        /// <returns>Interaction button. Triggers action when pressed.</returns> 
        protected Pulse.Scene.ButtonNode _infoBtn;
        ///<summary>
        /// Gets object bound to node at runtime.
        ///</summary>
        /// <returns>Interaction button. Triggers action when pressed.</returns> 
        public Pulse.Scene.ButtonNode InfoBtn
        {
            // A ButtonNode found under mainFrameStates. Its Clicked event is wired to
            // OninfoBtnClicked only after every lookup has succeeded. Its own state machine
            // receives play_sound and stop_sound through the infoBtn methods.
            get { return _infoBtn; }
        }

        ///<summary>
        /// Gets object bound to node at runtime.
        ///</summary>
        /// <returns>Interaction button. Triggers action when pressed.</returns> 
        protected Pulse.Scene.ButtonNode _closeBtn;
        ///<summary>
        /// Gets object bound to node at runtime.
        ///</summary>
        /// <returns>Interaction button. Triggers action when pressed.</returns> 
        public Pulse.Scene.ButtonNode CloseBtn
        {
            // A ButtonNode found under mainFrameStates. Clicked is forwarded through
            // OncloseBtnClicked to the public closeBtnClicked event. Its state machine receives
            // play_sound and stop_sound independently of the info button's.
            get { return _closeBtn; }
        }

        /// <summary>
        /// 
        /// Occurs when user pressed the button.
        /// 
        /// </summary>
        public event System.Action infoBtnClicked;
        /// <summary>
        /// 
        /// Occurs when user pressed the button.
        /// 
        /// </summary>
        public event System.Action closeBtnClicked;

        
        /// <summary>
        /// Initializes a new instance of the TournamentsViewBase class.
        /// </summary>
        public TournamentsViewBase(Pulse.Scene.Node root):base(root.Game, root.ContentManager)
        {
            // Log is a static logger shared by every instance of this view. The trace is written
            // before any use of root, so it appears even when the lookups below throw.
            Log.Trace("Constructor");

            // Takes the root's bounding rectangle, so this wrapper node covers the area of the
            // scene it wraps. Game and ContentManager were already taken from root in the base
            // constructor call.
            BoundingRect = root.BoundingRect;
            // The root becomes a child of this node before any lookup runs. If InitializeComponent
            // then throws, the exception leaves the constructor and no instance is returned to the
            // caller.
            AddChild(root);
            // Stores root, then resolves each named node from an already-found parent, for example
            // Modes, then mainFrameStates, then sliderStates, then slider. Any null result throws
            // ViewVerificationException naming the field; a scene lacking "slider" fails with "Can
            // not find field _slider". The button Clicked subscriptions come last, so they only
            // happen once every field is set.
            InitializeComponent(root);
        }
        /// <summary>
        /// Node OnInitialize callback. sets up local logic and custom resources
        /// </summary>
        protected override void OnInitialize()
        {
            // Adds only a trace line before the base initialization. Overrides in derived views
            // keep both the trace and the base behavior only if they call base.OnInitialize.
            Log.Trace("OnInitialize");
            // Delegates all real initialization to Pulse.Scene.Node; this class holds no resources
            // of its own to set up here.
            base.OnInitialize();
        }
        /// <summary>
        /// Node OnDeinitialize callback. Responsible for releasing custom resources (if allocated)
        /// </summary>
        protected override void OnDeinitialize()
        {
            // Mirrors OnInitialize, with a trace line and then the base call. The button handlers
            // are detached in Dispose, not here.
            Log.Trace("OnDeinitialize");
            // Hands deinitialization to the base node. The resolved fields keep their references
            // after this returns.
            base.OnDeinitialize();
        }
        /// <summary>
        /// Sets up all node's fields from the node
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            this._root =  root;
            this._modes = root.BfSearch<Pulse.Scene.Node>("Modes");
            if (this._modes == null)
            {
                throw new ViewVerificationException("Can not find field _modes");
            }
            this._soundStates = this._modes.BfSearch<Pulse.Scene.Node>("soundStates");
            if (this._soundStates == null)
            {
                throw new ViewVerificationException("Can not find field _soundStates");
            }
            this._mainFrameStates = this._modes.BfSearch<Pulse.Scene.Node>("mainFrameStates");
            if (this._mainFrameStates == null)
            {
                throw new ViewVerificationException("Can not find field _mainFrameStates");
            }
            this._timerStates = this._mainFrameStates.BfSearch<Pulse.Scene.Node>("timerStates");
            if (this._timerStates == null)
            {
                throw new ViewVerificationException("Can not find field _timerStates");
            }
            this._timerText = this._timerStates.BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
            if (this._timerText == null)
            {
                throw new ViewVerificationException("Can not find field _timerText");
            }
            this._timerText_lastDay = this._timerStates.BfSearch<Pulse.Scene.BitmapTextNode>("timerText_lastDay");
            if (this._timerText_lastDay == null)
            {
                throw new ViewVerificationException("Can not find field _timerText_lastDay");
            }
            this._topText = this._mainFrameStates.BfSearch<Pulse.Scene.ColorCorrectionNode>("TopText");
            if (this._topText == null)
            {
                throw new ViewVerificationException("Can not find field _topText");
            }
            this._requiredAmount = this._topText.BfSearch<Pulse.Scene.BitmapTextNode>("requiredAmount");
            if (this._requiredAmount == null)
            {
                throw new ViewVerificationException("Can not find field _requiredAmount");
            }
            this._progressTooltipsStates = this._mainFrameStates.BfSearch<Pulse.Scene.Node>("progressTooltipsStates");
            if (this._progressTooltipsStates == null)
            {
                throw new ViewVerificationException("Can not find field _progressTooltipsStates");
            }
            this._reachTooltipStates = this._progressTooltipsStates.BfSearch<Pulse.Scene.Node>("reachTooltipStates");
            if (this._reachTooltipStates == null)
            {
                throw new ViewVerificationException("Can not find field _reachTooltipStates");
            }
            this._giftTextStates_2 = this._reachTooltipStates.BfSearch<Pulse.Scene.Node>("giftTextStates_2");
            if (this._giftTextStates_2 == null)
            {
                throw new ViewVerificationException("Can not find field _giftTextStates_2");
            }
            this._giftTextStates_2giftAmount = this._giftTextStates_2.BfSearch<Pulse.Scene.BitmapTextNode>("giftAmount");
            if (this._giftTextStates_2giftAmount == null)
            {
                throw new ViewVerificationException("Can not find field _giftTextStates_2giftAmount");
            }
            this._giftHolder_2 = this._reachTooltipStates.BfSearch<Pulse.Scene.Node>("giftHolder_2");
            if (this._giftHolder_2 == null)
            {
                throw new ViewVerificationException("Can not find field _giftHolder_2");
            }
            this._giftTextStates_1 = this._reachTooltipStates.BfSearch<Pulse.Scene.Node>("giftTextStates_1");
            if (this._giftTextStates_1 == null)
            {
                throw new ViewVerificationException("Can not find field _giftTextStates_1");
            }
            this._giftTextStates_1giftAmount = this._giftTextStates_1.BfSearch<Pulse.Scene.BitmapTextNode>("giftAmount");
            if (this._giftTextStates_1giftAmount == null)
            {
                throw new ViewVerificationException("Can not find field _giftTextStates_1giftAmount");
            }
            this._reachText = this._reachTooltipStates.BfSearch<Pulse.Scene.BitmapTextNode>("reachText");
            if (this._reachText == null)
            {
                throw new ViewVerificationException("Can not find field _reachText");
            }
            this._giftHolder_1 = this._reachTooltipStates.BfSearch<Pulse.Scene.Node>("giftHolder_1");
            if (this._giftHolder_1 == null)
            {
                throw new ViewVerificationException("Can not find field _giftHolder_1");
            }
            this._giftTextStates_0 = this._reachTooltipStates.BfSearch<Pulse.Scene.Node>("giftTextStates_0");
            if (this._giftTextStates_0 == null)
            {
                throw new ViewVerificationException("Can not find field _giftTextStates_0");
            }
            this._giftTextStates_0giftAmount = this._giftTextStates_0.BfSearch<Pulse.Scene.BitmapTextNode>("giftAmount");
            if (this._giftTextStates_0giftAmount == null)
            {
                throw new ViewVerificationException("Can not find field _giftTextStates_0giftAmount");
            }
            this._giftHolder_0 = this._reachTooltipStates.BfSearch<Pulse.Scene.Node>("giftHolder_0");
            if (this._giftHolder_0 == null)
            {
                throw new ViewVerificationException("Can not find field _giftHolder_0");
            }
            this._tutorial = this._mainFrameStates.BfSearch<Pulse.Scene.Node>("tutorial");
            if (this._tutorial == null)
            {
                throw new ViewVerificationException("Can not find field _tutorial");
            }
            this._userItemArea_tutorial = this._tutorial.BfSearch<Pulse.Scene.Node>("userItemArea_tutorial");
            if (this._userItemArea_tutorial == null)
            {
                throw new ViewVerificationException("Can not find field _userItemArea_tutorial");
            }
            this._progressHolder_tutorial = this._tutorial.BfSearch<Pulse.Scene.Node>("progressHolder_tutorial");
            if (this._progressHolder_tutorial == null)
            {
                throw new ViewVerificationException("Can not find field _progressHolder_tutorial");
            }
            this._tutorialHolder = this._tutorial.BfSearch<Pulse.Scene.Node>("tutorialHolder");
            if (this._tutorialHolder == null)
            {
                throw new ViewVerificationException("Can not find field _tutorialHolder");
            }
            this._userItemArea = this._mainFrameStates.BfSearch<Pulse.Scene.Node>("userItemArea");
            if (this._userItemArea == null)
            {
                throw new ViewVerificationException("Can not find field _userItemArea");
            }
            this._wintext = this._mainFrameStates.BfSearch<Pulse.Scene.Node>("wintext");
            if (this._wintext == null)
            {
                throw new ViewVerificationException("Can not find field _wintext");
            }
            this._exchangeRateText = this._wintext.BfSearch<Pulse.Scene.BitmapTextNode>("exchangeRateText");
            if (this._exchangeRateText == null)
            {
                throw new ViewVerificationException("Can not find field _exchangeRateText");
            }
            this._progressHolder = this._mainFrameStates.BfSearch<Pulse.Scene.Node>("progressHolder");
            if (this._progressHolder == null)
            {
                throw new ViewVerificationException("Can not find field _progressHolder");
            }
            this._sliderStates = this._mainFrameStates.BfSearch<Pulse.Scene.Node>("sliderStates");
            if (this._sliderStates == null)
            {
                throw new ViewVerificationException("Can not find field _sliderStates");
            }
            this._slider = this._sliderStates.BfSearch<Pulse.Scene.Node>("slider");
            if (this._slider == null)
            {
                throw new ViewVerificationException("Can not find field _slider");
            }
            this._itemAreaMaskStates = this._mainFrameStates.BfSearch<Pulse.Scene.Node>("itemAreaMaskStates");
            if (this._itemAreaMaskStates == null)
            {
                throw new ViewVerificationException("Can not find field _itemAreaMaskStates");
            }
            this._regularItemArea = this._itemAreaMaskStates.BfSearch<Pulse.Scene.Node>("regularItemArea");
            if (this._regularItemArea == null)
            {
                throw new ViewVerificationException("Can not find field _regularItemArea");
            }
            this._infoBtn = this._mainFrameStates.BfSearch<Pulse.Scene.ButtonNode>("infoBtn");
            if (this._infoBtn == null)
            {
                throw new ViewVerificationException("Can not find field _infoBtn");
            }
            this._closeBtn = this._mainFrameStates.BfSearch<Pulse.Scene.ButtonNode>("closeBtn");
            if (this._closeBtn == null)
            {
                throw new ViewVerificationException("Can not find field _closeBtn");
            }
            _infoBtn.Clicked+=OninfoBtnClicked;
            _closeBtn.Clicked+=OncloseBtnClicked;

        }
        /// <summary>
        /// 
        /// Sends event to Modes
        /// 
        /// 
        ///     
        /// </summary>
        public void Modes_modes_hide()
        {
            // The log line runs on the calling thread before the send is handed over, so it
            // records that the event was requested, not when the state machine handled it.
            Log.Info("Sending event Modes modes_hide");
            // MarshalAsync receives the Game and a lambda. The method has no return value, so the
            // caller gets no confirmation that the event arrived.
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // The lambda captures this, not the node, so _modes is read when the lambda runs.
                // A new ParamEvent carrying the literal "modes_hide" is built on each run.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_hide"));
            });
        }
        /// <summary>
        /// 
        /// Sends event to Modes
        /// 
        /// 
        ///     
        /// </summary>
        public void Modes_modes_hide_Sync(bool marshal = true)
        {
            // marshal defaults to true, so a bare Modes_modes_hide_Sync() goes through
            // ContextMarshaller.Marshal; only an explicit false takes the direct branch.
            if (marshal)
            {
                // This log line sits only inside the marshalled branch, so sends made with marshal
                // set to false leave no trace in the log.
                Log.Info("Sending event Modes modes_hide");
                // Marshal takes the place of MarshalAsync. The target node and the event string
                // match Modes_modes_hide, so the two methods differ only in how the send reaches
                // the Game.
                ContextMarshaller.Marshal(Game, () =>
                {
                    // This is the same SendEvent call as in the direct branch below; marshalling
                    // changes only where and when it runs.
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_hide"));
                });
            }
            else
            {
                // The direct branch uses no marshaller and writes no log line. SendEvent runs on
                // the caller's thread, and any exception it throws reaches the caller straight
                // away.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_hide"));
            }
        }
        /// <summary>
        /// 
        /// Sends event to Modes
        /// 
        /// 
        ///     
        /// </summary>
        public void Modes_modes_show()
        {
            // Same shape as Modes_modes_hide. Only the event string differs, and the log text
            // repeats it.
            Log.Info("Sending event Modes modes_show");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // The string "modes_show" is all that links this method to the scene: renaming the
                // method leaves the event unchanged, and changing the string changes what Modes
                // receives.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_show"));
            });
        }
        /// <summary>
        /// 
        /// Sends event to Modes
        /// 
        /// 
        ///     
        /// </summary>
        public void Modes_modes_show_Sync(bool marshal = true)
        {
            // With the default argument this behaves like the async form apart from using Marshal
            // instead of MarshalAsync.
            if (marshal)
            {
                Log.Info("Sending event Modes modes_show");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_show"));
                });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_show"));
            }
        }
        /// <summary>
        /// 
        /// Sends event to Modes
        /// 
        /// 
        ///     
        /// </summary>
        public void Modes_modes_static()
        {
            Log.Info("Sending event Modes modes_static");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // Nothing in this class records which Modes event was sent last, so a caller that
                // needs the current mode must track it itself.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_static"));
            });
        }
        /// <summary>
        /// 
        /// Sends event to Modes
        /// 
        /// 
        ///     
        /// </summary>
        public void Modes_modes_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes modes_static");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_static"));
                });
            }
            else
            {
                // The unmarshalled send for modes_static, suitable where the caller is already in
                // a context that may touch the scene, since nothing here checks the thread.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_static"));
            }
        }
        /// <summary>
        /// 
        /// Sends event to Modes
        /// 
        /// 
        ///     
        /// </summary>
        public void Modes_modes_empty()
        {
            Log.Info("Sending event Modes modes_empty");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // "modes_empty" goes to the same Modes state machine as the other three mode
                // events. Each call builds its own ParamEvent.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_empty"));
            });
        }
        /// <summary>
        /// 
        /// Sends event to Modes
        /// 
        /// 
        ///     
        /// </summary>
        public void Modes_modes_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes modes_empty");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_empty"));
                });
            }
            else
            {
                // Direct path for modes_empty: no log line and no marshaller, so the event takes
                // effect inside this call.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_empty"));
            }
        }

        /// <summary>
        /// 
        /// Sends event to SoundStates
        /// 
        /// 
        ///     
        /// </summary>
        public void soundStates_bg_sound_stop()
        {
            Log.Info("Sending event soundStates bg_sound_stop");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // SoundStates hangs off Modes, not off mainFrameStates, so sound events are
                // addressed separately from the main frame events and do not pass through them.
                _soundStates.StateMachine.SendEvent(new ParamEvent<string>("bg_sound_stop"));
            });
        }
        /// <summary>
        /// 
        /// Sends event to SoundStates
        /// 
        /// 
        ///     
        /// </summary>
        public void soundStates_bg_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundStates bg_sound_stop");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _soundStates.StateMachine.SendEvent(new ParamEvent<string>("bg_sound_stop"));
                });
            }
            else
            {
                // Stopping background sound with marshal set to false sends immediately and skips
                // the log line that the marshalled branch writes.
                _soundStates.StateMachine.SendEvent(new ParamEvent<string>("bg_sound_stop"));
            }
        }
        /// <summary>
        /// 
        /// Sends event to SoundStates
        /// 
        /// 
        ///     
        /// </summary>
        public void soundStates_bg_sound_play()
        {
            Log.Info("Sending event soundStates bg_sound_play");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // bg_sound_play targets the same SoundStates machine as bg_sound_stop. Calling
                // both is left to the caller; this class does not pair them.
                _soundStates.StateMachine.SendEvent(new ParamEvent<string>("bg_sound_play"));
            });
        }
        /// <summary>
        /// 
        /// Sends event to SoundStates
        /// 
        /// 
        ///     
        /// </summary>
        public void soundStates_bg_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundStates bg_sound_play");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _soundStates.StateMachine.SendEvent(new ParamEvent<string>("bg_sound_play"));
                });
            }
            else
            {
                // Direct send of bg_sound_play, on the caller's thread with no marshalling.
                _soundStates.StateMachine.SendEvent(new ParamEvent<string>("bg_sound_play"));
            }
        }

        /// <summary>
        /// 
        /// Sends event to MainFrameStates
        /// 
        /// 
        ///     
        /// </summary>
        public void mainFrameStates_mainFrame_inactive()
        {
            Log.Info("Sending event mainFrameStates mainFrame_inactive");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // The event goes to MainFrameStates, the scope under which most of this view's
                // fields were found. This class does not itself send events to those children in
                // response.
                _mainFrameStates.StateMachine.SendEvent(new ParamEvent<string>("mainFrame_inactive"));
            });
        }
        /// <summary>
        /// 
        /// Sends event to MainFrameStates
        /// 
        /// 
        ///     
        /// </summary>
        public void mainFrameStates_mainFrame_inactive_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event mainFrameStates mainFrame_inactive");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _mainFrameStates.StateMachine.SendEvent(new ParamEvent<string>("mainFrame_inactive"));
                });
            }
            else
            {
                // Unmarshalled mainFrame_inactive: any exception from SendEvent surfaces in this
                // call instead of inside the marshaller.
                _mainFrameStates.StateMachine.SendEvent(new ParamEvent<string>("mainFrame_inactive"));
            }
        }
        /// <summary>
        /// 
        /// Sends event to MainFrameStates
        /// 
        /// 
        ///     
        /// </summary>
        public void mainFrameStates_mainFrame_active()
        {
            Log.Info("Sending event mainFrameStates mainFrame_active");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // mainFrame_active and mainFrame_inactive are separate methods with no flag
                // parameter, so a caller toggling the frame picks one method per state.
                _mainFrameStates.StateMachine.SendEvent(new ParamEvent<string>("mainFrame_active"));
            });
        }
        /// <summary>
        /// 
        /// Sends event to MainFrameStates
        /// 
        /// 
        ///     
        /// </summary>
        public void mainFrameStates_mainFrame_active_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event mainFrameStates mainFrame_active");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _mainFrameStates.StateMachine.SendEvent(new ParamEvent<string>("mainFrame_active"));
                });
            }
            else
            {
                _mainFrameStates.StateMachine.SendEvent(new ParamEvent<string>("mainFrame_active"));
            }
        }

        /// <summary>
        /// 
        /// Sends event to TimerStates
        /// 
        /// 
        ///     
        /// </summary>
        public void timerStates_timer_lastDay()
        {
            Log.Info("Sending event timerStates timer_lastDay");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // Changes only the TimerStates machine. The text of TimerText and
                // TimerText_lastDay is not touched here and must be written through those
                // properties.
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_lastDay"));
            });
        }
        /// <summary>
        /// 
        /// Sends event to TimerStates
        /// 
        /// 
        ///     
        /// </summary>
        public void timerStates_timer_lastDay_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates timer_lastDay");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_lastDay"));
                });
            }
            else
            {
                // Direct timer_lastDay send, with no log line, running in the caller's context.
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_lastDay"));
            }
        }
        /// <summary>
        /// 
        /// Sends event to TimerStates
        /// 
        /// 
        ///     
        /// </summary>
        public void timerStates_timer_hide()
        {
            Log.Info("Sending event timerStates timer_hide");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // timer_hide goes to the same TimerStates machine as timer_show and timer_lastDay;
                // the three share one target node.
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide"));
            });
        }
        /// <summary>
        /// 
        /// Sends event to TimerStates
        /// 
        /// 
        ///     
        /// </summary>
        public void timerStates_timer_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates timer_hide");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide"));
                });
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide"));
            }
        }
        /// <summary>
        /// 
        /// Sends event to TimerStates
        /// 
        /// 
        ///     
        /// </summary>
        public void timerStates_timer_show()
        {
            Log.Info("Sending event timerStates timer_show");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // Built the same way as timer_hide: log first, then a lambda that reads
                // _timerStates when it runs.
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_show"));
            });
        }
        /// <summary>
        /// 
        /// Sends event to TimerStates
        /// 
        /// 
        ///     
        /// </summary>
        public void timerStates_timer_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates timer_show");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_show"));
                });
            }
            else
            {
                // With marshal set to false, timer_show is sent at once and bypasses the logger.
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_show"));
            }
        }
        /// <summary>
        /// 
        /// Sends event to ProgressTooltipsStates
        /// 
        /// 
        ///     
        /// </summary>
        public void progressTooltipsStates_tooltip_reachHide_4()
        {
            Log.Info("Sending event progressTooltipsStates tooltip_reachHide_4");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // Each numbered reach tooltip has its own show and hide methods, and none takes an
                // index. A caller hiding tooltip 4 must call this method; the number lives only in
                // the literal "tooltip_reachHide_4".
                _progressTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_reachHide_4"));
            });
        }
        /// <summary>
        /// 
        /// Sends event to ProgressTooltipsStates
        /// 
        /// 
        ///     
        /// </summary>
        public void progressTooltipsStates_tooltip_reachHide_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event progressTooltipsStates tooltip_reachHide_4");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _progressTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_reachHide_4"));
                });
            }
            else
            {
                // Direct send of tooltip_reachHide_4 to ProgressTooltipsStates, with no
                // marshalling and no log line.
                _progressTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_reachHide_4"));
            }
        }
        /// <summary>
        /// 
        /// Sends event to ProgressTooltipsStates
        /// 
        /// 
        ///     
        /// </summary>
        public void progressTooltipsStates_tooltip_unlocksShow()
        {
            Log.Info("Sending event progressTooltipsStates tooltip_unlocksShow");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // The unlocks tooltip uses its own pair of events on the same
                // ProgressTooltipsStates machine as the numbered reach tooltips.
                _progressTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_unlocksShow"));
            });
        }
        /// <summary>
        /// 
        /// Sends event to ProgressTooltipsStates
        /// 
        /// 
        ///     
        /// </summary>
        public void progressTooltipsStates_tooltip_unlocksShow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event progressTooltipsStates tooltip_unlocksShow");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _progressTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_unlocksShow"));
                });
            }
            else
            {
                _progressTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_unlocksShow"));
            }
        }
        /// <summary>
        /// 
        /// Sends event to ProgressTooltipsStates
        /// 
        /// 
        ///     
        /// </summary>
        public void progressTooltipsStates_tooltip_unlocksHide()
        {
            Log.Info("Sending event progressTooltipsStates tooltip_unlocksHide");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // tooltip_unlocksHide is the counterpart of tooltip_unlocksShow; both are plain
                // string events with no payload beyond the name.
                _progressTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_unlocksHide"));
            });
        }
        /// <summary>
        /// 
        /// Sends event to ProgressTooltipsStates
        /// 
        /// 
        ///     
        /// </summary>
        public void progressTooltipsStates_tooltip_unlocksHide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event progressTooltipsStates tooltip_unlocksHide");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _progressTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_unlocksHide"));
                });
            }
            else
            {
                _progressTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_unlocksHide"));
            }
        }
        /// <summary>
        /// 
        /// Sends event to ProgressTooltipsStates
        /// 
        /// 
        ///     
        /// </summary>
        public void progressTooltipsStates_tooltip_reachShow_4()
        {
            Log.Info("Sending event progressTooltipsStates tooltip_reachShow_4");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // Shows tooltip 4. Its hide counterpart is
                // progressTooltipsStates_tooltip_reachHide_4, declared earlier in the class.
                _progressTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_reachShow_4"));
            });
        }
        /// <summary>
        /// 
        /// Sends event to ProgressTooltipsStates
        /// 
        /// 
        ///     
        /// </summary>
        public void progressTooltipsStates_tooltip_reachShow_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event progressTooltipsStates tooltip_reachShow_4");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _progressTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_reachShow_4"));
                });
            }
            else
            {
                _progressTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_reachShow_4"));
            }
        }
        /// <summary>
        /// 
        /// Sends event to ProgressTooltipsStates
        /// 
        /// 
        ///     
        /// </summary>
        public void progressTooltipsStates_tooltip_reachHide_3()
        {
            Log.Info("Sending event progressTooltipsStates tooltip_reachHide_3");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // Hides reach tooltip 3 on ProgressTooltipsStates. This is unrelated to
                // reachTooltip_3, which goes to the child ReachTooltipStates.
                _progressTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_reachHide_3"));
            });
        }
        /// <summary>
        /// 
        /// Sends event to ProgressTooltipsStates
        /// 
        /// 
        ///     
        /// </summary>
        public void progressTooltipsStates_tooltip_reachHide_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event progressTooltipsStates tooltip_reachHide_3");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _progressTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_reachHide_3"));
                });
            }
            else
            {
                _progressTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_reachHide_3"));
            }
        }
        /// <summary>
        /// 
        /// Sends event to ProgressTooltipsStates
        /// 
        /// 
        ///     
        /// </summary>
        public void progressTooltipsStates_tooltip_reachHide_2()
        {
            Log.Info("Sending event progressTooltipsStates tooltip_reachHide_2");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // Hides reach tooltip 2. As with the other numbered events, the index is fixed in
                // the string literal.
                _progressTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_reachHide_2"));
            });
        }
        /// <summary>
        /// 
        /// Sends event to ProgressTooltipsStates
        /// 
        /// 
        ///     
        /// </summary>
        public void progressTooltipsStates_tooltip_reachHide_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event progressTooltipsStates tooltip_reachHide_2");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _progressTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_reachHide_2"));
                });
            }
            else
            {
                _progressTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_reachHide_2"));
            }
        }
        /// <summary>
        /// 
        /// Sends event to ProgressTooltipsStates
        /// 
        /// 
        ///     
        /// </summary>
        public void progressTooltipsStates_tooltip_reachHide_1()
        {
            Log.Info("Sending event progressTooltipsStates tooltip_reachHide_1");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // Hides reach tooltip 1 through the shared ProgressTooltipsStates machine.
                _progressTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_reachHide_1"));
            });
        }
        /// <summary>
        /// 
        /// Sends event to ProgressTooltipsStates
        /// 
        /// 
        ///     
        /// </summary>
        public void progressTooltipsStates_tooltip_reachHide_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event progressTooltipsStates tooltip_reachHide_1");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _progressTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_reachHide_1"));
                });
            }
            else
            {
                // Direct tooltip_reachHide_1: no log line, no marshaller, and SendEvent runs
                // before this method returns.
                _progressTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_reachHide_1"));
            }
        }
        /// <summary>
        /// 
        /// Sends event to ProgressTooltipsStates
        /// 
        /// 
        ///     
        /// </summary>
        public void progressTooltipsStates_tooltip_reachHide_0()
        {
            Log.Info("Sending event progressTooltipsStates tooltip_reachHide_0");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // Hides reach tooltip 0, the lowest index among the numbered reach events.
                _progressTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_reachHide_0"));
            });
        }
        /// <summary>
        /// 
        /// Sends event to ProgressTooltipsStates
        /// 
        /// 
        ///     
        /// </summary>
        public void progressTooltipsStates_tooltip_reachHide_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event progressTooltipsStates tooltip_reachHide_0");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _progressTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_reachHide_0"));
                });
            }
            else
            {
                _progressTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_reachHide_0"));
            }
        }
        /// <summary>
        /// 
        /// Sends event to ProgressTooltipsStates
        /// 
        /// 
        ///     
        /// </summary>
        public void progressTooltipsStates_tooltip_reachShow_0()
        {
            Log.Info("Sending event progressTooltipsStates tooltip_reachShow_0");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // Shows reach tooltip 0. The reachShow methods run 0 to 4, matching the reachHide
                // methods.
                _progressTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_reachShow_0"));
            });
        }
        /// <summary>
        /// 
        /// Sends event to ProgressTooltipsStates
        /// 
        /// 
        ///     
        /// </summary>
        public void progressTooltipsStates_tooltip_reachShow_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event progressTooltipsStates tooltip_reachShow_0");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _progressTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_reachShow_0"));
                });
            }
            else
            {
                _progressTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_reachShow_0"));
            }
        }
        /// <summary>
        /// 
        /// Sends event to ProgressTooltipsStates
        /// 
        /// 
        ///     
        /// </summary>
        public void progressTooltipsStates_tooltip_reachShow_1()
        {
            Log.Info("Sending event progressTooltipsStates tooltip_reachShow_1");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // Shows reach tooltip 1, built like its siblings with only the literal changed.
                _progressTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_reachShow_1"));
            });
        }
        /// <summary>
        /// 
        /// Sends event to ProgressTooltipsStates
        /// 
        /// 
        ///     
        /// </summary>
        public void progressTooltipsStates_tooltip_reachShow_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event progressTooltipsStates tooltip_reachShow_1");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _progressTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_reachShow_1"));
                });
            }
            else
            {
                _progressTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_reachShow_1"));
            }
        }
        /// <summary>
        /// 
        /// Sends event to ProgressTooltipsStates
        /// 
        /// 
        ///     
        /// </summary>
        public void progressTooltipsStates_tooltip_reachShow_2()
        {
            Log.Info("Sending event progressTooltipsStates tooltip_reachShow_2");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // Shows reach tooltip 2 on ProgressTooltipsStates.
                _progressTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_reachShow_2"));
            });
        }
        /// <summary>
        /// 
        /// Sends event to ProgressTooltipsStates
        /// 
        /// 
        ///     
        /// </summary>
        public void progressTooltipsStates_tooltip_reachShow_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event progressTooltipsStates tooltip_reachShow_2");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _progressTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_reachShow_2"));
                });
            }
            else
            {
                _progressTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_reachShow_2"));
            }
        }
        /// <summary>
        /// 
        /// Sends event to ProgressTooltipsStates
        /// 
        /// 
        ///     
        /// </summary>
        public void progressTooltipsStates_tooltip_reachShow_3()
        {
            Log.Info("Sending event progressTooltipsStates tooltip_reachShow_3");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // Shows reach tooltip 3. Showing several numbered tooltips takes one call each.
                _progressTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_reachShow_3"));
            });
        }
        /// <summary>
        /// 
        /// Sends event to ProgressTooltipsStates
        /// 
        /// 
        ///     
        /// </summary>
        public void progressTooltipsStates_tooltip_reachShow_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event progressTooltipsStates tooltip_reachShow_3");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _progressTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_reachShow_3"));
                });
            }
            else
            {
                _progressTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_reachShow_3"));
            }
        }
        /// <summary>
        /// 
        /// Sends event to ProgressTooltipsStates
        /// 
        /// 
        ///     
        /// </summary>
        public void progressTooltipsStates_tooltip_empty()
        {
            Log.Info("Sending event progressTooltipsStates tooltip_empty");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // tooltip_empty goes to the same machine as every numbered show and hide event.
                _progressTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"));
            });
        }
        /// <summary>
        /// 
        /// Sends event to ProgressTooltipsStates
        /// 
        /// 
        ///     
        /// </summary>
        public void progressTooltipsStates_tooltip_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event progressTooltipsStates tooltip_empty");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _progressTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"));
                });
            }
            else
            {
                // Direct tooltip_empty send, with no marshalling and no log line.
                _progressTooltipsStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"));
            }
        }
        /// <summary>
        /// 
        /// Sends event to ReachTooltipStates
        /// 
        /// 
        ///     
        /// </summary>
        public void reachTooltipStates_reachTooltip_3()
        {
            Log.Info("Sending event reachTooltipStates reachTooltip_3");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // Sent to ReachTooltipStates, a child of ProgressTooltipsStates. It is separate
                // from the tooltip_reachShow_N events sent to the parent, and sending one does not
                // send the other.
                _reachTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("reachTooltip_3"));
            });
        }
        /// <summary>
        /// 
        /// Sends event to ReachTooltipStates
        /// 
        /// 
        ///     
        /// </summary>
        public void reachTooltipStates_reachTooltip_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reachTooltipStates reachTooltip_3");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _reachTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("reachTooltip_3"));
                });
            }
            else
            {
                // Direct reachTooltip_3: with marshal set to false, the call is not logged at all.
                _reachTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("reachTooltip_3"));
            }
        }
        /// <summary>
        /// 
        /// Sends event to ReachTooltipStates
        /// 
        /// 
        ///     
        /// </summary>
        public void reachTooltipStates_reachTooltip_2()
        {
            Log.Info("Sending event reachTooltipStates reachTooltip_2");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // ReachTooltipStates has events numbered 1 to 3 in this class, and no
                // reachTooltip_0 method exists here.
                _reachTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("reachTooltip_2"));
            });
        }
        /// <summary>
        /// 
        /// Sends event to ReachTooltipStates
        /// 
        /// 
        ///     
        /// </summary>
        public void reachTooltipStates_reachTooltip_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reachTooltipStates reachTooltip_2");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _reachTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("reachTooltip_2"));
                });
            }
            else
            {
                _reachTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("reachTooltip_2"));
            }
        }
        /// <summary>
        /// 
        /// Sends event to ReachTooltipStates
        /// 
        /// 
        ///     
        /// </summary>
        public void reachTooltipStates_reachTooltip_1()
        {
            Log.Info("Sending event reachTooltipStates reachTooltip_1");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // reachTooltip_1 goes through the same lambda pattern, reading _reachTooltipStates
                // when the marshalled work runs.
                _reachTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("reachTooltip_1"));
            });
        }
        /// <summary>
        /// 
        /// Sends event to ReachTooltipStates
        /// 
        /// 
        ///     
        /// </summary>
        public void reachTooltipStates_reachTooltip_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reachTooltipStates reachTooltip_1");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _reachTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("reachTooltip_1"));
                });
            }
            else
            {
                _reachTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("reachTooltip_1"));
            }
        }

        /// <summary>
        /// 
        /// Sends event to GiftTextStates_2
        /// 
        /// 
        ///     
        /// </summary>
        public void giftTextStates_2_text_itemGift()
        {
            Log.Info("Sending event giftTextStates_2 text_itemGift");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // Sent to slot 2 only. The same text_itemGift name is sent separately to slots 1
                // and 0, and each call reaches just its own slot's state machine.
                _giftTextStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift"));
            });
        }
        /// <summary>
        /// 
        /// Sends event to GiftTextStates_2
        /// 
        /// 
        ///     
        /// </summary>
        public void giftTextStates_2_text_itemGift_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event giftTextStates_2 text_itemGift");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _giftTextStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift"));
                });
            }
            else
            {
                _giftTextStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift"));
            }
        }
        /// <summary>
        /// 
        /// Sends event to GiftTextStates_2
        /// 
        /// 
        ///     
        /// </summary>
        public void giftTextStates_2_text_coins()
        {
            Log.Info("Sending event giftTextStates_2 text_coins");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // text_coins for slot 2. Updating all three slots to coins takes three calls, one
                // per giftTextStates method.
                _giftTextStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_coins"));
            });
        }
        /// <summary>
        /// 
        /// Sends event to GiftTextStates_2
        /// 
        /// 
        ///     
        /// </summary>
        public void giftTextStates_2_text_coins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event giftTextStates_2 text_coins");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _giftTextStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_coins"));
                });
            }
            else
            {
                // Direct text_coins for slot 2, on the caller's thread with no log line.
                _giftTextStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_coins"));
            }
        }

        /// <summary>
        /// 
        /// Sends event to GiftTextStates_1
        /// 
        /// 
        ///     
        /// </summary>
        public void giftTextStates_1_text_itemGift()
        {
            Log.Info("Sending event giftTextStates_1 text_itemGift");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // Slot 1's text_itemGift. The target differs from the slot 2 method only in the
                // field read inside the lambda.
                _giftTextStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift"));
            });
        }
        /// <summary>
        /// 
        /// Sends event to GiftTextStates_1
        /// 
        /// 
        ///     
        /// </summary>
        public void giftTextStates_1_text_itemGift_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event giftTextStates_1 text_itemGift");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _giftTextStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift"));
                });
            }
            else
            {
                _giftTextStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift"));
            }
        }
        /// <summary>
        /// 
        /// Sends event to GiftTextStates_1
        /// 
        /// 
        ///     
        /// </summary>
        public void giftTextStates_1_text_coins()
        {
            Log.Info("Sending event giftTextStates_1 text_coins");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // Slot 1's text_coins. The amount shown in GiftTextStates_1giftAmount is not
                // changed by this event.
                _giftTextStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_coins"));
            });
        }
        /// <summary>
        /// 
        /// Sends event to GiftTextStates_1
        /// 
        /// 
        ///     
        /// </summary>
        public void giftTextStates_1_text_coins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event giftTextStates_1 text_coins");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _giftTextStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_coins"));
                });
            }
            else
            {
                _giftTextStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_coins"));
            }
        }

        /// <summary>
        /// 
        /// Sends event to GiftTextStates_0
        /// 
        /// 
        ///     
        /// </summary>
        public void giftTextStates_0_text_itemGift()
        {
            Log.Info("Sending event giftTextStates_0 text_itemGift");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // Slot 0's text_itemGift, sent to the giftTextStates_0 state machine.
                _giftTextStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift"));
            });
        }
        /// <summary>
        /// 
        /// Sends event to GiftTextStates_0
        /// 
        /// 
        ///     
        /// </summary>
        public void giftTextStates_0_text_itemGift_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event giftTextStates_0 text_itemGift");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _giftTextStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift"));
                });
            }
            else
            {
                _giftTextStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift"));
            }
        }
        /// <summary>
        /// 
        /// Sends event to GiftTextStates_0
        /// 
        /// 
        ///     
        /// </summary>
        public void giftTextStates_0_text_coins()
        {
            Log.Info("Sending event giftTextStates_0 text_coins");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // Slot 0's text_coins; the log text names the slot so that sends to different
                // slots can be told apart.
                _giftTextStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_coins"));
            });
        }
        /// <summary>
        /// 
        /// Sends event to GiftTextStates_0
        /// 
        /// 
        ///     
        /// </summary>
        public void giftTextStates_0_text_coins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event giftTextStates_0 text_coins");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _giftTextStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_coins"));
                });
            }
            else
            {
                // Direct text_coins for slot 0, without marshalling or logging.
                _giftTextStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_coins"));
            }
        }

        /// <summary>
        /// 
        /// Sends event to Tutorial
        /// 
        /// 
        ///     
        /// </summary>
        public void tutorial_tutorial_1_2()
        {
            Log.Info("Sending event tutorial tutorial_1_2");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // tutorial_1_2 goes to the Tutorial state machine. The class keeps no tutorial
                // step, so the caller decides which tutorial event to send next.
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1_2"));
            });
        }
        /// <summary>
        /// 
        /// Sends event to Tutorial
        /// 
        /// 
        ///     
        /// </summary>
        public void tutorial_tutorial_1_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_1_2");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1_2"));
                });
            }
            else
            {
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1_2"));
            }
        }
        /// <summary>
        /// 
        /// Sends event to Tutorial
        /// 
        /// 
        ///     
        /// </summary>
        public void tutorial_tutorial_0_1()
        {
            Log.Info("Sending event tutorial tutorial_0_1");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // tutorial_0_1 is built like the other tutorial events, with only the literal
                // string differing.
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_0_1"));
            });
        }
        /// <summary>
        /// 
        /// Sends event to Tutorial
        /// 
        /// 
        ///     
        /// </summary>
        public void tutorial_tutorial_0_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_0_1");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_0_1"));
                });
            }
            else
            {
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_0_1"));
            }
        }
        /// <summary>
        /// 
        /// Sends event to Tutorial
        /// 
        /// 
        ///     
        /// </summary>
        public void tutorial_tutorial_0()
        {
            Log.Info("Sending event tutorial tutorial_0");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // tutorial_0 is another event on the same Tutorial machine; calling it does not
                // reset anything in this class.
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_0"));
            });
        }
        /// <summary>
        /// 
        /// Sends event to Tutorial
        /// 
        /// 
        ///     
        /// </summary>
        public void tutorial_tutorial_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_0");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_0"));
                });
            }
            else
            {
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_0"));
            }
        }
        /// <summary>
        /// 
        /// Sends event to Tutorial
        /// 
        /// 
        ///     
        /// </summary>
        public void tutorial_tutorial_2_end()
        {
            Log.Info("Sending event tutorial tutorial_2_end");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // tutorial_2_end is sent like the others; nothing here unsubscribes or hides
                // tutorial nodes after it.
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2_end"));
            });
        }
        /// <summary>
        /// 
        /// Sends event to Tutorial
        /// 
        /// 
        ///     
        /// </summary>
        public void tutorial_tutorial_2_end_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_2_end");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2_end"));
                });
            }
            else
            {
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2_end"));
            }
        }
        /// <summary>
        /// 
        /// Sends event to Tutorial
        /// 
        /// 
        ///     
        /// </summary>
        public void tutorial_tutorial_empty()
        {
            Log.Info("Sending event tutorial tutorial_empty");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // tutorial_empty is sent to the Tutorial machine in the same way as the numbered
                // tutorial events.
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_empty"));
            });
        }
        /// <summary>
        /// 
        /// Sends event to Tutorial
        /// 
        /// 
        ///     
        /// </summary>
        public void tutorial_tutorial_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_empty");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_empty"));
                });
            }
            else
            {
                // Direct tutorial_empty send: immediate and unlogged.
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_empty"));
            }
        }

        /// <summary>
        /// 
        /// Sends event to SliderStates
        /// 
        /// 
        ///     
        /// </summary>
        public void sliderStates_slider_active()
        {
            Log.Info("Sending event sliderStates slider_active");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // slider_active goes to SliderStates, the parent found before Slider, not to the
                // Slider node itself.
                _sliderStates.StateMachine.SendEvent(new ParamEvent<string>("slider_active"));
            });
        }
        /// <summary>
        /// 
        /// Sends event to SliderStates
        /// 
        /// 
        ///     
        /// </summary>
        public void sliderStates_slider_active_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sliderStates slider_active");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _sliderStates.StateMachine.SendEvent(new ParamEvent<string>("slider_active"));
                });
            }
            else
            {
                _sliderStates.StateMachine.SendEvent(new ParamEvent<string>("slider_active"));
            }
        }
        /// <summary>
        /// 
        /// Sends event to SliderStates
        /// 
        /// 
        ///     
        /// </summary>
        public void sliderStates_sloder_inactive()
        {
            Log.Info("Sending event sliderStates sloder_inactive");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // The event string is "sloder_inactive", spelled the same as the method name; the
                // state machine receives exactly this literal.
                _sliderStates.StateMachine.SendEvent(new ParamEvent<string>("sloder_inactive"));
            });
        }
        /// <summary>
        /// 
        /// Sends event to SliderStates
        /// 
        /// 
        ///     
        /// </summary>
        public void sliderStates_sloder_inactive_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sliderStates sloder_inactive");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _sliderStates.StateMachine.SendEvent(new ParamEvent<string>("sloder_inactive"));
                });
            }
            else
            {
                // Direct sloder_inactive send, with no marshalling and no log line.
                _sliderStates.StateMachine.SendEvent(new ParamEvent<string>("sloder_inactive"));
            }
        }

        /// <summary>
        /// 
        /// Sends event to ItemAreaMaskStates
        /// 
        /// 
        ///     
        /// </summary>
        public void itemAreaMaskStates_user_move()
        {
            Log.Info("Sending event itemAreaMaskStates user_move");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // user_move targets ItemAreaMaskStates, the parent of RegularItemArea, rather than
                // either item area node.
                _itemAreaMaskStates.StateMachine.SendEvent(new ParamEvent<string>("user_move"));
            });
        }
        /// <summary>
        /// 
        /// Sends event to ItemAreaMaskStates
        /// 
        /// 
        ///     
        /// </summary>
        public void itemAreaMaskStates_user_move_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event itemAreaMaskStates user_move");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _itemAreaMaskStates.StateMachine.SendEvent(new ParamEvent<string>("user_move"));
                });
            }
            else
            {
                _itemAreaMaskStates.StateMachine.SendEvent(new ParamEvent<string>("user_move"));
            }
        }
        /// <summary>
        /// 
        /// Sends event to ItemAreaMaskStates
        /// 
        /// 
        ///     
        /// </summary>
        public void itemAreaMaskStates_user_bottom()
        {
            Log.Info("Sending event itemAreaMaskStates user_bottom");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // user_bottom is sent on the same machine as user_move and user_top, one event per
                // call.
                _itemAreaMaskStates.StateMachine.SendEvent(new ParamEvent<string>("user_bottom"));
            });
        }
        /// <summary>
        /// 
        /// Sends event to ItemAreaMaskStates
        /// 
        /// 
        ///     
        /// </summary>
        public void itemAreaMaskStates_user_bottom_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event itemAreaMaskStates user_bottom");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _itemAreaMaskStates.StateMachine.SendEvent(new ParamEvent<string>("user_bottom"));
                });
            }
            else
            {
                _itemAreaMaskStates.StateMachine.SendEvent(new ParamEvent<string>("user_bottom"));
            }
        }
        /// <summary>
        /// 
        /// Sends event to ItemAreaMaskStates
        /// 
        /// 
        ///     
        /// </summary>
        public void itemAreaMaskStates_user_top()
        {
            Log.Info("Sending event itemAreaMaskStates user_top");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // user_top is built like the other mask events, with the literal as the only
                // change.
                _itemAreaMaskStates.StateMachine.SendEvent(new ParamEvent<string>("user_top"));
            });
        }
        /// <summary>
        /// 
        /// Sends event to ItemAreaMaskStates
        /// 
        /// 
        ///     
        /// </summary>
        public void itemAreaMaskStates_user_top_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event itemAreaMaskStates user_top");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _itemAreaMaskStates.StateMachine.SendEvent(new ParamEvent<string>("user_top"));
                });
            }
            else
            {
                // Direct user_top send, running inside this call on the caller's thread.
                _itemAreaMaskStates.StateMachine.SendEvent(new ParamEvent<string>("user_top"));
            }
        }

        /// <summary>
        /// 
        /// Sends event to InfoBtn
        /// 
        /// 
        ///     
        /// </summary>
        public void infoBtn_play_sound()
        {
            Log.Info("Sending event infoBtn play_sound");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // play_sound goes to the info button's own state machine; the close button has a
                // separate method with the same event name.
                _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            });
        }
        /// <summary>
        /// 
        /// Sends event to InfoBtn
        /// 
        /// 
        ///     
        /// </summary>
        public void infoBtn_play_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event infoBtn play_sound");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
                });
            }
            else
            {
                _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }
        /// <summary>
        /// 
        /// Sends event to InfoBtn
        /// 
        /// 
        ///     
        /// </summary>
        public void infoBtn_stop_sound()
        {
            Log.Info("Sending event infoBtn stop_sound");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // stop_sound for the info button. It neither touches the Clicked subscription nor
                // raises infoBtnClicked.
                _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            });
        }
        /// <summary>
        /// 
        /// Sends event to InfoBtn
        /// 
        /// 
        ///     
        /// </summary>
        public void infoBtn_stop_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event infoBtn stop_sound");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
                });
            }
            else
            {
                // Direct stop_sound to the info button, unlogged.
                _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }

        /// <summary>
        /// 
        /// Sends event to CloseBtn
        /// 
        /// 
        ///     
        /// </summary>
        public void closeBtn_play_sound()
        {
            Log.Info("Sending event closeBtn play_sound");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // Same event name as infoBtn_play_sound but a different target node, so the two
                // buttons' sounds are driven independently.
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            });
        }
        /// <summary>
        /// 
        /// Sends event to CloseBtn
        /// 
        /// 
        ///     
        /// </summary>
        public void closeBtn_play_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn play_sound");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
                });
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }
        /// <summary>
        /// 
        /// Sends event to CloseBtn
        /// 
        /// 
        ///     
        /// </summary>
        public void closeBtn_stop_sound()
        {
            Log.Info("Sending event closeBtn stop_sound");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // stop_sound for the close button through MarshalAsync.
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            });
        }
        /// <summary>
        /// 
        /// Sends event to CloseBtn
        /// 
        /// 
        ///     
        /// </summary>
        public void closeBtn_stop_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn stop_sound");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
                });
            }
            else
            {
                // Direct stop_sound to the close button, with no marshalling.
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }



        /// <summary>
        /// Handles event infoBtnClicked
        /// </summary>
        protected virtual void OninfoBtnClicked()
        {
            // Runs whenever _infoBtn raises Clicked, through the subscription made at the end of
            // InitializeComponent. The click is logged even when nobody listens.
            Log.Info("infoBtnClicked");
            // With no subscribers the event field is null, so the click stops at the log line.
            // Because the method is virtual, a derived override that does not call base raises
            // nothing.
            if (infoBtnClicked != null)
            {
                // Invokes every handler added to infoBtnClicked, in the thread the button raised
                // Clicked on; no marshalling is applied here.
                infoBtnClicked();
            }
        }

        /// <summary>
        /// Handles event closeBtnClicked
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            // Runs whenever _closeBtn raises Clicked. It follows the same log, check and invoke
            // steps as the info handler.
            Log.Info("closeBtnClicked");
            // A null check stands in for "no subscribers"; without it, invoking the empty event
            // would throw NullReferenceException.
            if (closeBtnClicked != null)
            {
                // Forwards the click to closeBtnClicked subscribers with no arguments, matching
                // the System.Action signature.
                closeBtnClicked();
            }
        }

        /// <summary>
        /// See Pulse.Components.GameComponent.Dispose()
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Logs every Dispose call, whatever the value of disposing.
            Log.Trace("Dispose");
            // The null checks let Dispose run even if the button fields were never set.
            // Unsubscribing happens for both values of disposing.
            if (_infoBtn != null)
        		_infoBtn.Clicked-=OninfoBtnClicked;
            // Detaches the close handler so the button no longer calls into this view after
            // disposal.
            if (_closeBtn != null)
        		_closeBtn.Clicked-=OncloseBtnClicked;

            // The base disposal runs last, after both handlers are removed, so neither button
            // handler is still attached when the base disposal runs.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Logger instance
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("TournamentsViewBase");
        
    }
}
