/*
 * Binds a prebuilt scene subtree to typed fields. The constructor attaches the given root, then
 * InitializeComponent finds a fixed set of named descendants and throws ViewVerificationException
 * if any is missing. Text nodes such as the player name, item amount, place text and the three
 * gift amounts are exposed read-only, for callers to fill. The other public methods send named
 * string events to the state machines of eight container nodes. Each event has a form that logs
 * and passes the send to ContextMarshaller.MarshalAsync with the Game, and a _Sync form that uses
 * Marshal or, when told not to marshal, calls SendEvent directly.
 */
namespace Solrivex.FeaturePlugins.Tournaments.BaseViews
{
    using Solrivex.Common.View;
    using MetroLog;
    using Pulse.Events;
    using Pulse.Scene;
    
    public class TournamentsregularItemViewBase : Node
    {
        /// <summary>
        /// This is the subtree passed to the constructor, and every other field is found beneath
        /// it.
        /// </summary>
        protected Node _root;

        /// <summary>
        /// This node is resolved first because each later lookup starts from it or from one of its
        /// descendants. It also receives the Modes_* events.
        /// </summary>
        protected Node _modes;

        protected TtfTextNode _playerName;

        /// <summary>
        /// This is the search scope for the three gift holders and the three gift text containers,
        /// and the target of the gifts_* events.
        /// </summary>
        protected Node _giftStates;

        /// <summary>
        /// A node named giftAmount is looked up under each of the three giftTextStates containers.
        /// Each amount field is therefore tied to its own parent and is not searched from _modes.
        /// </summary>
        protected Node _giftTextStates_2;

        protected BitmapTextNode _giftTextStates_2giftAmount;

        protected Node _giftTextStates_1;

        protected BitmapTextNode _giftTextStates_1giftAmount;

        protected Node _giftHolder_2;

        protected Node _giftTextStates_0;

        protected BitmapTextNode _giftTextStates_0giftAmount;

        protected Node _giftHolder_1;

        protected Node _giftHolder_0;

        /// <summary>
        /// This is found directly under _modes, not under any of the gift containers.
        /// </summary>
        protected BitmapTextNode _itemAmount;

        /// <summary>
        /// This is the parent of _placeText and the target of the place_* events.
        /// </summary>
        protected Node _userPlaceStates;

        protected BitmapTextNode _placeText;

        /// <summary>
        /// This receives vip_show and vip_hide, and no child nodes are looked up under it.
        /// </summary>
        protected Node _vipStates;

        /// <summary>
        /// This is the parent of _avatar and the target of the avatar_holder and avatar_default
        /// events.
        /// </summary>
        protected Node _avatarStates;

        protected Node _avatar;

        /// <summary>
        /// Each getter returns its field as InitializeComponent set it and does not search the tree
        /// again. A subclass that reassigns one of the protected fields changes what the getter
        /// returns.
        /// </summary>
        public Node SceneRoot
        {
            get { return this._root; }
        }
        public Node Modes
        {
            get { return this._modes; }
        }
        public TtfTextNode PlayerName
        {
            get { return this._playerName; }
        }
        public Node GiftStates
        {
            get { return this._giftStates; }
        }
        public Node GiftTextStates_2
        {
            get { return this._giftTextStates_2; }
        }
        public BitmapTextNode GiftTextStates_2giftAmount
        {
            get { return this._giftTextStates_2giftAmount; }
        }
        public Node GiftTextStates_1
        {
            get { return this._giftTextStates_1; }
        }
        public BitmapTextNode GiftTextStates_1giftAmount
        {
            get { return this._giftTextStates_1giftAmount; }
        }
        public Node GiftHolder_2
        {
            get { return this._giftHolder_2; }
        }
        public Node GiftTextStates_0
        {
            get { return this._giftTextStates_0; }
        }
        public BitmapTextNode GiftTextStates_0giftAmount
        {
            get { return this._giftTextStates_0giftAmount; }
        }
        public Node GiftHolder_1
        {
            get { return this._giftHolder_1; }
        }
        public Node GiftHolder_0
        {
            get { return this._giftHolder_0; }
        }
        public BitmapTextNode ItemAmount
        {
            get { return this._itemAmount; }
        }
        public Node UserPlaceStates
        {
            get { return this._userPlaceStates; }
        }
        public BitmapTextNode PlaceText
        {
            get { return this._placeText; }
        }
        public Node VipStates
        {
            get { return this._vipStates; }
        }
        public Node AvatarStates
        {
            get { return this._avatarStates; }
        }
        public Node Avatar
        {
            get { return this._avatar; }
        }

        /// <summary>
        /// The root's Game and ContentManager go to the base Node, so the wrapper runs in the same
        /// host context as the subtree it wraps.
        /// </summary>
        public TournamentsregularItemViewBase(Node root)
                : base(root.Game, root.ContentManager)
        {
            // Log is a static field, so it is initialized before any instance constructor runs and
            // can be used here even though it is declared at the end of the class.
            Log.Trace("Constructor");

            // The bounds are copied from the root only here, and this class does not update them
            // later.
            this.BoundingRect = root.BoundingRect;
            // The root is attached before the lookups. If one of them throws, the exception leaves
            // the constructor and no instance reaches the caller.
            this.AddChild(root);

            this.InitializeComponent(root);
        }

        /// <summary>
        /// This only traces and then calls the base, so initialization behaves as Node defines it.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }


        /// <summary>
        /// This only traces and calls the base. The fields found in InitializeComponent are not
        /// cleared here.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Each node is found with BfSearch on the nearest parent already resolved. At the first
        /// miss the method throws a ViewVerificationException naming the missing field, and later
        /// fields stay null. Order matters because a parent is assigned and checked before its
        /// children are searched, for example _giftTextStates_2 before _giftTextStates_2giftAmount.
        /// A new field's lookup must come after its parent's null check.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            this._root = root;

            this._modes = root.BfSearch<Node>("Modes");
            if (this._modes == null) throw new ViewVerificationException("Can not find field _modes");

            this._playerName = this._modes.BfSearch<TtfTextNode>("playerName");
            if (this._playerName == null) throw new ViewVerificationException("Can not find field _playerName");

            this._giftStates = this._modes.BfSearch<Node>("giftStates");
            if (this._giftStates == null) throw new ViewVerificationException("Can not find field _giftStates");

            this._giftTextStates_2 = this._giftStates.BfSearch<Node>("giftTextStates_2");
            if (this._giftTextStates_2 == null) throw new ViewVerificationException("Can not find field _giftTextStates_2");

            this._giftTextStates_2giftAmount = this._giftTextStates_2.BfSearch<BitmapTextNode>("giftAmount");
            if (this._giftTextStates_2giftAmount == null) throw new ViewVerificationException("Can not find field _giftTextStates_2giftAmount");

            this._giftTextStates_1 = this._giftStates.BfSearch<Node>("giftTextStates_1");
            if (this._giftTextStates_1 == null) throw new ViewVerificationException("Can not find field _giftTextStates_1");

            this._giftTextStates_1giftAmount = this._giftTextStates_1.BfSearch<BitmapTextNode>("giftAmount");
            if (this._giftTextStates_1giftAmount == null) throw new ViewVerificationException("Can not find field _giftTextStates_1giftAmount");

            this._giftHolder_2 = this._giftStates.BfSearch<Node>("giftHolder_2");
            if (this._giftHolder_2 == null) throw new ViewVerificationException("Can not find field _giftHolder_2");

            this._giftTextStates_0 = this._giftStates.BfSearch<Node>("giftTextStates_0");
            if (this._giftTextStates_0 == null) throw new ViewVerificationException("Can not find field _giftTextStates_0");

            this._giftTextStates_0giftAmount = this._giftTextStates_0.BfSearch<BitmapTextNode>("giftAmount");
            if (this._giftTextStates_0giftAmount == null) throw new ViewVerificationException("Can not find field _giftTextStates_0giftAmount");

            this._giftHolder_1 = this._giftStates.BfSearch<Node>("giftHolder_1");
            if (this._giftHolder_1 == null) throw new ViewVerificationException("Can not find field _giftHolder_1");

            this._giftHolder_0 = this._giftStates.BfSearch<Node>("giftHolder_0");
            if (this._giftHolder_0 == null) throw new ViewVerificationException("Can not find field _giftHolder_0");

            this._itemAmount = this._modes.BfSearch<BitmapTextNode>("itemAmount");
            if (this._itemAmount == null) throw new ViewVerificationException("Can not find field _itemAmount");

            this._userPlaceStates = this._modes.BfSearch<Node>("userPlaceStates");
            if (this._userPlaceStates == null) throw new ViewVerificationException("Can not find field _userPlaceStates");

            this._placeText = this._userPlaceStates.BfSearch<BitmapTextNode>("placeText");
            if (this._placeText == null) throw new ViewVerificationException("Can not find field _placeText");

            this._vipStates = this._modes.BfSearch<Node>("vipStates");
            if (this._vipStates == null) throw new ViewVerificationException("Can not find field _vipStates");

            this._avatarStates = this._modes.BfSearch<Node>("avatarStates");
            if (this._avatarStates == null) throw new ViewVerificationException("Can not find field _avatarStates");

            this._avatar = this._avatarStates.BfSearch<Node>("avatar");
            if (this._avatar == null) throw new ViewVerificationException("Can not find field _avatar");

        }
        // --> Modes events <--
        public void Modes_modes_hide()
        {
            // The log line is written on the calling thread, before the send is handed to the
            // marshaller.
            Log.Info("Sending event Modes modes_hide");
            // The lambda reads _modes when it runs, not when it is created, so it uses whatever
            // the field holds at that moment.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_hide")));
        }
        public void Modes_modes_hide_Sync(bool marshal = true)
        {
            // With marshal true, which is the default, this method logs and then sends through
            // Marshal rather than MarshalAsync.
            if (marshal)
            {
                Log.Info("Sending event Modes modes_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_hide")));
            }
            else
            {
                // With marshal false, SendEvent runs directly on the calling thread, with no
                // marshalling and no log line.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_hide"));
            }
        }
        public void Modes_modes_waiting()
        {
            Log.Info("Sending event Modes modes_waiting");
            // The event name appears as a literal in the log text and in each send path of both
            // methods. Renaming an event means changing every copy.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_waiting")));
        }
        public void Modes_modes_waiting_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes modes_waiting");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_waiting")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_waiting"));
            }
        }
        public void Modes_modes_show()
        {
            Log.Info("Sending event Modes modes_show");
            // modes_show, modes_hide and modes_waiting all go to the one _modes state machine, and
            // this class keeps no record of which was sent last.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_show")));
        }
        public void Modes_modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes modes_show");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_show"));
            }
        }
        // <-- Modes events -->
        // --> giftStates events <--
        public void giftStates_gifts_3()
        {
            Log.Info("Sending event giftStates gifts_3");
            // gifts_3, gifts_2, gifts_1 and gifts_empty all go to _giftStates, the node that
            // contains the gift holder and gift text nodes.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _giftStates.StateMachine.SendEvent(new ParamEvent<string>("gifts_3")));
        }
        public void giftStates_gifts_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event giftStates gifts_3");
                Pulse.ContextMarshaller.Marshal(Game, () => _giftStates.StateMachine.SendEvent(new ParamEvent<string>("gifts_3")));
            }
            else
            {
                _giftStates.StateMachine.SendEvent(new ParamEvent<string>("gifts_3"));
            }
        }
        public void giftStates_gifts_2()
        {
            Log.Info("Sending event giftStates gifts_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _giftStates.StateMachine.SendEvent(new ParamEvent<string>("gifts_2")));
        }
        public void giftStates_gifts_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event giftStates gifts_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _giftStates.StateMachine.SendEvent(new ParamEvent<string>("gifts_2")));
            }
            else
            {
                _giftStates.StateMachine.SendEvent(new ParamEvent<string>("gifts_2"));
            }
        }
        public void giftStates_gifts_1()
        {
            Log.Info("Sending event giftStates gifts_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _giftStates.StateMachine.SendEvent(new ParamEvent<string>("gifts_1")));
        }
        public void giftStates_gifts_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event giftStates gifts_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _giftStates.StateMachine.SendEvent(new ParamEvent<string>("gifts_1")));
            }
            else
            {
                _giftStates.StateMachine.SendEvent(new ParamEvent<string>("gifts_1"));
            }
        }
        /// <summary>
        /// The class has no method that takes a gift count, so callers pick which gifts_* method to
        /// call. A new ParamEvent is built for every send.
        /// </summary>
        public void giftStates_gifts_empty()
        {
            Log.Info("Sending event giftStates gifts_empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _giftStates.StateMachine.SendEvent(new ParamEvent<string>("gifts_empty")));
        }
        public void giftStates_gifts_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event giftStates gifts_empty");
                Pulse.ContextMarshaller.Marshal(Game, () => _giftStates.StateMachine.SendEvent(new ParamEvent<string>("gifts_empty")));
            }
            else
            {
                _giftStates.StateMachine.SendEvent(new ParamEvent<string>("gifts_empty"));
            }
        }
        // <-- giftStates events -->
        // --> giftTextStates_2 events <--
        public void giftTextStates_2_text_itemGift()
        {
            Log.Info("Sending event giftTextStates_2 text_itemGift");
            // Each of the three giftTextStates containers accepts text_itemGift and text_coins.
            // The groups differ only in which field the lambda reads, so these index 2 methods
            // never touch containers 0 or 1.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _giftTextStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift")));
        }
        public void giftTextStates_2_text_itemGift_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event giftTextStates_2 text_itemGift");
                Pulse.ContextMarshaller.Marshal(Game, () => _giftTextStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift")));
            }
            else
            {
                _giftTextStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift"));
            }
        }
        public void giftTextStates_2_text_coins()
        {
            Log.Info("Sending event giftTextStates_2 text_coins");
            // Sending text_coins here does not change _giftTextStates_2giftAmount, which is set
            // separately through GiftTextStates_2giftAmount.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _giftTextStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_coins")));
        }
        public void giftTextStates_2_text_coins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event giftTextStates_2 text_coins");
                Pulse.ContextMarshaller.Marshal(Game, () => _giftTextStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_coins")));
            }
            else
            {
                _giftTextStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_coins"));
            }
        }
        // <-- giftTextStates_2 events -->
        // --> giftTextStates_1 events <--
        public void giftTextStates_1_text_itemGift()
        {
            Log.Info("Sending event giftTextStates_1 text_itemGift");
            // This is the same pair of events as the index 2 group, sent to _giftTextStates_1
            // instead.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _giftTextStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift")));
        }
        public void giftTextStates_1_text_itemGift_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event giftTextStates_1 text_itemGift");
                Pulse.ContextMarshaller.Marshal(Game, () => _giftTextStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift")));
            }
            else
            {
                _giftTextStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift"));
            }
        }
        public void giftTextStates_1_text_coins()
        {
            Log.Info("Sending event giftTextStates_1 text_coins");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _giftTextStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_coins")));
        }
        public void giftTextStates_1_text_coins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event giftTextStates_1 text_coins");
                Pulse.ContextMarshaller.Marshal(Game, () => _giftTextStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_coins")));
            }
            else
            {
                _giftTextStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_coins"));
            }
        }
        // <-- giftTextStates_1 events -->
        // --> giftTextStates_0 events <--
        public void giftTextStates_0_text_itemGift()
        {
            Log.Info("Sending event giftTextStates_0 text_itemGift");
            // This index 0 group targets _giftTextStates_0. Its amount text is reached through
            // GiftTextStates_0giftAmount.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _giftTextStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift")));
        }
        public void giftTextStates_0_text_itemGift_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event giftTextStates_0 text_itemGift");
                Pulse.ContextMarshaller.Marshal(Game, () => _giftTextStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift")));
            }
            else
            {
                _giftTextStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift"));
            }
        }
        public void giftTextStates_0_text_coins()
        {
            Log.Info("Sending event giftTextStates_0 text_coins");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _giftTextStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_coins")));
        }
        public void giftTextStates_0_text_coins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event giftTextStates_0 text_coins");
                Pulse.ContextMarshaller.Marshal(Game, () => _giftTextStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_coins")));
            }
            else
            {
                _giftTextStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_coins"));
            }
        }
        // <-- giftTextStates_0 events -->
        // --> userPlaceStates events <--
        public void userPlaceStates_place_3()
        {
            Log.Info("Sending event userPlaceStates place_3");
            // place_1, place_2, place_3 and place_another all go to _userPlaceStates, which also
            // contains _placeText. The class has no method that takes a place number.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _userPlaceStates.StateMachine.SendEvent(new ParamEvent<string>("place_3")));
        }
        public void userPlaceStates_place_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event userPlaceStates place_3");
                Pulse.ContextMarshaller.Marshal(Game, () => _userPlaceStates.StateMachine.SendEvent(new ParamEvent<string>("place_3")));
            }
            else
            {
                _userPlaceStates.StateMachine.SendEvent(new ParamEvent<string>("place_3"));
            }
        }
        public void userPlaceStates_place_2()
        {
            Log.Info("Sending event userPlaceStates place_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _userPlaceStates.StateMachine.SendEvent(new ParamEvent<string>("place_2")));
        }
        public void userPlaceStates_place_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event userPlaceStates place_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _userPlaceStates.StateMachine.SendEvent(new ParamEvent<string>("place_2")));
            }
            else
            {
                _userPlaceStates.StateMachine.SendEvent(new ParamEvent<string>("place_2"));
            }
        }
        public void userPlaceStates_place_another()
        {
            Log.Info("Sending event userPlaceStates place_another");
            // place_another is a separate literal event, and it does not set _placeText. That text
            // has to be written separately through PlaceText.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _userPlaceStates.StateMachine.SendEvent(new ParamEvent<string>("place_another")));
        }
        public void userPlaceStates_place_another_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event userPlaceStates place_another");
                Pulse.ContextMarshaller.Marshal(Game, () => _userPlaceStates.StateMachine.SendEvent(new ParamEvent<string>("place_another")));
            }
            else
            {
                _userPlaceStates.StateMachine.SendEvent(new ParamEvent<string>("place_another"));
            }
        }
        public void userPlaceStates_place_1()
        {
            Log.Info("Sending event userPlaceStates place_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _userPlaceStates.StateMachine.SendEvent(new ParamEvent<string>("place_1")));
        }
        public void userPlaceStates_place_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event userPlaceStates place_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _userPlaceStates.StateMachine.SendEvent(new ParamEvent<string>("place_1")));
            }
            else
            {
                _userPlaceStates.StateMachine.SendEvent(new ParamEvent<string>("place_1"));
            }
        }
        // <-- userPlaceStates events -->
        // --> vipStates events <--
        public void vipStates_vip_show()
        {
            Log.Info("Sending event vipStates vip_show");
            // vip_show and vip_hide are the only events sent to _vipStates.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _vipStates.StateMachine.SendEvent(new ParamEvent<string>("vip_show")));
        }
        public void vipStates_vip_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event vipStates vip_show");
                Pulse.ContextMarshaller.Marshal(Game, () => _vipStates.StateMachine.SendEvent(new ParamEvent<string>("vip_show")));
            }
            else
            {
                _vipStates.StateMachine.SendEvent(new ParamEvent<string>("vip_show"));
            }
        }
        public void vipStates_vip_hide()
        {
            Log.Info("Sending event vipStates vip_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _vipStates.StateMachine.SendEvent(new ParamEvent<string>("vip_hide")));
        }
        public void vipStates_vip_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event vipStates vip_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _vipStates.StateMachine.SendEvent(new ParamEvent<string>("vip_hide")));
            }
            else
            {
                _vipStates.StateMachine.SendEvent(new ParamEvent<string>("vip_hide"));
            }
        }
        // <-- vipStates events -->
        // --> avatarStates events <--
        public void avatarStates_avatar_holder()
        {
            Log.Info("Sending event avatarStates avatar_holder");
            // avatar_holder and avatar_default go to _avatarStates, and the _avatar node inside it
            // gets no events from this class.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _avatarStates.StateMachine.SendEvent(new ParamEvent<string>("avatar_holder")));
        }
        public void avatarStates_avatar_holder_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event avatarStates avatar_holder");
                Pulse.ContextMarshaller.Marshal(Game, () => _avatarStates.StateMachine.SendEvent(new ParamEvent<string>("avatar_holder")));
            }
            else
            {
                _avatarStates.StateMachine.SendEvent(new ParamEvent<string>("avatar_holder"));
            }
        }
        public void avatarStates_avatar_default()
        {
            Log.Info("Sending event avatarStates avatar_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _avatarStates.StateMachine.SendEvent(new ParamEvent<string>("avatar_default")));
        }
        public void avatarStates_avatar_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event avatarStates avatar_default");
                Pulse.ContextMarshaller.Marshal(Game, () => _avatarStates.StateMachine.SendEvent(new ParamEvent<string>("avatar_default")));
            }
            else
            {
                // This is the unmarshalled send to _avatarStates. As in every _Sync method, this
                // branch writes no log line.
                _avatarStates.StateMachine.SendEvent(new ParamEvent<string>("avatar_default"));
            }
        }
        // <-- avatarStates events -->
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("TournamentsregularItemViewBase");
        
    }
}
