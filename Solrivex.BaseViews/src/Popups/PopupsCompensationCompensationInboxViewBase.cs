/*
 * Wraps an already loaded scene subtree as a popup view with a text node and three buttons: close,
 * OK and info. Construction attaches the root as a child, copies its bounds and resolves all four
 * named nodes, throwing ViewVerificationException for the first one missing. Each button's click
 * is relayed through an overridable handler to a matching public event. Only the close and OK
 * buttons have methods that send named string events to their state machines, each in a
 * ContextMarshaller.MarshalAsync form and a _Sync form that can use ContextMarshaller.Marshal or
 * skip marshalling.
 */
using System;
using MetroLog;
using Solrivex.Common.View;

using Pulse;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsCompensationCompensationInboxViewBase : Node
    {
        /// <summary>
        /// One logger shared by all instances and named after this class; lifecycle steps log at
        /// Trace, sends and clicks at Info.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsCompensationCompensationInboxViewBase");
        /// <summary>
        /// Set in InitializeComponent only; protected so subclasses share the same node references
        /// the getters expose.
        /// </summary>
        protected Node _root;
        protected ButtonNode _closeBtn;
        protected BitmapTextNode _compensationText;
        protected ButtonNode _okBtn;
        /// <summary>
        /// The info button is wired for clicks, but this class sends no state-machine events to it.
        /// </summary>
        protected ButtonNode _infoBtn;
        public Node SceneRoot { get => _root; }
        public ButtonNode CloseBtn { get => _closeBtn; }
        public BitmapTextNode CompensationText { get => _compensationText; }
        public ButtonNode OkBtn { get => _okBtn; }
        public ButtonNode InfoBtn { get => _infoBtn; }
        public event System.Action CloseBtnClicked;
        public event System.Action OkBtnClicked;
        /// <summary>
        /// Raised only from OnInfoBtnClicked; a click with no subscriber just produces the log
        /// line.
        /// </summary>
        public event System.Action InfoBtnClicked;
        /// <summary>
        /// The base call reads root.Game and root.ContentManager, so a null root fails before the
        /// constructor body runs.
        /// </summary>
        public PopupsCompensationCompensationInboxViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            // root is attached before the lookups, so a lookup failure leaves it already parented
            // under this unfinished node.
            AddChild(root);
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
        /// Resolves close, text, OK and info in that order; the first null result throws with the
        /// field name and later nodes are not searched. All three Clicked subscriptions are added
        /// together at the end, so a failure leaves none of them in place.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
            {
                throw new ViewVerificationException("Can not find field _closeBtn");
            }
            _compensationText = _root.BfSearch<BitmapTextNode>("CompensationText");
            if (_compensationText == null)
            {
                throw new ViewVerificationException("Can not find field _compensationText");
            }
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if (_okBtn == null)
            {
                throw new ViewVerificationException("Can not find field _okBtn");
            }
            _infoBtn = _root.BfSearch<ButtonNode>("InfoBtn");
            if (_infoBtn == null)
            {
                throw new ViewVerificationException("Can not find field _infoBtn");
            }
            _closeBtn.Clicked += OnCloseBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
            _infoBtn.Clicked += OnInfoBtnClicked;
        }

        /// <summary>
        /// Logs, then gives ContextMarshaller.MarshalAsync a lambda that sends click_sound_play to
        /// the close button; _closeBtn is read inside the lambda when it runs.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            });
        }

        /// <summary>
        /// marshal defaults to true, which logs and routes the send through
        /// ContextMarshaller.Marshal; false sends on the caller's thread and writes no log line.
        /// </summary>
        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => {
                    _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
                });
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            });
        }

        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => {
                    _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
                });
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Sends hide to the close button's state machine; nothing here detaches the node or its
        /// click handler.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(Game, () => {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            });
        }

        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide");
                ContextMarshaller.Marshal(Game, () => {
                    _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                });
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Same two-form pattern as the other senders, with the event string up.
        /// </summary>
        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync(Game, () => {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            });
        }

        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn up");
                ContextMarshaller.Marshal(Game, () => {
                    _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
                });
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// The OK button senders repeat the close button pattern, differing only in the target node
        /// and the event string.
        /// </summary>
        public void OkBtn_click_sound_play()
        {
            Log.Info("Sending event OkBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            });
        }

        public void OkBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event OkBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => {
                    _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
                });
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void OkBtn_click_sound_default()
        {
            Log.Info("Sending event OkBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            });
        }

        public void OkBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event OkBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => {
                    _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
                });
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Each click handler is virtual; an override that skips the base version stops its public
        /// event, while the Clicked subscription from InitializeComponent stays in place.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }
        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");
            if (OkBtnClicked != null)
            {
                OkBtnClicked();
            }
        }
        protected virtual void OnInfoBtnClicked()
        {
            Log.Info("InfoBtnClicked");
            if (InfoBtnClicked != null)
            {
                InfoBtnClicked();
            }
        }
        /// <summary>
        /// Removes all three click handlers before base disposal; each removal is guarded by a null
        /// check so Dispose does not throw on a field that was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
            if (_infoBtn != null) _infoBtn.Clicked -= OnInfoBtnClicked;
            base.Dispose(disposing);
        }
    }
}
