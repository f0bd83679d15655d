/*
 * Wraps an already loaded scene subtree as a popup view holding a text node and two buttons, OK
 * and close. The constructor attaches the given root as a child, copies its bounds and resolves
 * the three named nodes, throwing ViewVerificationException if any is absent, so a constructed
 * instance always has all three. Clicks on the two buttons pass through overridable handlers to
 * the public OkBtnClicked and CloseBtnClicked events. The other public methods send named string
 * events to a button's state machine, either through ContextMarshaller or directly, and Dispose
 * detaches the click subscriptions before base cleanup.
 */
using System;
using MetroLog;
using Solrivex.Common.View;

using Pulse;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsCompensationCompensationHatsViewBase : Node
    {
        /// <summary>
        /// Static, so every instance of this view shares one logger; lifecycle steps log at Trace,
        /// event sends and clicks at Info.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsCompensationCompensationHatsViewBase");
        /// <summary>
        /// Assigned once in InitializeComponent and never reassigned in this class; protected so
        /// subclasses can use the nodes directly, while the getters below give outside code
        /// read-only access.
        /// </summary>
        protected Node _root;
        protected BitmapTextNode _compensationText;
        protected ButtonNode _okBtn;
        protected ButtonNode _closeBtn;
        public Node SceneRoot { get => _root; }
        public BitmapTextNode CompensationText { get => _compensationText; }
        public ButtonNode OkBtn { get => _okBtn; }
        public ButtonNode CloseBtn { get => _closeBtn; }
        /// <summary>
        /// Raised only by OnOkBtnClicked, so subscribers run inside the OK button's Clicked
        /// callback; with no subscribers a click is only logged.
        /// </summary>
        public event System.Action OkBtnClicked;
        public event System.Action CloseBtnClicked;
        /// <summary>
        /// root is dereferenced in the base call to supply Game and ContentManager, so a null root
        /// fails there before anything is logged or attached.
        /// </summary>
        public PopupsCompensationCompensationHatsViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            // Attaching happens before the lookups, so if InitializeComponent throws, root is
            // already a child of this partly built node.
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
        /// Looks up the text, OK and close nodes in that order and stops at the first one missing,
        /// naming its field in the exception. Click handlers are attached only after all three
        /// lookups succeed, so a failed lookup leaves no subscriptions on the buttons.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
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
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
            {
                throw new ViewVerificationException("Can not find field _closeBtn");
            }
            _okBtn.Clicked += OnOkBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
        }

        /// <summary>
        /// Logs, then passes a lambda to ContextMarshaller.MarshalAsync with this view's Game; the
        /// lambda reads _okBtn when it runs, not when this method is called.
        /// </summary>
        public void OkBtn_click_sound_play()
        {
            Log.Info("Sending event OkBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            });
        }

        /// <summary>
        /// With marshal left true it logs and hands the same lambda to ContextMarshaller.Marshal
        /// instead; with false it sends the event at once on the calling thread and writes no log
        /// line.
        /// </summary>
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
        /// Only sends the string hide to the close button's state machine; the node stays in the
        /// tree and its Clicked subscription is untouched.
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

        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            });
        }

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
        /// Virtual link between the OK button's Clicked event and OkBtnClicked; an override that
        /// skips the base version stops the public event, while the subscription made in
        /// InitializeComponent stays in place.
        /// </summary>
        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");
            if (OkBtnClicked != null)
            {
                OkBtnClicked();
            }
        }
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }
        /// <summary>
        /// Unsubscribes both click handlers before base cleanup; the null checks keep Dispose from
        /// throwing if a button field was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            base.Dispose(disposing);
        }
    }
}
