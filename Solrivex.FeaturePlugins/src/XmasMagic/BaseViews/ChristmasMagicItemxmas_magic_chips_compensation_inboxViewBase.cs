/*
 * Wraps a dialog subtree that has close, OK and info buttons and an amount text, exposing those
 * nodes as properties and turning button clicks into C# events. The constructor adopts the given
 * root as a child, copies its bounds, then resolves the four named nodes and throws
 * ViewVerificationException if any is missing. A click flows from ButtonNode.Clicked into a
 * virtual OnXClicked handler, which logs and raises the matching public event. The CloseBtn
 * methods send named string events to the close button's state machine, and Dispose detaches the
 * click handlers.
 */
using System;
using Solrivex.Common.View;
using Solrivex.Shared;
using Pulse;
using Pulse.Components;
using Pulse.Content;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Text;
using Array = System.Array;

namespace Solrivex.FeaturePlugins.XmasMagic.BaseViews
{
    public class ChristmasMagicItemxmas_magic_chips_compensation_inboxViewBase : Node
    {
        /// <summary>
        /// A single static logger named after the class serves every instance; lifecycle calls log
        /// at Trace level, while state events and clicks log at Info.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("ChristmasMagicItemxmas_magic_chips_compensation_inboxViewBase");

        #region Fields
        /// <summary>
        /// _root holds the subtree given to the constructor, and the other fields are nodes found
        /// inside it, so none of them is null once construction succeeds.
        /// </summary>
        protected Node _root;
        protected ButtonNode _closeBtn;
        protected BitmapTextNode _amount;
        protected ButtonNode _okBtn;
        protected ButtonNode _infoBtn;
        #endregion

        #region Accessors
        public Node SceneRoot { get { return _root; } }
        public ButtonNode CloseBtn { get { return _closeBtn; } }
        public BitmapTextNode Amount { get { return _amount; } }
        public ButtonNode OkBtn { get { return _okBtn; } }
        public ButtonNode InfoBtn { get { return _infoBtn; } }
        #endregion

        #region Events
        public event Action CloseBtnClicked;
        public event Action OkBtnClicked;
        public event Action InfoBtnClicked;
        #endregion

        #region Constructors
        /// <summary>
        /// root must not be null, because its Game and ContentManager are read for the base call.
        /// The bounds are copied before the root is added, so this wrapper takes the size of its
        /// content.
        /// </summary>
        public ChristmasMagicItemxmas_magic_chips_compensation_inboxViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }
        #endregion

        #region Methods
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
        /// All four lookups run before any Clicked subscription, so a missing node throws before
        /// any handler is attached. Scene names such as "amount" differ from the field names quoted
        /// in the exception text.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");
            _amount = _root.BfSearch<BitmapTextNode>("amount");
            if (_amount == null)
                throw new ViewVerificationException("Can not find field _amount");
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if (_okBtn == null)
                throw new ViewVerificationException("Can not find field _okBtn");
            _infoBtn = _root.BfSearch<ButtonNode>("InfoBtn");
            if (_infoBtn == null)
                throw new ViewVerificationException("Can not find field _infoBtn");

            _closeBtn.Clicked += OnCloseBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
            _infoBtn.Clicked += OnInfoBtnClicked;
        }
        #region Scene control methods

        /// <summary>
        /// Hands the "hide" send to ContextMarshaller.MarshalAsync together with this view's Game;
        /// the up and click_sound pairs below differ only in the event string.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// With marshal true, which is the default, the send goes through ContextMarshaller.Marshal
        /// and is logged. With false, it runs directly on the caller's thread and nothing is
        /// logged.
        /// </summary>
        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn up");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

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

        #endregion

        #region Event handlers
        /// <summary>
        ///     Event handler for button CloseBtn
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            // An override that skips the base call stops CloseBtnClicked from being raised.
            Log.Info("CloseBtnClicked");

            // Copying the delegate to a local before the null check means an unsubscribe between
            // the check and the call cannot leave a null to invoke.
            var localCloseBtnClicked = CloseBtnClicked;
            if (localCloseBtnClicked != null)
            {
                localCloseBtnClicked();
            }
        }
        /// <summary>
        ///     Event handler for button OkBtn
        /// </summary>
        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");

            var localOkBtnClicked = OkBtnClicked;
            if (localOkBtnClicked != null)
            {
                localOkBtnClicked();
            }
        }
        /// <summary>
        ///     Event handler for button InfoBtn
        /// </summary>
        protected virtual void OnInfoBtnClicked()
        {
            Log.Info("InfoBtnClicked");

            var localInfoBtnClicked = InfoBtnClicked;
            if (localInfoBtnClicked != null)
            {
                localInfoBtnClicked();
            }
        }
        #endregion
        /// <summary>
        /// Removes the three click subscriptions so the buttons no longer call into this view. The
        /// null checks let this run even if a field was never assigned, and base.Dispose runs last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_closeBtn != null)
                _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_okBtn != null)
                _okBtn.Clicked -= OnOkBtnClicked;
            if (_infoBtn != null)
                _infoBtn.Clicked -= OnInfoBtnClicked;
            base.Dispose(disposing);
        }
        #endregion
    }
}
