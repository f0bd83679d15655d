/*
 * Wraps a prebuilt scene subtree as a send screen. The constructor attaches the given root as a
 * child, then resolves fifteen named nodes beneath it and throws ViewVerificationException at the
 * first one it cannot find. Once every lookup succeeds, seven click sources are routed through
 * protected virtual handlers that log and then raise matching public events. The public mode
 * methods push string events into the state machines of _modes, _sendBtn or _selectAllBtn through
 * ContextMarshaller.MarshalAsync, and Dispose detaches the click handlers before base disposal.
 */
using Solrivex.Common.View;
using System;
using Pulse;
using Pulse.Scene;

namespace Solrivex.BaseViews
{
    public class SendViewBase : Node
    {
        /// <summary>
        /// Holds the subtree passed to the constructor; every other node field is found somewhere
        /// beneath it.
        /// </summary>
        protected Node _root;
        protected ButtonNode _closeBtn;
        protected Node _slider;
        protected ButtonNode _giftsFeedBtn;
        protected ButtonNode _inboxBtn;
        /// <summary>
        /// Scope for a second round of lookups: RetryBtn, SliderBg, SupportBtn, SendBtn,
        /// SelectAllBtn and StaticText are searched from this node, not from _root, and the three
        /// Modes_ methods drive its state machine.
        /// </summary>
        protected Node _modes;
        protected ButtonNode _retryBtn;
        /// <summary>
        /// Searched inside _retryBtn, so a "BtnName" node in another branch does not satisfy it;
        /// _supportBtnBtnName uses the same name but is searched under _supportBtn.
        /// </summary>
        protected BitmapTextNode _retryBtnBtnName;
        protected Node _sliderBg;
        protected ButtonNode _supportBtn;
        protected BitmapTextNode _supportBtnBtnName;
        protected ButtonNode _sendBtn;
        protected CheckBoxNode _selectAllBtn;
        /// <summary>
        /// Resolved under _selectAllBtn, so that checkbox must be found first.
        /// </summary>
        protected Node _sound;
        protected BitmapTextNode _staticText;
        protected Node _sendScrollingArea;

        /// <summary>
        /// Only these three nodes are public; the other resolved nodes are reachable from derived
        /// classes only.
        /// </summary>
        public Node Slider { get { return _slider; } }
        public Node SliderBg { get { return _sliderBg; } }
        public Node SendScrollingArea { get { return _sendScrollingArea; } }

        #region Commands
        #endregion

        #region Events
        public event Action CloseBtnClicked;
        public event Action GiftsFeedBtnClicked;
        public event Action InboxBtnClicked;
        public event Action RetryBtnClicked;
        public event Action SupportBtnClicked;
        public event Action SendBtnClicked;
        public event Action SelectAllBtnClicked;
        #endregion

        /// <summary>
        /// Game and ContentManager are read from root before the body runs, so a null root fails
        /// there. AddChild runs before the lookups, so if a lookup throws, root is already attached
        /// as a child.
        /// </summary>
        public SendViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace(@"Constructor");

            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace(@"OnInitialize");

            base.OnInitialize();
        }



        protected override void OnDeinitialize()
        {
            Log.Trace(@"OnDeinitialize");

            base.OnDeinitialize();
        }


        /// <summary>
        /// All lookups finish before any handler is subscribed, so a missing node leaves no click
        /// handlers attached. Lookup order matters: _modes must be resolved before the six nodes
        /// searched inside it.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
            {
                throw new ViewVerificationException("Can not find field _closeBtn");
            }

            _slider = _root.BfSearch<Node>("Slider");
            if (_slider == null)
            {
                throw new ViewVerificationException("Can not find field _slider");
            }

            _giftsFeedBtn = _root.BfSearch<ButtonNode>("GiftsFeedBtn");
            if (_giftsFeedBtn == null)
            {
                throw new ViewVerificationException("Can not find field _giftsFeedBtn");
            }

            _inboxBtn = _root.BfSearch<ButtonNode>("InboxBtn");
            if (_inboxBtn == null)
            {
                throw new ViewVerificationException("Can not find field _inboxBtn");
            }

            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null)
            {
                throw new ViewVerificationException("Can not find field _modes");
            }

            _retryBtn = _modes.BfSearch<ButtonNode>("RetryBtn");
            if (_retryBtn == null)
            {
                throw new ViewVerificationException("Can not find field _retryBtn");
            }

            _retryBtnBtnName = _retryBtn.BfSearch<BitmapTextNode>("BtnName");
            if (_retryBtnBtnName == null)
            {
                throw new ViewVerificationException("Can not find field _retryBtnBtnName");
            }

            _sliderBg = _modes.BfSearch<Node>("SliderBg");
            if (_sliderBg == null)
            {
                throw new ViewVerificationException("Can not find field _sliderBg");
            }

            _supportBtn = _modes.BfSearch<ButtonNode>("SupportBtn");
            if (_supportBtn == null)
            {
                throw new ViewVerificationException("Can not find field _supportBtn");
            }

            _supportBtnBtnName = _supportBtn.BfSearch<BitmapTextNode>("BtnName");
            if (_supportBtnBtnName == null)
            {
                throw new ViewVerificationException("Can not find field _supportBtnBtnName");
            }

            _sendBtn = _modes.BfSearch<ButtonNode>("SendBtn");
            if (_sendBtn == null)
            {
                throw new ViewVerificationException("Can not find field _sendBtn");
            }

            _selectAllBtn = _modes.BfSearch<CheckBoxNode>("SelectAllBtn");
            if (_selectAllBtn == null)
            {
                throw new ViewVerificationException("Can not find field _selectAllBtn");
            }

            _sound = _selectAllBtn.BfSearch<Node>("sound");
            if (_sound == null)
            {
                throw new ViewVerificationException("Can not find field _sound");
            }

            _staticText = _modes.BfSearch<BitmapTextNode>("StaticText");
            if (_staticText == null)
            {
                throw new ViewVerificationException("Can not find field _staticText");
            }

            _sendScrollingArea = _root.BfSearch<Node>("SendScrollingArea");
            if (_sendScrollingArea == null)
            {
                throw new ViewVerificationException("Can not find field _sendScrollingArea");
            }

            _closeBtn.Clicked += OnCloseBtnClicked;
            _giftsFeedBtn.Clicked += OnGiftsFeedBtnClicked;
            _inboxBtn.Clicked += OnInboxBtnClicked;
            _retryBtn.Clicked += OnRetryBtnClicked;
            _supportBtn.Clicked += OnSupportBtnClicked;
            _sendBtn.Clicked += OnSendBtnClicked;
            _selectAllBtn.Clicked += OnSelectAllBtnClicked;
        }

        public void Modes_no_friends()
        {
            Log.Info(@"Sending event Modes no_friends");

            // The state-machine call is wrapped in a delegate passed to
            // ContextMarshaller.MarshalAsync with Game rather than being made directly; every
            // event method in this class follows this pattern.
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("no_friends"));
            });
        }

        public void Modes_error()
        {
            Log.Info(@"Sending event Modes error");

            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("error"));
            });
        }

        public void Modes_hide_msg()
        {
            Log.Info(@"Sending event Modes hide_msg");

            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_msg"));
            });
        }

        /// <summary>
        /// SendBtn_dis and SendBtn_up drive _sendBtn's own state machine, which is separate from
        /// the one on _modes.
        /// </summary>
        public void SendBtn_dis()
        {
            Log.Info(@"Sending event SendBtn dis");

            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _sendBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
            });
        }

        public void SendBtn_up()
        {
            Log.Info(@"Sending event SendBtn up");

            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _sendBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            });
        }

        public void SelectAllBtn_hide()
        {
            Log.Info(@"Sending event SelectAllBtn hide");

            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _selectAllBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
            });
        }

        public void SelectAllBtn_up()
        {
            Log.Info(@"Sending event SelectAllBtn up");

            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _selectAllBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            });
        }

        /// <summary>
        /// Every click is logged, but the public event is raised only when it has subscribers. A
        /// derived override that skips the base call suppresses the public event.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info(@"CloseBtnClicked");
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }

        protected virtual void OnGiftsFeedBtnClicked()
        {
            Log.Info(@"GiftsFeedBtnClicked");
            if (GiftsFeedBtnClicked != null)
            {
                GiftsFeedBtnClicked();
            }
        }

        protected virtual void OnInboxBtnClicked()
        {
            Log.Info(@"InboxBtnClicked");
            if (InboxBtnClicked != null)
            {
                InboxBtnClicked();
            }
        }

        protected virtual void OnRetryBtnClicked()
        {
            Log.Info(@"RetryBtnClicked");
            if (RetryBtnClicked != null)
            {
                RetryBtnClicked();
            }
        }

        protected virtual void OnSupportBtnClicked()
        {
            Log.Info(@"SupportBtnClicked");
            if (SupportBtnClicked != null)
            {
                SupportBtnClicked();
            }
        }

        protected virtual void OnSendBtnClicked()
        {
            Log.Info(@"SendBtnClicked");
            if (SendBtnClicked != null)
            {
                SendBtnClicked();
            }
        }

        protected virtual void OnSelectAllBtnClicked()
        {
            Log.Info(@"SelectAllBtnClicked");
            if (SelectAllBtnClicked != null)
            {
                SelectAllBtnClicked();
            }
        }

        /// <summary>
        /// The null checks cover fields left unassigned when InitializeComponent threw partway
        /// through.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace(@"Dispose");
            if (_closeBtn != null)
            {
                _closeBtn.Clicked -= OnCloseBtnClicked;
            }

            if (_giftsFeedBtn != null)
            {
                _giftsFeedBtn.Clicked -= OnGiftsFeedBtnClicked;
            }

            if (_inboxBtn != null)
            {
                _inboxBtn.Clicked -= OnInboxBtnClicked;
            }

            if (_retryBtn != null)
            {
                _retryBtn.Clicked -= OnRetryBtnClicked;
            }

            if (_supportBtn != null)
            {
                _supportBtn.Clicked -= OnSupportBtnClicked;
            }

            if (_sendBtn != null)
            {
                _sendBtn.Clicked -= OnSendBtnClicked;
            }

            if (_selectAllBtn != null)
            {
                _selectAllBtn.Clicked -= OnSelectAllBtnClicked;
            }

            base.Dispose(disposing);
        }

        static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("SendViewBase");
    }
}
