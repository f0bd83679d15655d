/*
 * Wraps a loaded scene node tree as a tournament player item view. The constructor adopts the
 * given root as a child, copies its bounding rectangle and binds named descendants to typed
 * fields, throwing ViewVerificationException as soon as one is missing. Callers then read those
 * nodes through read-only properties and drive their state machines by sending fixed string
 * events, either through ContextMarshaller.MarshalAsync, through ContextMarshaller.Marshal, or
 * directly. Clicks on the player button are forwarded to the public playerBtnClicked event, and
 * Dispose removes that subscription. Every lookup happens once, in the constructor, so all helpers
 * and properties rely on the fields already being set.
 */
using System;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using MetroLog;
using Solrivex.Common.View;



namespace Solrivex.FeaturePlugins.Tournaments.BaseViews
{
    /// <summary>
    /// Base for the player item view. Subclasses can override OnInitialize, OnDeinitialize,
    /// OnplayerBtnClicked and Dispose, and should call the base versions so that logging, event
    /// forwarding and unsubscription still run.
    /// </summary>
    public class TournamentsplayerItemViewBase : Pulse.Scene.Node
	{
        
        /// <summary>
        /// Static, so every player item writes its trace and info messages to one logger named
        /// after the class.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("TournamentsplayerItemViewBase");
        #region Scene objects

        
        /// <summary>
        /// The node passed to the constructor, kept as the starting point for the searches and
        /// exposed as SceneRoot. It is a child of this node, not this node itself.
        /// </summary>
        protected Pulse.Scene.Node _root;
        
        /// <summary>
        /// Found directly under _root. Most other fields are searched for beneath it, so it has to
        /// be bound before them.
        /// </summary>
        protected Pulse.Scene.Node _modes;
        
        /// <summary>
        /// Its Clicked event is wired to OnplayerBtnClicked as the last step of InitializeComponent
        /// and unwired in Dispose.
        /// </summary>
        protected Pulse.Scene.ButtonNode _playerBtn;
        
        /// <summary>
        /// Target of the five tooltip_* events sent by the helpers below.
        /// </summary>
        protected Pulse.Scene.Node _tooltipStates;
        
        protected Pulse.Scene.TtfTextNode _playerName;
        
        /// <summary>
        /// Parent of the three gift text state nodes and the three gift holders, and target of the
        /// gifts_1, gifts_2, gifts_3 and gifts_empty events.
        /// </summary>
        protected Pulse.Scene.Node _giftStates;
        
        protected Pulse.Scene.Node _giftTextStates_2;
        
        /// <summary>
        /// A node named giftAmount exists under each giftTextStates_N. This one is found by
        /// searching only inside _giftTextStates_2, which keeps the three amounts apart.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _giftTextStates_2giftAmount;
        
        protected Pulse.Scene.Node _giftTextStates_1;
        
        /// <summary>
        /// Same name as the other two amount nodes, bound by searching only inside
        /// _giftTextStates_1.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _giftTextStates_1giftAmount;
        
        /// <summary>
        /// The gift holders get no state helpers here. Callers reach them only through the
        /// GiftHolder_N properties.
        /// </summary>
        protected Pulse.Scene.Node _giftHolder_2;
        
        protected Pulse.Scene.Node _giftTextStates_0;
        
        /// <summary>
        /// Bound by searching only inside _giftTextStates_0.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _giftTextStates_0giftAmount;
        
        protected Pulse.Scene.Node _giftHolder_1;
        
        protected Pulse.Scene.Node _giftHolder_0;
        
        /// <summary>
        /// Looked up under _modes, not under _giftStates, even though its type matches the gift
        /// amounts.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _itemAmount;
        
        /// <summary>
        /// Target of the place_1, place_2, place_3 and place_another events. Its child placeText is
        /// bound to _placeText.
        /// </summary>
        protected Pulse.Scene.Node _userPlaceStates;
        
        protected Pulse.Scene.BitmapTextNode _placeText;
        
        protected Pulse.Scene.Node _vipStates;
        
        /// <summary>
        /// Target of avatar_holder and avatar_default. It is also the search scope for _avatar.
        /// </summary>
        protected Pulse.Scene.Node _avatarStates;
        
        protected Pulse.Scene.Node _avatar;
        #endregion
        #region Properties
        
        /// <summary>
        /// Returns the wrapped root, not this wrapper, so code that needs the loaded layout itself
        /// should use this property.
        /// </summary>
        public Pulse.Scene.Node SceneRoot
        {
            get
            {
                return _root;
            }
        }
        
        /// <summary>
        /// Like every property below, this is a plain getter over a field set in the constructor.
        /// None of them returns null after construction succeeds, because InitializeComponent
        /// throws for any node it cannot find and nothing here clears the fields afterward.
        /// </summary>
        public Pulse.Scene.Node Modes
        {
            get
            {
                return _modes;
            }
        }
        
        public Pulse.Scene.ButtonNode PlayerBtn
        {
            get
            {
                return _playerBtn;
            }
        }
        
        public Pulse.Scene.Node TooltipStates
        {
            get
            {
                return _tooltipStates;
            }
        }
        
        public Pulse.Scene.TtfTextNode PlayerName
        {
            get
            {
                return _playerName;
            }
        }
        
        public Pulse.Scene.Node GiftStates
        {
            get
            {
                return _giftStates;
            }
        }
        
        public Pulse.Scene.Node GiftTextStates_2
        {
            get
            {
                return _giftTextStates_2;
            }
        }
        
        /// <summary>
        /// One of three giftAmount nodes. The suffix in the property name shows which gift text
        /// state it was found in.
        /// </summary>
        public Pulse.Scene.BitmapTextNode GiftTextStates_2giftAmount
        {
            get
            {
                return _giftTextStates_2giftAmount;
            }
        }
        
        public Pulse.Scene.Node GiftTextStates_1
        {
            get
            {
                return _giftTextStates_1;
            }
        }
        
        public Pulse.Scene.BitmapTextNode GiftTextStates_1giftAmount
        {
            get
            {
                return _giftTextStates_1giftAmount;
            }
        }
        
        public Pulse.Scene.Node GiftHolder_2
        {
            get
            {
                return _giftHolder_2;
            }
        }
        
        public Pulse.Scene.Node GiftTextStates_0
        {
            get
            {
                return _giftTextStates_0;
            }
        }
        
        public Pulse.Scene.BitmapTextNode GiftTextStates_0giftAmount
        {
            get
            {
                return _giftTextStates_0giftAmount;
            }
        }
        
        public Pulse.Scene.Node GiftHolder_1
        {
            get
            {
                return _giftHolder_1;
            }
        }
        
        public Pulse.Scene.Node GiftHolder_0
        {
            get
            {
                return _giftHolder_0;
            }
        }
        
        public Pulse.Scene.BitmapTextNode ItemAmount
        {
            get
            {
                return _itemAmount;
            }
        }
        
        public Pulse.Scene.Node UserPlaceStates
        {
            get
            {
                return _userPlaceStates;
            }
        }
        
        /// <summary>
        /// The text node inside UserPlaceStates. No helper writes to it, so callers set its text
        /// themselves.
        /// </summary>
        public Pulse.Scene.BitmapTextNode PlaceText
        {
            get
            {
                return _placeText;
            }
        }
        
        public Pulse.Scene.Node VipStates
        {
            get
            {
                return _vipStates;
            }
        }
        
        public Pulse.Scene.Node AvatarStates
        {
            get
            {
                return _avatarStates;
            }
        }
        
        public Pulse.Scene.Node Avatar
        {
            get
            {
                return _avatar;
            }
        }
        #endregion
        #region Events
        
        /// <summary>
        /// Raised with no arguments after each click on _playerBtn, via OnplayerBtnClicked. It
        /// stays null until something subscribes.
        /// </summary>
        public event Action playerBtnClicked;
        #endregion
        
        /// <summary>
        /// The base Node takes its Game and ContentManager from root, so a null root throws
        /// NullReferenceException before any logging. Construction either binds every named node or
        /// throws, so callers never receive a half-bound view.
        /// </summary>
        public TournamentsplayerItemViewBase(Node root) : base(
            root.Game, 
            root.ContentManager)
        {
            Log.Trace("Constructor");

#region Scene nodes initialization
            
            // Copies the root's rectangle before the root is attached, so this wrapper reports the
            // same bounds as the layout it hosts. For example, a root whose rect is 400 wide and
            // 80 tall leaves this node at 400 by 80 as well.
            this.BoundingRect = root.BoundingRect;
            // Puts the loaded layout inside this node's subtree. The searches in
            // InitializeComponent start from root itself, not from this node.
            this.AddChild(root);
            // Binds the fields and subscribes to the button click. Any ViewVerificationException
            // it throws escapes the constructor unchanged.
            InitializeComponent(root);
#endregion

            
        }
        
        /// <summary>
        /// Adds a trace entry and then defers to the base. Overrides should keep the base call.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            base.OnInitialize();
        }
        
        /// <summary>
        /// Mirrors OnInitialize: a trace entry, then the base deinitialization.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");

            base.OnDeinitialize();
        }
        
        #region ContentLoader initialization and field assigment
        /// <summary>
        /// Binds each field by name with BfSearch, scoped to the nearest parent field already
        /// bound, and checks each result at once. Each null check has to stay directly after its
        /// lookup, because a later search may start from that field. For example, the placeText
        /// search runs on _userPlaceStates, so a missing userPlaceStates throws
        /// ViewVerificationException naming _userPlaceStates rather than failing with a
        /// NullReferenceException. The click subscription is added last, so it only exists when
        /// every node was found.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            #region root fields initialization
            _root = root;
            _modes = this._root.BfSearch<Pulse.Scene.Node>("Modes");
            if (this._modes == null) throw new ViewVerificationException("Can not find field _modes");
            _playerBtn = this._modes.BfSearch<Pulse.Scene.ButtonNode>("playerBtn");
            if (this._playerBtn == null) throw new ViewVerificationException("Can not find field _playerBtn");
            _tooltipStates = this._modes.BfSearch<Pulse.Scene.Node>("tooltipStates");
            if (this._tooltipStates == null) throw new ViewVerificationException("Can not find field _tooltipStates");
            _playerName = this._modes.BfSearch<Pulse.Scene.TtfTextNode>("playerName");
            if (this._playerName == null) throw new ViewVerificationException("Can not find field _playerName");
            _giftStates = this._modes.BfSearch<Pulse.Scene.Node>("giftStates");
            if (this._giftStates == null) throw new ViewVerificationException("Can not find field _giftStates");
            _giftTextStates_2 = this._giftStates.BfSearch<Pulse.Scene.Node>("giftTextStates_2");
            if (this._giftTextStates_2 == null) throw new ViewVerificationException("Can not find field _giftTextStates_2");
            _giftTextStates_2giftAmount = this._giftTextStates_2.BfSearch<Pulse.Scene.BitmapTextNode>("giftAmount");
            if (this._giftTextStates_2giftAmount == null) throw new ViewVerificationException("Can not find field _giftTextStates_2giftAmount");
            _giftTextStates_1 = this._giftStates.BfSearch<Pulse.Scene.Node>("giftTextStates_1");
            if (this._giftTextStates_1 == null) throw new ViewVerificationException("Can not find field _giftTextStates_1");
            _giftTextStates_1giftAmount = this._giftTextStates_1.BfSearch<Pulse.Scene.BitmapTextNode>("giftAmount");
            if (this._giftTextStates_1giftAmount == null) throw new ViewVerificationException("Can not find field _giftTextStates_1giftAmount");
            _giftHolder_2 = this._giftStates.BfSearch<Pulse.Scene.Node>("giftHolder_2");
            if (this._giftHolder_2 == null) throw new ViewVerificationException("Can not find field _giftHolder_2");
            _giftTextStates_0 = this._giftStates.BfSearch<Pulse.Scene.Node>("giftTextStates_0");
            if (this._giftTextStates_0 == null) throw new ViewVerificationException("Can not find field _giftTextStates_0");
            _giftTextStates_0giftAmount = this._giftTextStates_0.BfSearch<Pulse.Scene.BitmapTextNode>("giftAmount");
            if (this._giftTextStates_0giftAmount == null) throw new ViewVerificationException("Can not find field _giftTextStates_0giftAmount");
            _giftHolder_1 = this._giftStates.BfSearch<Pulse.Scene.Node>("giftHolder_1");
            if (this._giftHolder_1 == null) throw new ViewVerificationException("Can not find field _giftHolder_1");
            _giftHolder_0 = this._giftStates.BfSearch<Pulse.Scene.Node>("giftHolder_0");
            if (this._giftHolder_0 == null) throw new ViewVerificationException("Can not find field _giftHolder_0");
            _itemAmount = this._modes.BfSearch<Pulse.Scene.BitmapTextNode>("itemAmount");
            if (this._itemAmount == null) throw new ViewVerificationException("Can not find field _itemAmount");
            _userPlaceStates = this._modes.BfSearch<Pulse.Scene.Node>("userPlaceStates");
            if (this._userPlaceStates == null) throw new ViewVerificationException("Can not find field _userPlaceStates");
            _placeText = this._userPlaceStates.BfSearch<Pulse.Scene.BitmapTextNode>("placeText");
            if (this._placeText == null) throw new ViewVerificationException("Can not find field _placeText");
            _vipStates = this._modes.BfSearch<Pulse.Scene.Node>("vipStates");
            if (this._vipStates == null) throw new ViewVerificationException("Can not find field _vipStates");
            _avatarStates = this._modes.BfSearch<Pulse.Scene.Node>("avatarStates");
            if (this._avatarStates == null) throw new ViewVerificationException("Can not find field _avatarStates");
            _avatar = this._avatarStates.BfSearch<Pulse.Scene.Node>("avatar");
            if (this._avatar == null) throw new ViewVerificationException("Can not find field _avatar");

            this._playerBtn.Clicked += this.OnplayerBtnClicked;
            #endregion

        }
        #endregion
        
        #region State helpers methods
        /// <summary>
        /// Logs, then hands the modes_hide send to ContextMarshaller.MarshalAsync together with
        /// this view's Game. The lambda reads this._modes when it executes, and the log line is
        /// written before that, whatever the marshaller does.
        /// </summary>
        public void Modes_modes_hide()
        {
            Log.Info("Sending event Modes modes_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => this._modes.StateMachine.SendEvent(new ParamEvent<string>("modes_hide")));
        }

        /// <summary>
        /// With marshal true (the default), it logs and sends modes_hide through
        /// ContextMarshaller.Marshal. With marshal false, it sends the event directly on the
        /// calling thread and writes no log line. Every _Sync helper below follows this same
        /// switch.
        /// </summary>
        public void Modes_modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes modes_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => this._modes.StateMachine.SendEvent(new ParamEvent<string>("modes_hide")));
            }
            else
            {
                this._modes.StateMachine.SendEvent(new ParamEvent<string>("modes_hide"));
            }
        }
        
        /// <summary>
        /// Sends modes_show to _modes. The string is plain data, so it has to match the event name
        /// in the _modes state machine exactly, and a typo is not caught at compile time.
        /// </summary>
        public void Modes_modes_show()
        {
            Log.Info("Sending event Modes modes_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => this._modes.StateMachine.SendEvent(new ParamEvent<string>("modes_show")));
        }

        /// <summary>
        /// Sends modes_show with the same marshal switch as Modes_modes_hide_Sync.
        /// </summary>
        public void Modes_modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes modes_show");
                Pulse.ContextMarshaller.Marshal(Game, () => this._modes.StateMachine.SendEvent(new ParamEvent<string>("modes_show")));
            }
            else
            {
                this._modes.StateMachine.SendEvent(new ParamEvent<string>("modes_show"));
            }
        }
        
        /// <summary>
        /// The tooltip node accepts five separate events: tooltip_stayAheadShow,
        /// tooltip_stayAheadHide, tooltip_tutorialShow, tooltip_tutorialHide and tooltip_empty.
        /// Which state each one leads to is defined by the state machine, not by this class.
        /// </summary>
        public void tooltipStates_tooltip_stayAheadShow()
        {
            Log.Info("Sending event tooltipStates tooltip_stayAheadShow");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_stayAheadShow")));
        }

        /// <summary>
        /// Sends tooltip_stayAheadShow, marshalled through Marshal or sent directly depending on
        /// the marshal flag.
        /// </summary>
        public void tooltipStates_tooltip_stayAheadShow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates tooltip_stayAheadShow");
                Pulse.ContextMarshaller.Marshal(Game, () => this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_stayAheadShow")));
            }
            else
            {
                this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_stayAheadShow"));
            }
        }
        
        /// <summary>
        /// Sends tooltip_tutorialShow to _tooltipStates, queued through MarshalAsync like the other
        /// non-Sync helpers.
        /// </summary>
        public void tooltipStates_tooltip_tutorialShow()
        {
            Log.Info("Sending event tooltipStates tooltip_tutorialShow");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_tutorialShow")));
        }

        /// <summary>
        /// Sends tooltip_tutorialShow with the marshal switch. The direct branch writes no log
        /// entry.
        /// </summary>
        public void tooltipStates_tooltip_tutorialShow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates tooltip_tutorialShow");
                Pulse.ContextMarshaller.Marshal(Game, () => this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_tutorialShow")));
            }
            else
            {
                this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_tutorialShow"));
            }
        }
        
        /// <summary>
        /// Sends tooltip_tutorialHide, queued through MarshalAsync.
        /// </summary>
        public void tooltipStates_tooltip_tutorialHide()
        {
            Log.Info("Sending event tooltipStates tooltip_tutorialHide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_tutorialHide")));
        }

        /// <summary>
        /// Sends tooltip_tutorialHide with the marshal switch.
        /// </summary>
        public void tooltipStates_tooltip_tutorialHide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates tooltip_tutorialHide");
                Pulse.ContextMarshaller.Marshal(Game, () => this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_tutorialHide")));
            }
            else
            {
                this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_tutorialHide"));
            }
        }
        
        /// <summary>
        /// Sends tooltip_stayAheadHide, queued through MarshalAsync.
        /// </summary>
        public void tooltipStates_tooltip_stayAheadHide()
        {
            Log.Info("Sending event tooltipStates tooltip_stayAheadHide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_stayAheadHide")));
        }

        /// <summary>
        /// Sends tooltip_stayAheadHide with the marshal switch.
        /// </summary>
        public void tooltipStates_tooltip_stayAheadHide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates tooltip_stayAheadHide");
                Pulse.ContextMarshaller.Marshal(Game, () => this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_stayAheadHide")));
            }
            else
            {
                this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_stayAheadHide"));
            }
        }
        
        /// <summary>
        /// Sends tooltip_empty, a separate event alongside the show and hide pairs, queued through
        /// MarshalAsync.
        /// </summary>
        public void tooltipStates_tooltip_empty()
        {
            Log.Info("Sending event tooltipStates tooltip_empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
        }

        /// <summary>
        /// Sends tooltip_empty with the marshal switch.
        /// </summary>
        public void tooltipStates_tooltip_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates tooltip_empty");
                Pulse.ContextMarshaller.Marshal(Game, () => this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
            }
            else
            {
                this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"));
            }
        }
        
        /// <summary>
        /// Sends gifts_3 to _giftStates. The number is part of the event string, so callers choose
        /// among the gifts_1, gifts_2, gifts_3 and gifts_empty helpers rather than passing a value.
        /// </summary>
        public void giftStates_gifts_3()
        {
            Log.Info("Sending event giftStates gifts_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => this._giftStates.StateMachine.SendEvent(new ParamEvent<string>("gifts_3")));
        }

        /// <summary>
        /// Sends gifts_3 with the marshal switch.
        /// </summary>
        public void giftStates_gifts_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event giftStates gifts_3");
                Pulse.ContextMarshaller.Marshal(Game, () => this._giftStates.StateMachine.SendEvent(new ParamEvent<string>("gifts_3")));
            }
            else
            {
                this._giftStates.StateMachine.SendEvent(new ParamEvent<string>("gifts_3"));
            }
        }
        
        /// <summary>
        /// Sends gifts_2 to _giftStates. For example, this call delivers
        /// ParamEvent&lt;string&gt;("gifts_2") to _giftStates.StateMachine.
        /// </summary>
        public void giftStates_gifts_2()
        {
            Log.Info("Sending event giftStates gifts_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => this._giftStates.StateMachine.SendEvent(new ParamEvent<string>("gifts_2")));
        }

        /// <summary>
        /// Sends gifts_2 with the marshal switch.
        /// </summary>
        public void giftStates_gifts_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event giftStates gifts_2");
                Pulse.ContextMarshaller.Marshal(Game, () => this._giftStates.StateMachine.SendEvent(new ParamEvent<string>("gifts_2")));
            }
            else
            {
                this._giftStates.StateMachine.SendEvent(new ParamEvent<string>("gifts_2"));
            }
        }
        
        /// <summary>
        /// Sends gifts_1 to _giftStates, queued through MarshalAsync.
        /// </summary>
        public void giftStates_gifts_1()
        {
            Log.Info("Sending event giftStates gifts_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => this._giftStates.StateMachine.SendEvent(new ParamEvent<string>("gifts_1")));
        }

        /// <summary>
        /// Sends gifts_1 with the marshal switch.
        /// </summary>
        public void giftStates_gifts_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event giftStates gifts_1");
                Pulse.ContextMarshaller.Marshal(Game, () => this._giftStates.StateMachine.SendEvent(new ParamEvent<string>("gifts_1")));
            }
            else
            {
                this._giftStates.StateMachine.SendEvent(new ParamEvent<string>("gifts_1"));
            }
        }
        
        /// <summary>
        /// Sends gifts_empty to _giftStates, queued through MarshalAsync.
        /// </summary>
        public void giftStates_gifts_empty()
        {
            Log.Info("Sending event giftStates gifts_empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => this._giftStates.StateMachine.SendEvent(new ParamEvent<string>("gifts_empty")));
        }

        /// <summary>
        /// Sends gifts_empty with the marshal switch.
        /// </summary>
        public void giftStates_gifts_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event giftStates gifts_empty");
                Pulse.ContextMarshaller.Marshal(Game, () => this._giftStates.StateMachine.SendEvent(new ParamEvent<string>("gifts_empty")));
            }
            else
            {
                this._giftStates.StateMachine.SendEvent(new ParamEvent<string>("gifts_empty"));
            }
        }
        
        /// <summary>
        /// Each giftTextStates_N node has its own state machine, so text_itemGift sent here changes
        /// only _giftTextStates_2. Its siblings receive the same event name only through their own
        /// helpers.
        /// </summary>
        public void giftTextStates_2_text_itemGift()
        {
            Log.Info("Sending event giftTextStates_2 text_itemGift");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => this._giftTextStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift")));
        }

        /// <summary>
        /// Sends text_itemGift to _giftTextStates_2 with the marshal switch.
        /// </summary>
        public void giftTextStates_2_text_itemGift_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event giftTextStates_2 text_itemGift");
                Pulse.ContextMarshaller.Marshal(Game, () => this._giftTextStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift")));
            }
            else
            {
                this._giftTextStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift"));
            }
        }
        
        /// <summary>
        /// Sends text_coins to _giftTextStates_2 only.
        /// </summary>
        public void giftTextStates_2_text_coins()
        {
            Log.Info("Sending event giftTextStates_2 text_coins");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => this._giftTextStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_coins")));
        }

        /// <summary>
        /// Sends text_coins to _giftTextStates_2 with the marshal switch.
        /// </summary>
        public void giftTextStates_2_text_coins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event giftTextStates_2 text_coins");
                Pulse.ContextMarshaller.Marshal(Game, () => this._giftTextStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_coins")));
            }
            else
            {
                this._giftTextStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_coins"));
            }
        }
        
        /// <summary>
        /// Sends text_itemGift to _giftTextStates_1 only, leaving the other two text states as they
        /// were.
        /// </summary>
        public void giftTextStates_1_text_itemGift()
        {
            Log.Info("Sending event giftTextStates_1 text_itemGift");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => this._giftTextStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift")));
        }

        /// <summary>
        /// Sends text_itemGift to _giftTextStates_1 with the marshal switch.
        /// </summary>
        public void giftTextStates_1_text_itemGift_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event giftTextStates_1 text_itemGift");
                Pulse.ContextMarshaller.Marshal(Game, () => this._giftTextStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift")));
            }
            else
            {
                this._giftTextStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift"));
            }
        }
        
        /// <summary>
        /// Sends text_coins to _giftTextStates_1 only.
        /// </summary>
        public void giftTextStates_1_text_coins()
        {
            Log.Info("Sending event giftTextStates_1 text_coins");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => this._giftTextStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_coins")));
        }

        /// <summary>
        /// Sends text_coins to _giftTextStates_1 with the marshal switch.
        /// </summary>
        public void giftTextStates_1_text_coins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event giftTextStates_1 text_coins");
                Pulse.ContextMarshaller.Marshal(Game, () => this._giftTextStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_coins")));
            }
            else
            {
                this._giftTextStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_coins"));
            }
        }
        
        /// <summary>
        /// Sends text_itemGift to _giftTextStates_0 only.
        /// </summary>
        public void giftTextStates_0_text_itemGift()
        {
            Log.Info("Sending event giftTextStates_0 text_itemGift");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => this._giftTextStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift")));
        }

        /// <summary>
        /// Sends text_itemGift to _giftTextStates_0 with the marshal switch.
        /// </summary>
        public void giftTextStates_0_text_itemGift_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event giftTextStates_0 text_itemGift");
                Pulse.ContextMarshaller.Marshal(Game, () => this._giftTextStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift")));
            }
            else
            {
                this._giftTextStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift"));
            }
        }
        
        /// <summary>
        /// Sends text_coins to _giftTextStates_0 only.
        /// </summary>
        public void giftTextStates_0_text_coins()
        {
            Log.Info("Sending event giftTextStates_0 text_coins");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => this._giftTextStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_coins")));
        }

        /// <summary>
        /// Sends text_coins to _giftTextStates_0 with the marshal switch.
        /// </summary>
        public void giftTextStates_0_text_coins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event giftTextStates_0 text_coins");
                Pulse.ContextMarshaller.Marshal(Game, () => this._giftTextStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_coins")));
            }
            else
            {
                this._giftTextStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_coins"));
            }
        }
        
        /// <summary>
        /// Sends place_3 to _userPlaceStates. The place events are place_1, place_2, place_3 and
        /// place_another, and none of these helpers changes the text in PlaceText.
        /// </summary>
        public void userPlaceStates_place_3()
        {
            Log.Info("Sending event userPlaceStates place_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => this._userPlaceStates.StateMachine.SendEvent(new ParamEvent<string>("place_3")));
        }

        /// <summary>
        /// Sends place_3 with the marshal switch.
        /// </summary>
        public void userPlaceStates_place_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event userPlaceStates place_3");
                Pulse.ContextMarshaller.Marshal(Game, () => this._userPlaceStates.StateMachine.SendEvent(new ParamEvent<string>("place_3")));
            }
            else
            {
                this._userPlaceStates.StateMachine.SendEvent(new ParamEvent<string>("place_3"));
            }
        }
        
        /// <summary>
        /// Sends place_2 to _userPlaceStates, queued through MarshalAsync.
        /// </summary>
        public void userPlaceStates_place_2()
        {
            Log.Info("Sending event userPlaceStates place_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => this._userPlaceStates.StateMachine.SendEvent(new ParamEvent<string>("place_2")));
        }

        /// <summary>
        /// Sends place_2 with the marshal switch.
        /// </summary>
        public void userPlaceStates_place_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event userPlaceStates place_2");
                Pulse.ContextMarshaller.Marshal(Game, () => this._userPlaceStates.StateMachine.SendEvent(new ParamEvent<string>("place_2")));
            }
            else
            {
                this._userPlaceStates.StateMachine.SendEvent(new ParamEvent<string>("place_2"));
            }
        }
        
        /// <summary>
        /// Sends place_another to _userPlaceStates, queued through MarshalAsync.
        /// </summary>
        public void userPlaceStates_place_another()
        {
            Log.Info("Sending event userPlaceStates place_another");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => this._userPlaceStates.StateMachine.SendEvent(new ParamEvent<string>("place_another")));
        }

        /// <summary>
        /// Sends place_another with the marshal switch.
        /// </summary>
        public void userPlaceStates_place_another_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event userPlaceStates place_another");
                Pulse.ContextMarshaller.Marshal(Game, () => this._userPlaceStates.StateMachine.SendEvent(new ParamEvent<string>("place_another")));
            }
            else
            {
                this._userPlaceStates.StateMachine.SendEvent(new ParamEvent<string>("place_another"));
            }
        }
        
        /// <summary>
        /// Sends place_1 to _userPlaceStates, queued through MarshalAsync.
        /// </summary>
        public void userPlaceStates_place_1()
        {
            Log.Info("Sending event userPlaceStates place_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => this._userPlaceStates.StateMachine.SendEvent(new ParamEvent<string>("place_1")));
        }

        /// <summary>
        /// Sends place_1 with the marshal switch.
        /// </summary>
        public void userPlaceStates_place_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event userPlaceStates place_1");
                Pulse.ContextMarshaller.Marshal(Game, () => this._userPlaceStates.StateMachine.SendEvent(new ParamEvent<string>("place_1")));
            }
            else
            {
                this._userPlaceStates.StateMachine.SendEvent(new ParamEvent<string>("place_1"));
            }
        }
        
        /// <summary>
        /// Sends vip_show to _vipStates. It is paired with vip_hide, and each call sends exactly
        /// one event.
        /// </summary>
        public void vipStates_vip_show()
        {
            Log.Info("Sending event vipStates vip_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => this._vipStates.StateMachine.SendEvent(new ParamEvent<string>("vip_show")));
        }

        /// <summary>
        /// Sends vip_show with the marshal switch.
        /// </summary>
        public void vipStates_vip_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event vipStates vip_show");
                Pulse.ContextMarshaller.Marshal(Game, () => this._vipStates.StateMachine.SendEvent(new ParamEvent<string>("vip_show")));
            }
            else
            {
                this._vipStates.StateMachine.SendEvent(new ParamEvent<string>("vip_show"));
            }
        }
        
        /// <summary>
        /// Sends vip_hide to _vipStates, queued through MarshalAsync.
        /// </summary>
        public void vipStates_vip_hide()
        {
            Log.Info("Sending event vipStates vip_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => this._vipStates.StateMachine.SendEvent(new ParamEvent<string>("vip_hide")));
        }

        /// <summary>
        /// Sends vip_hide with the marshal switch.
        /// </summary>
        public void vipStates_vip_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event vipStates vip_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => this._vipStates.StateMachine.SendEvent(new ParamEvent<string>("vip_hide")));
            }
            else
            {
                this._vipStates.StateMachine.SendEvent(new ParamEvent<string>("vip_hide"));
            }
        }
        
        /// <summary>
        /// Sends avatar_holder to _avatarStates. The _avatar node bound inside it is reached only
        /// through the Avatar property.
        /// </summary>
        public void avatarStates_avatar_holder()
        {
            Log.Info("Sending event avatarStates avatar_holder");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => this._avatarStates.StateMachine.SendEvent(new ParamEvent<string>("avatar_holder")));
        }

        /// <summary>
        /// Sends avatar_holder with the marshal switch.
        /// </summary>
        public void avatarStates_avatar_holder_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event avatarStates avatar_holder");
                Pulse.ContextMarshaller.Marshal(Game, () => this._avatarStates.StateMachine.SendEvent(new ParamEvent<string>("avatar_holder")));
            }
            else
            {
                this._avatarStates.StateMachine.SendEvent(new ParamEvent<string>("avatar_holder"));
            }
        }
        
        /// <summary>
        /// Sends avatar_default to _avatarStates, queued through MarshalAsync.
        /// </summary>
        public void avatarStates_avatar_default()
        {
            Log.Info("Sending event avatarStates avatar_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => this._avatarStates.StateMachine.SendEvent(new ParamEvent<string>("avatar_default")));
        }

        /// <summary>
        /// Sends avatar_default with the marshal switch, the last of the state helpers.
        /// </summary>
        public void avatarStates_avatar_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event avatarStates avatar_default");
                Pulse.ContextMarshaller.Marshal(Game, () => this._avatarStates.StateMachine.SendEvent(new ParamEvent<string>("avatar_default")));
            }
            else
            {
                this._avatarStates.StateMachine.SendEvent(new ParamEvent<string>("avatar_default"));
            }
        }
        
        #endregion
        
        #region Events handlers
        /// <summary>
        /// Runs for each click on _playerBtn and raises playerBtnClicked. The null check skips the
        /// call when nothing is subscribed. An override that skips the base call stops the public
        /// event from firing.
        /// </summary>
        protected virtual void OnplayerBtnClicked()
        {
            Log.Info("playerBtnClicked");
            if (this.playerBtnClicked != null)
            {
                this.playerBtnClicked();
            }
        }
        #endregion
        
        /// <summary>
        /// Unsubscribes from the button before the base disposal, so a click on the button no
        /// longer reaches this view.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            // The null check covers an instance whose _playerBtn was never assigned, so removing
            // the handler cannot throw there.
            if ((this._playerBtn != null)) this._playerBtn.Clicked -= this.OnplayerBtnClicked;

            base.Dispose(disposing);
        }
    }
    
}
