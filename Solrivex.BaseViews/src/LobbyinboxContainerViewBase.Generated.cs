/*
 * Wraps a loaded scene root as a lobby inbox container view. The constructor copies the root's
 * bounds, makes the root a child of this node and then looks up six named descendants, throwing
 * ViewVerificationException on the first one it cannot find. The three buttons' Clicked events
 * pass through protected virtual handlers to public events, so subclasses can override them and
 * outside code can subscribe. Each button has method pairs that send a named string event to its
 * state machine, either through ContextMarshaller with the Game or directly. Dispose detaches the
 * click handlers before base disposal.
 */
using System;
using Solrivex.Common;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews
{
    public class LobbyinboxContainerViewBase : Node
    {
        /// <summary>
        /// One static logger shared by every instance: Trace for lifecycle steps, Info for sent
        /// events and clicks.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("LobbyinboxContainerViewBase");

        // Nodes declaration
        protected Node _root;
        /// <summary>
        /// This property and the ones below are read-only views of fields that InitializeComponent
        /// assigns once; once the constructor returns, none of them is null, because a missing node
        /// throws.
        /// </summary>
        public Node SceneRoot { get { return _root; }}
        protected Node _slider;
        public Node Slider { get { return _slider; }}
        protected NinePatchNode _sliderBg;
        public NinePatchNode SliderBg { get { return _sliderBg; }}
        protected ButtonNode _closeBtn;
        public ButtonNode CloseBtn { get { return _closeBtn; }}
        protected Node _inboxItemsHolder;
        public Node InboxItemsHolder { get { return _inboxItemsHolder; }}
        protected ButtonNode _giftsFeedBtn;
        public ButtonNode GiftsFeedBtn { get { return _giftsFeedBtn; }}
        protected ButtonNode _sendGiftsBtn;
        public ButtonNode SendGiftsBtn { get { return _sendGiftsBtn; }}

        // Signals declaration
        public event System.Action CloseBtnClicked;
        /// <summary>
        /// Like CloseBtnClicked above and SendGiftsBtnClicked below, this event is raised only from
        /// its protected handler; with no subscriber the field is null and the handler only logs.
        /// </summary>
        public event System.Action GiftsFeedBtnClicked;
        public event System.Action SendGiftsBtnClicked;

        /// <summary>
        /// A null root fails with NullReferenceException in the base call, before the body runs;
        /// the view takes its Game and ContentManager from the root.
        /// </summary>
        public LobbyinboxContainerViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            BoundingRect = root.BoundingRect;

            // The root is attached before lookup, so if InitializeComponent throws, the root is
            // already a child of this node.
            this.AddChild(root);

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

        /// <summary>
        /// Searches only within the root's subtree, matching both name and node type, in the order
        /// Slider, SliderBg, CloseBtn, InboxItemsHolder, GiftsFeedBtn, SendGiftsBtn. The first miss
        /// throws, so for example a missing CloseBtn leaves _slider and _sliderBg set, the four
        /// later fields null and no Clicked handler attached. Subscriptions happen only after all
        /// six lookups succeed.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _slider = _root.BfSearch<Node>("Slider");
            if (_slider == null) throw new ViewVerificationException("Can not find field _slider");
            _sliderBg = _root.BfSearch<NinePatchNode>("SliderBg");
            if (_sliderBg == null) throw new ViewVerificationException("Can not find field _sliderBg");
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _inboxItemsHolder = _root.BfSearch<Node>("InboxItemsHolder");
            if (_inboxItemsHolder == null) throw new ViewVerificationException("Can not find field _inboxItemsHolder");
            _giftsFeedBtn = _root.BfSearch<ButtonNode>("GiftsFeedBtn");
            if (_giftsFeedBtn == null) throw new ViewVerificationException("Can not find field _giftsFeedBtn");
            _sendGiftsBtn = _root.BfSearch<ButtonNode>("SendGiftsBtn");
            if (_sendGiftsBtn == null) throw new ViewVerificationException("Can not find field _sendGiftsBtn");

            _closeBtn.Clicked += OnCloseBtnClicked;
            _giftsFeedBtn.Clicked += OnGiftsFeedBtnClicked;
            _sendGiftsBtn.Clicked += OnSendGiftsBtnClicked;
        }

        /// <summary>
        /// Always logs, then hands the send to ContextMarshaller.MarshalAsync with this view's
        /// Game; the lambda reads _closeBtn when it runs, not when it is created.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// With marshal true, the default, it logs and sends through ContextMarshaller.Marshal;
        /// with false it sends straight to the state machine from the calling code and logs
        /// nothing.
        /// </summary>
        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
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
        /// Same pattern as the click_sound_play pair above, with the event name
        /// "click_sound_default".
        /// </summary>
        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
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
        /// The GiftsFeedBtn pairs mirror the CloseBtn ones but target _giftsFeedBtn's state
        /// machine.
        /// </summary>
        public void GiftsFeedBtn_click_sound_play()
        {
            Log.Info("Sending event GiftsFeedBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _giftsFeedBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void GiftsFeedBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event GiftsFeedBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _giftsFeedBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _giftsFeedBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void GiftsFeedBtn_click_sound_default()
        {
            Log.Info("Sending event GiftsFeedBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _giftsFeedBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void GiftsFeedBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event GiftsFeedBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _giftsFeedBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _giftsFeedBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// The SendGiftsBtn pairs mirror the CloseBtn ones but target _sendGiftsBtn's state
        /// machine.
        /// </summary>
        public void SendGiftsBtn_click_sound_play()
        {
            Log.Info("Sending event SendGiftsBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _sendGiftsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void SendGiftsBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event SendGiftsBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _sendGiftsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _sendGiftsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void SendGiftsBtn_click_sound_default()
        {
            Log.Info("Sending event SendGiftsBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _sendGiftsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void SendGiftsBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event SendGiftsBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _sendGiftsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _sendGiftsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }



        /// <summary>
        /// An override that does not call this base method stops CloseBtnClicked from being raised,
        /// though the button's Clicked still reaches the override.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }

        /// <summary>
        /// Runs on each GiftsFeedBtn click through the subscription made in InitializeComponent.
        /// </summary>
        protected virtual void OnGiftsFeedBtnClicked()
        {
            Log.Info("GiftsFeedBtnClicked");
            if (GiftsFeedBtnClicked != null)
            {
                GiftsFeedBtnClicked();
            }
        }

        /// <summary>
        /// Runs on each SendGiftsBtn click; it logs even when nothing subscribes to
        /// SendGiftsBtnClicked.
        /// </summary>
        protected virtual void OnSendGiftsBtnClicked()
        {
            Log.Info("SendGiftsBtnClicked");
            if (SendGiftsBtnClicked != null)
            {
                SendGiftsBtnClicked();
            }
        }

        /// <summary>
        /// The null checks cover fields left unset when a lookup failed partway through; handlers
        /// are removed before base.Dispose so the buttons stop calling into this view.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_giftsFeedBtn != null) _giftsFeedBtn.Clicked -= OnGiftsFeedBtnClicked;
            if (_sendGiftsBtn != null) _sendGiftsBtn.Clicked -= OnSendGiftsBtnClicked;
            base.Dispose(disposing);
        }
    }
}
