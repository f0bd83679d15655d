/*
 * Wraps a named scene subtree as a view: the constructor attaches the given root node, finds three
 * named controls under it, and routes their Clicked notifications out through public events.
 * Lookup happens once, in InitializeComponent, and throws if any control is missing, so a
 * constructed instance always holds all three references. The remaining public methods push string
 * events into the state machine of the root or of one control, each as an async marshalled call or
 * a Sync variant that can marshal or send in place. Dispose detaches the click handlers that
 * InitializeComponent attached.
 */
using System;
using Pulse.Scene;
using Pulse.Events;
using MetroLog;
using Common=Solrivex.Common.View;
using Solrivex.Common;
using Solrivex.Common.View;

namespace Solrivex.BaseViews
{
    public class VIPVIPWelcomeViewBase : Node
    {
        /// <summary>
        /// One static logger for all instances, keyed by the class name. Lifecycle steps log at
        /// Trace, while sent events and clicks log at Info.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("VIPVIPWelcomeViewBase", null);

        /// <summary>
        /// The node handed to the constructor. It is the search root for the controls and the
        /// target of every tier_ event.
        /// </summary>
        protected Pulse.Scene.Node _root;
        /// <summary>
        /// Assigned from the lookup of "CloseBtn_0" under _root. If that lookup returns null,
        /// construction throws, so this is non-null once the constructor returns.
        /// </summary>
        protected ButtonNode _closeBtn_0;
        /// <summary>
        /// Typed as CheckBoxNode rather than ButtonNode, yet used exactly like the buttons: its
        /// Clicked feeds OnShareBtnClicked and its StateMachine receives the ShareBtn_ events.
        /// </summary>
        protected CheckBoxNode _shareBtn;
        protected ButtonNode _viewBenefitsBtn_0;

        #region ViewIdentities

        #region Root

        /// <summary>
        /// Read-only access to the wrapped root, for callers that need the subtree itself rather
        /// than the named controls.
        /// </summary>
        public Pulse.Scene.Node SceneRoot { get { return _root; } }
        
        #endregion Root

        #region CloseBtn_0

        public ButtonNode CloseBtn_0 { get { return _closeBtn_0; } }
        
        #endregion CloseBtn_0

        #region ShareBtn

        public CheckBoxNode ShareBtn { get { return _shareBtn; } }
        
        #endregion ShareBtn

        #region ViewBenefitsBtn_0

        public ButtonNode ViewBenefitsBtn_0 { get { return _viewBenefitsBtn_0; } }
        
        #endregion ViewBenefitsBtn_0

        #endregion // ViewIdentities

        #region public

        /// <summary>
        /// Raised by OnCloseBtn_0Clicked when the close control's Clicked fires. It is skipped
        /// silently when nobody has subscribed.
        /// </summary>
        public event Action CloseBtn_0Clicked;
        public event Action ShareBtnClicked;
        public event Action ViewBenefitsBtn_0Clicked;

        /// <summary>
        /// Root must be non-null, since its Game and ContentManager are read before anything else
        /// to build the base node.
        /// </summary>
        public VIPVIPWelcomeViewBase(Pulse.Scene.Node root):
            base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // Copies the bounds of the hosted content so this wrapper occupies the same rectangle
            // as the subtree it adds as a child.
            BoundingRect = root.BoundingRect;
            // The root is attached before the lookups run. If a lookup then throws, the
            // constructor fails after this AddChild has already taken place.
            AddChild(root);
            // Must follow the base constructor and AddChild, because it stores root in _root and
            // searches it for the controls.
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only a trace line and defers to the base. A subclass override should keep calling
        /// base so that this logging and the base behaviour both still run.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace(nameof(OnInitialize));
            base.OnInitialize();
        }

        /// <summary>
        /// Mirrors OnInitialize: it traces, then runs the base teardown unchanged.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace(nameof(OnDeinitialize));
            base.OnDeinitialize();
        }

        /// <summary>
        /// Stores root, then looks up each control by its exact name and expected type, throwing
        /// ViewVerificationException with the missing field's name on the first miss. Handlers are
        /// attached only after all three lookups succeed, so a failed lookup leaves no subscription
        /// to undo. A name that exists but carries a different node type also counts as missing
        /// here.
        /// </summary>
        void InitializeComponent(Pulse.Scene.Node root)
        {
            #region SearchViewIdentities

            _root = root;
            _closeBtn_0 = _root.BfSearch<ButtonNode>("CloseBtn_0");
                 if (_closeBtn_0 == null) throw new Common.View.ViewVerificationException("Can not find field _closeBtn_0");

            _shareBtn = _root.BfSearch<CheckBoxNode>("ShareBtn");
                 if (_shareBtn == null) throw new Common.View.ViewVerificationException("Can not find field _shareBtn");

            _viewBenefitsBtn_0 = _root.BfSearch<ButtonNode>("ViewBenefitsBtn_0");
                 if (_viewBenefitsBtn_0 == null) throw new Common.View.ViewVerificationException("Can not find field _viewBenefitsBtn_0");
            #endregion // SearchViewIdentities
            _closeBtn_0.Clicked += OnCloseBtn_0Clicked;

            _shareBtn.Clicked += OnShareBtnClicked;

            _viewBenefitsBtn_0.Clicked += OnViewBenefitsBtn_0Clicked;
        }

        #endregion public


        #region Other

        /// <summary>
        /// Fires and forgets: the send is handed to ContextMarshaller.MarshalAsync with this view's
        /// Game instead of running in place. The lambda reads _root when it executes, not when it
        /// is queued.
        /// </summary>
        public void Root_tier_7()
        {
            Log.Info("Sending event Root tier_7");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("tier_7")));
        }

        /// <summary>
        /// Sync variant of Root_tier_7. With marshal left true it goes through
        /// ContextMarshaller.Marshal rather than MarshalAsync, and with false it sends on the
        /// calling thread.
        /// </summary>
        public void Root_tier_7_Sync(bool marshal = true)
        {
            // Only this marshalled branch writes the Info log. A call with marshal false sends the
            // same event without any log line.
            if (marshal)
            {
                Log.Info("Sending event Root tier_7");
                Pulse.ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("tier_7")));
            }
            else
            {
                // Direct send, so the caller must already be in whatever context the state machine
                // expects.
                _root.StateMachine.SendEvent(new ParamEvent<string>("tier_7"));
            }
        }

        /// <summary>
        /// Same shape as the tier_7 pair, changing only the event string. The nine tier pairs
        /// appear in the order 7, 6, 5, 4, 3, 2, 1, 8, 0.
        /// </summary>
        public void Root_tier_6()
        {
            Log.Info("Sending event Root tier_6");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("tier_6")));
        }

        public void Root_tier_6_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root tier_6");
                Pulse.ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("tier_6")));
            }
            else
            {
                _root.StateMachine.SendEvent(new ParamEvent<string>("tier_6"));
            }
        }

        public void Root_tier_5()
        {
            Log.Info("Sending event Root tier_5");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("tier_5")));
        }

        public void Root_tier_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root tier_5");
                Pulse.ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("tier_5")));
            }
            else
            {
                _root.StateMachine.SendEvent(new ParamEvent<string>("tier_5"));
            }
        }

        public void Root_tier_4()
        {
            Log.Info("Sending event Root tier_4");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("tier_4")));
        }

        public void Root_tier_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root tier_4");
                Pulse.ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("tier_4")));
            }
            else
            {
                _root.StateMachine.SendEvent(new ParamEvent<string>("tier_4"));
            }
        }

        public void Root_tier_3()
        {
            Log.Info("Sending event Root tier_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("tier_3")));
        }

        public void Root_tier_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root tier_3");
                Pulse.ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("tier_3")));
            }
            else
            {
                _root.StateMachine.SendEvent(new ParamEvent<string>("tier_3"));
            }
        }

        public void Root_tier_2()
        {
            Log.Info("Sending event Root tier_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("tier_2")));
        }

        public void Root_tier_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root tier_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("tier_2")));
            }
            else
            {
                _root.StateMachine.SendEvent(new ParamEvent<string>("tier_2"));
            }
        }

        public void Root_tier_1()
        {
            Log.Info("Sending event Root tier_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("tier_1")));
        }

        public void Root_tier_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root tier_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("tier_1")));
            }
            else
            {
                _root.StateMachine.SendEvent(new ParamEvent<string>("tier_1"));
            }
        }

        public void Root_tier_8()
        {
            Log.Info("Sending event Root tier_8");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("tier_8")));
        }

        public void Root_tier_8_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root tier_8");
                Pulse.ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("tier_8")));
            }
            else
            {
                _root.StateMachine.SendEvent(new ParamEvent<string>("tier_8"));
            }
        }

        /// <summary>
        /// Last of the tier senders. Every tier_ event goes to the root's state machine, never to a
        /// control's.
        /// </summary>
        public void Root_tier_0()
        {
            Log.Info("Sending event Root tier_0");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("tier_0")));
        }

        public void Root_tier_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root tier_0");
                Pulse.ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("tier_0")));
            }
            else
            {
                _root.StateMachine.SendEvent(new ParamEvent<string>("tier_0"));
            }
        }

        /// <summary>
        /// Sends "hover" to the close control's own state machine, not to the root, so it affects
        /// that control alone.
        /// </summary>
        public void CloseBtn_0_hover()
        {
            Log.Info("Sending event CloseBtn_0 hover");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn_0.StateMachine.SendEvent(new ParamEvent<string>("hover")));
        }

        public void CloseBtn_0_hover_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn_0 hover");
                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn_0.StateMachine.SendEvent(new ParamEvent<string>("hover")));
            }
            else
            {
                _closeBtn_0.StateMachine.SendEvent(new ParamEvent<string>("hover"));
            }
        }

        public void CloseBtn_0_up()
        {
            Log.Info("Sending event CloseBtn_0 up");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn_0.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void CloseBtn_0_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn_0 up");
                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn_0.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _closeBtn_0.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// "click_sound_play" and "click_sound_default" below are plain event strings like the
        /// others. Their effect depends entirely on the close control's state machine.
        /// </summary>
        public void CloseBtn_0_click_sound_play()
        {
            Log.Info("Sending event CloseBtn_0 click_sound_play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn_0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void CloseBtn_0_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn_0 click_sound_play");
                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn_0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _closeBtn_0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void CloseBtn_0_click_sound_default()
        {
            Log.Info("Sending event CloseBtn_0 click_sound_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn_0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        /// <summary>
        /// With marshal true this goes through Marshal rather than MarshalAsync, and with false it
        /// sends in place without logging, the same split as every other _Sync method.
        /// </summary>
        public void CloseBtn_0_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn_0 click_sound_default");
                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn_0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _closeBtn_0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// The ShareBtn events cover only "up" and "hide". Unlike the two buttons, it has no hover
        /// or sound events.
        /// </summary>
        public void ShareBtn_up()
        {
            Log.Info("Sending event ShareBtn up");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _shareBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void ShareBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ShareBtn up");
                Pulse.ContextMarshaller.Marshal(Game, () => _shareBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _shareBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Sends "hide" through the share control's state machine. Its Clicked subscription stays
        /// attached regardless of what that state does.
        /// </summary>
        public void ShareBtn_hide()
        {
            Log.Info("Sending event ShareBtn hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _shareBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void ShareBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ShareBtn hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _shareBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _shareBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Same hover, up, and sound set as the close control, but aimed at the benefits control's
        /// state machine.
        /// </summary>
        public void ViewBenefitsBtn_0_hover()
        {
            Log.Info("Sending event ViewBenefitsBtn_0 hover");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _viewBenefitsBtn_0.StateMachine.SendEvent(new ParamEvent<string>("hover")));
        }

        public void ViewBenefitsBtn_0_hover_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ViewBenefitsBtn_0 hover");
                Pulse.ContextMarshaller.Marshal(Game, () => _viewBenefitsBtn_0.StateMachine.SendEvent(new ParamEvent<string>("hover")));
            }
            else
            {
                _viewBenefitsBtn_0.StateMachine.SendEvent(new ParamEvent<string>("hover"));
            }
        }

        public void ViewBenefitsBtn_0_up()
        {
            Log.Info("Sending event ViewBenefitsBtn_0 up");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _viewBenefitsBtn_0.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void ViewBenefitsBtn_0_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ViewBenefitsBtn_0 up");
                Pulse.ContextMarshaller.Marshal(Game, () => _viewBenefitsBtn_0.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _viewBenefitsBtn_0.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        public void ViewBenefitsBtn_0_click_sound_play()
        {
            Log.Info("Sending event ViewBenefitsBtn_0 click_sound_play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _viewBenefitsBtn_0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void ViewBenefitsBtn_0_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ViewBenefitsBtn_0 click_sound_play");
                Pulse.ContextMarshaller.Marshal(Game, () => _viewBenefitsBtn_0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _viewBenefitsBtn_0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Final event sender. All of them build a new ParamEvent&lt;string&gt; on every call, with
        /// nothing cached between calls.
        /// </summary>
        public void ViewBenefitsBtn_0_click_sound_default()
        {
            Log.Info("Sending event ViewBenefitsBtn_0 click_sound_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _viewBenefitsBtn_0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void ViewBenefitsBtn_0_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ViewBenefitsBtn_0 click_sound_default");
                Pulse.ContextMarshaller.Marshal(Game, () => _viewBenefitsBtn_0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _viewBenefitsBtn_0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Attached to _closeBtn_0.Clicked. Being virtual, a subclass can intercept the click, and
        /// an override that skips base stops CloseBtn_0Clicked from being raised.
        /// </summary>
        protected virtual void OnCloseBtn_0Clicked()
        {
            Log.Info(nameof(CloseBtn_0Clicked));
            if(CloseBtn_0Clicked != null)
            {
                CloseBtn_0Clicked();
            }
        }

        /// <summary>
        /// Handles the share control's Clicked in the same way: it logs the event name via nameof,
        /// then raises ShareBtnClicked only if it has subscribers.
        /// </summary>
        protected virtual void OnShareBtnClicked()
        {
            Log.Info(nameof(ShareBtnClicked));
            if(ShareBtnClicked != null)
            {
                ShareBtnClicked();
            }
        }

        /// <summary>
        /// Last click relay. It is invoked with no arguments, so subscribers learn only that the
        /// click happened.
        /// </summary>
        protected virtual void OnViewBenefitsBtn_0Clicked()
        {
            Log.Info(nameof(ViewBenefitsBtn_0Clicked));
            if(ViewBenefitsBtn_0Clicked != null)
            {
                ViewBenefitsBtn_0Clicked();
            }
        }

        /// <summary>
        /// Detaches the three handlers that InitializeComponent attached, then lets the base
        /// dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace(nameof(Dispose));
            // The null checks let Dispose run even on a partially built instance whose later
            // fields were never assigned.
            if (_closeBtn_0 != null) _closeBtn_0.Clicked -= OnCloseBtn_0Clicked;
            if (_shareBtn != null) _shareBtn.Clicked -= OnShareBtnClicked;
            if (_viewBenefitsBtn_0 != null) _viewBenefitsBtn_0.Clicked -= OnViewBenefitsBtn_0Clicked;
            base.Dispose(disposing);
        }

        #endregion Other
    }
}
