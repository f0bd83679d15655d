/*
 * Binds a dialog-like scene subtree to typed fields, turns its two buttons' clicks into plain
 * events, and exposes one method per fixed state-machine event on those nodes. The constructor
 * copies the root's bounds, adds the root as a child and finds each named node by breadth-first
 * search, throwing ViewVerificationException at the first one missing; button Clicked handlers are
 * attached only after every lookup succeeds. A click runs OnOkBtnClicked or OnCloseBtnClicked,
 * which log and raise OkBtnClicked or CloseBtnClicked. Plain event methods go through
 * ContextMarshaller.MarshalAsync, _Sync variants through ContextMarshaller.Marshal unless marshal
 * is false, and Dispose detaches the click handlers.
 */
#region using

using Solrivex.Common.View;

using MetroLog;

using Pulse;
using Pulse.Events;
using Pulse.Scene;

#endregion

//
// AlbumHlItemsalbum_hl_packs_compensationViewBase
// Items/album_hl_packs/compensation/view
//
namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
    public class AlbumHlItemsalbum_hl_packs_compensationViewBase : Node
    {
        protected Node _root;

        /// <summary>
        /// Searched from the root; packsCount, forceWild, rank and packTxt are all searched inside
        /// this node, so they must be its descendants for construction to succeed.
        /// </summary>
        protected Node _type;
        protected BitmapTextNode _packsCount;
        protected Node _forceWild;
        protected Node _rank;
        /// <summary>
        /// Found inside _type like the three fields above it, and used only as the target of the
        /// packTxt event methods.
        /// </summary>
        protected Node _packTxt;
        /// <summary>
        /// Unlike the _type children, both buttons are searched from the root and must be
        /// ButtonNode instances named OkBtn and CloseBtn, with leading capitals, unlike the other
        /// lookup names.
        /// </summary>
        protected ButtonNode _okBtn;
        protected ButtonNode _closeBtn;

        /// <summary>
        /// The getters return the fields as resolved during construction; a completed constructor
        /// leaves none of them null, since each failed lookup throws first.
        /// </summary>
        public Node SceneRoot
        {
            get => _root;
        }

        public Node Type
        {
            get => _type;
        }

        public BitmapTextNode PacksCount
        {
            get => _packsCount;
        }

        public Node ForceWild
        {
            get => _forceWild;
        }

        public Node Rank
        {
            get => _rank;
        }

        public Node PackTxt
        {
            get => _packTxt;
        }

        public ButtonNode OkBtn
        {
            get => _okBtn;
        }

        public ButtonNode CloseBtn
        {
            get => _closeBtn;
        }

        /// <summary>
        /// Raised by OnOkBtnClicked for each click reported by the OkBtn node's Clicked event; it
        /// carries no arguments, so listeners learn only that a click happened.
        /// </summary>
        public event System.Action OkBtnClicked;
        /// <summary>
        /// Raised by OnCloseBtnClicked for each CloseBtn click, in the same way as OkBtnClicked.
        /// </summary>
        public event System.Action CloseBtnClicked;

        /// <summary>
        /// Game and ContentManager are read from root, so root must not be null; the Node base
        /// constructor runs before any lookup.
        /// </summary>
        public AlbumHlItemsalbum_hl_packs_compensationViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            // The root is attached before the lookups, so a ViewVerificationException leaves it
            // already added to this node while no click handler has been attached yet.
            AddChild(root);
            // The click subscriptions come last in InitializeComponent, so clicks can reach the
            // two events only after every node has been found.
            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        #region InitializeComponent

        /// <summary>
        /// Static initialization creates the logger before any instance constructor runs, so the
        /// constructor's Trace call can use it.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AlbumHlItemsalbum_hl_packs_compensationViewBase", null);

        #region User code (available for adding using's and other code) 

        #endregion // User code

        /// <summary>
        /// Initializes the component.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            // variables initialization
            _root = root;

            _type = _root.BfSearch<Node>("type");
            if (_type == null) throw new ViewVerificationException("Can not find field _type");

            _packsCount = _type.BfSearch<BitmapTextNode>("packsCount");
            if (_packsCount == null) throw new ViewVerificationException("Can not find field _packsCount");

            _forceWild = _type.BfSearch<Node>("forceWild");
            if (_forceWild == null) throw new ViewVerificationException("Can not find field _forceWild");

            _rank = _type.BfSearch<Node>("rank");
            if (_rank == null) throw new ViewVerificationException("Can not find field _rank");

            _packTxt = _type.BfSearch<Node>("packTxt");
            if (_packTxt == null) throw new ViewVerificationException("Can not find field _packTxt");

            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");

            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");

            #region Connecting user's custom components

            #endregion // Connecting user's custom components

            #region Attach to events
            _okBtn.Clicked += OnOkBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
            #endregion // Attach to events
        }
        #endregion // InitializeComponent

        #region EventsDock methods

        /// <summary>
        /// Sends event type : JOKER_CARD.
        /// </summary>
        public void type_JOKER_CARD()
        {
            Log.Info("Sending event type JOKER_CARD");
            // The lambda reads _type when the marshalled delegate runs, not when this method is
            // called, and builds a new ParamEvent for each send.
            ContextMarshaller.MarshalAsync(Game, () => _type.StateMachine.SendEvent(new ParamEvent<string>("JOKER_CARD")));
        }

        /// <summary>
        /// Sends event synchronously : type : JOKER_CARD.
        /// </summary>
        public void type_JOKER_CARD_Sync(bool marshal = true)
        {
            // Only the marshalled branch logs; the direct branch below skips the Info message.
            if (marshal == true)
            {
                Log.Info("Sending event type JOKER_CARD");
                ContextMarshaller.Marshal(Game, () => _type.StateMachine.SendEvent(new ParamEvent<string>("JOKER_CARD")));
            }
            else
            {
                // Sent on whatever thread called this method, with no marshalling through Game.
                _type.StateMachine.SendEvent(new ParamEvent<string>("JOKER_CARD"));
            }
        }

        /// <summary>
        /// Sends event type : PACK.
        /// </summary>
        public void type_PACK()
        {
            Log.Info("Sending event type PACK");
            ContextMarshaller.MarshalAsync(Game, () => _type.StateMachine.SendEvent(new ParamEvent<string>("PACK")));
        }

        /// <summary>
        /// Sends event synchronously : type : PACK.
        /// </summary>
        public void type_PACK_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event type PACK");
                ContextMarshaller.Marshal(Game, () => _type.StateMachine.SendEvent(new ParamEvent<string>("PACK")));
            }
            else
            {
                _type.StateMachine.SendEvent(new ParamEvent<string>("PACK"));
            }
        }

        /// <summary>
        /// Sends event forceWild : true.
        /// </summary>
        public void forceWild_true()
        {
            Log.Info("Sending event forceWild true");
            // The payload is the string "true", not a boolean; the forceWild_false methods send
            // the string "false" in the same way.
            ContextMarshaller.MarshalAsync(Game, () => _forceWild.StateMachine.SendEvent(new ParamEvent<string>("true")));
        }

        /// <summary>
        /// Sends event synchronously : forceWild : true.
        /// </summary>
        public void forceWild_true_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event forceWild true");
                ContextMarshaller.Marshal(Game, () => _forceWild.StateMachine.SendEvent(new ParamEvent<string>("true")));
            }
            else
            {
                _forceWild.StateMachine.SendEvent(new ParamEvent<string>("true"));
            }
        }

        /// <summary>
        /// Sends event forceWild : false.
        /// </summary>
        public void forceWild_false()
        {
            Log.Info("Sending event forceWild false");
            ContextMarshaller.MarshalAsync(Game, () => _forceWild.StateMachine.SendEvent(new ParamEvent<string>("false")));
        }

        /// <summary>
        /// Sends event synchronously : forceWild : false.
        /// </summary>
        public void forceWild_false_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event forceWild false");
                ContextMarshaller.Marshal(Game, () => _forceWild.StateMachine.SendEvent(new ParamEvent<string>("false")));
            }
            else
            {
                _forceWild.StateMachine.SendEvent(new ParamEvent<string>("false"));
            }
        }

        /// <summary>
        /// Sends event rank : 3.
        /// </summary>
        public void rank_3()
        {
            Log.Info("Sending event rank 3");
            // Each rank method sends its digit as a string, so rank_3 sends "3" to the rank node's
            // state machine; the five rank methods differ only in that literal.
            ContextMarshaller.MarshalAsync(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("3")));
        }

        /// <summary>
        /// Sends event synchronously : rank : 3.
        /// </summary>
        public void rank_3_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event rank 3");
                ContextMarshaller.Marshal(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("3")));
            }
            else
            {
                _rank.StateMachine.SendEvent(new ParamEvent<string>("3"));
            }
        }

        /// <summary>
        /// Sends event rank : 2.
        /// </summary>
        public void rank_2()
        {
            Log.Info("Sending event rank 2");
            ContextMarshaller.MarshalAsync(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("2")));
        }

        /// <summary>
        /// Sends event synchronously : rank : 2.
        /// </summary>
        public void rank_2_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event rank 2");
                ContextMarshaller.Marshal(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("2")));
            }
            else
            {
                _rank.StateMachine.SendEvent(new ParamEvent<string>("2"));
            }
        }

        /// <summary>
        /// Sends event rank : 5.
        /// </summary>
        public void rank_5()
        {
            Log.Info("Sending event rank 5");
            ContextMarshaller.MarshalAsync(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("5")));
        }

        /// <summary>
        /// Sends event synchronously : rank : 5.
        /// </summary>
        public void rank_5_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event rank 5");
                ContextMarshaller.Marshal(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("5")));
            }
            else
            {
                _rank.StateMachine.SendEvent(new ParamEvent<string>("5"));
            }
        }

        /// <summary>
        /// Sends event rank : 4.
        /// </summary>
        public void rank_4()
        {
            Log.Info("Sending event rank 4");
            ContextMarshaller.MarshalAsync(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("4")));
        }

        /// <summary>
        /// Sends event synchronously : rank : 4.
        /// </summary>
        public void rank_4_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event rank 4");
                ContextMarshaller.Marshal(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("4")));
            }
            else
            {
                _rank.StateMachine.SendEvent(new ParamEvent<string>("4"));
            }
        }

        /// <summary>
        /// Sends event rank : 1.
        /// </summary>
        public void rank_1()
        {
            Log.Info("Sending event rank 1");
            ContextMarshaller.MarshalAsync(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("1")));
        }

        /// <summary>
        /// Sends event synchronously : rank : 1.
        /// </summary>
        public void rank_1_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event rank 1");
                ContextMarshaller.Marshal(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("1")));
            }
            else
            {
                _rank.StateMachine.SendEvent(new ParamEvent<string>("1"));
            }
        }

        /// <summary>
        /// Sends event packTxt : pack.
        /// </summary>
        public void packTxt_pack()
        {
            Log.Info("Sending event packTxt pack");
            // Sends the string "pack" to the packTxt node; packTxt_packs sends "packs" the same
            // way, and nothing in this class chooses between them from the packsCount value.
            ContextMarshaller.MarshalAsync(Game, () => _packTxt.StateMachine.SendEvent(new ParamEvent<string>("pack")));
        }

        /// <summary>
        /// Sends event synchronously : packTxt : pack.
        /// </summary>
        public void packTxt_pack_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event packTxt pack");
                ContextMarshaller.Marshal(Game, () => _packTxt.StateMachine.SendEvent(new ParamEvent<string>("pack")));
            }
            else
            {
                _packTxt.StateMachine.SendEvent(new ParamEvent<string>("pack"));
            }
        }

        /// <summary>
        /// Sends event packTxt : packs.
        /// </summary>
        public void packTxt_packs()
        {
            Log.Info("Sending event packTxt packs");
            ContextMarshaller.MarshalAsync(Game, () => _packTxt.StateMachine.SendEvent(new ParamEvent<string>("packs")));
        }

        /// <summary>
        /// Sends event synchronously : packTxt : packs.
        /// </summary>
        public void packTxt_packs_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event packTxt packs");
                ContextMarshaller.Marshal(Game, () => _packTxt.StateMachine.SendEvent(new ParamEvent<string>("packs")));
            }
            else
            {
                _packTxt.StateMachine.SendEvent(new ParamEvent<string>("packs"));
            }
        }

        /// <summary>
        /// Sends event OkBtn : click_sound_play.
        /// </summary>
        public void OkBtn_click_sound_play()
        {
            Log.Info("Sending event OkBtn click_sound_play");
            // This only sends a state-machine event to the OK button; it does not raise
            // OkBtnClicked, which comes solely from the button's own Clicked event.
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// Sends event synchronously : OkBtn : click_sound_play.
        /// </summary>
        public void OkBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event OkBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Sends event OkBtn : click_sound_default.
        /// </summary>
        public void OkBtn_click_sound_default()
        {
            Log.Info("Sending event OkBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        /// <summary>
        /// Sends event synchronously : OkBtn : click_sound_default.
        /// </summary>
        public void OkBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event OkBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Sends event CloseBtn : hide.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            // Like the other CloseBtn methods, this drives only the button's state machine and
            // leaves the Clicked subscription in place, so the button can still raise
            // CloseBtnClicked.
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// Sends event synchronously : CloseBtn : hide.
        /// </summary>
        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event CloseBtn hide");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Sends event CloseBtn : up.
        /// </summary>
        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        /// <summary>
        /// Sends event synchronously : CloseBtn : up.
        /// </summary>
        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event CloseBtn up");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Sends event CloseBtn : click_sound_play.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// Sends event synchronously : CloseBtn : click_sound_play.
        /// </summary>
        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Sends event CloseBtn : click_sound_default.
        /// </summary>
        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        /// <summary>
        /// Sends event synchronously : CloseBtn : click_sound_default.
        /// </summary>
        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Virtual so a derived view can react to the OK click; an override that does not call this
        /// base method stops both the log line and the OkBtnClicked event.
        /// </summary>
        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");
            // Without this check, invoking the event with no subscribers would throw
            // NullReferenceException.
            if (OkBtnClicked != null)
            {
                OkBtnClicked();
            }
        }

        /// <summary>
        /// Virtual in the same way as OnOkBtnClicked; an override that skips the base call keeps
        /// CloseBtnClicked from being raised.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }






        #endregion // EventsDock methods

        /// <summary>
        /// Removes the handlers that InitializeComponent attached, so after disposal the buttons
        /// hold no delegates to this view's click methods.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // The null checks cover a view whose InitializeComponent threw before the buttons were
            // found, which leaves these fields null.
            if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            // Base disposal runs last, after both click handlers have been removed.
            base.Dispose(disposing);
        }
    }
}
