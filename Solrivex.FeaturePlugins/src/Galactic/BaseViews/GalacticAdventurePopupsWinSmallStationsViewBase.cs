/*
 * Wraps a loaded scene subtree as a smaller win popup. The constructor adds the given root as a
 * child, copies its bounds, and resolves Modes, then a close button, an ok button and win text
 * under Modes; if any is missing it throws ViewVerificationException. Callers drive the popup by
 * sending show, default and sound events to the nodes' state machines, either via
 * ContextMarshaller or directly. Button clicks pass through overridable handlers to public events,
 * and Dispose detaches those handlers.
 */
using System;
using Solrivex.Common.View;
using Solrivex.Shared;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Components;
using MetroLog;
using System;

namespace Solrivex.FeaturePlugins.Galactic.BaseViews
{
    public class GalacticAdventurePopupsWinSmallStationsViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// Logger shared by every instance, tagged with this class's name.
        /// </summary>
        private static readonly ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("GalacticAdventurePopupsWinSmallStationsViewBase");

        protected Pulse.Scene.Node _root;

        /// <summary>
        /// Search root for the controls; here its state machine is sent only show and default
        /// events.
        /// </summary>
        protected Pulse.Scene.Node _modes;
        protected Pulse.Scene.ButtonNode _closeBtn;
        protected Pulse.Scene.ButtonNode _okBtn;
        protected Pulse.Scene.BitmapTextNode _winText;


        /// <summary>
        /// Returns the subtree given to the constructor, not this wrapper.
        /// </summary>
        public Pulse.Scene.Node SceneRoot { get { return _root; } }

        public Pulse.Scene.Node Modes { get { return  _modes; } }

        public Pulse.Scene.ButtonNode CloseBtn { get { return  _closeBtn; } }

        public Pulse.Scene.ButtonNode OkBtn { get { return  _okBtn; } }

        public Pulse.Scene.BitmapTextNode WinText { get { return  _winText; } }



        public event Action closeBtnClicked;

        public event Action okBtnClicked;

        /// <summary>
        /// root must be non-null, because its Game and ContentManager feed the base constructor. A
        /// missing node aborts construction with ViewVerificationException.
        /// </summary>
        public GalacticAdventurePopupsWinSmallStationsViewBase(Pulse.Scene.Node root): base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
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
        /// Controls are looked up beneath Modes rather than root, so each must sit inside the Modes
        /// subtree. Subscriptions happen only after all four lookups succeed.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            
            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes") ?? throw new ViewVerificationException("Can not find field _modes");
            _closeBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("closeBtn") ?? throw new ViewVerificationException("Can not find field _closeBtn");
            _okBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("okBtn") ?? throw new ViewVerificationException("Can not find field _okBtn");
            _winText = _modes.BfSearch<Pulse.Scene.BitmapTextNode>("WinText") ?? throw new ViewVerificationException("Can not find field _winText");

            _closeBtn.Clicked += OncloseBtnClicked;
            _okBtn.Clicked += OnokBtnClicked;
        }

        #region Send delegates

        /// <summary>
        /// Hands the send to ContextMarshaller.MarshalAsync and returns without waiting. Each
        /// non-Sync sender here repeats this with its own node and event.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        /// <summary>
        /// When marshal is true, the send routes through ContextMarshaller.Marshal and is logged.
        /// When it is false, SendEvent runs on the caller's thread with no log entry. All _Sync
        /// senders here share this shape.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        public void Modes_default()
        {
            Log.Info("Sending event Modes default");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        public void Modes_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes default");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        /// <summary>
        /// closeBtn and okBtn each get play_sound and stop_sound, and a sender reaches only its own
        /// button.
        /// </summary>
        public void closeBtn_play_sound()
        {
            Log.Info("Sending event closeBtn play_sound");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
        }

        public void closeBtn_play_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn play_sound");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }

        public void closeBtn_stop_sound()
        {
            Log.Info("Sending event closeBtn stop_sound");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
        }

        public void closeBtn_stop_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn stop_sound");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }

        public void okBtn_play_sound()
        {
            Log.Info("Sending event okBtn play_sound");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
        }

        public void okBtn_play_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event okBtn play_sound");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }

        public void okBtn_stop_sound()
        {
            Log.Info("Sending event okBtn stop_sound");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
        }

        public void okBtn_stop_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event okBtn stop_sound");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }

        #endregion

        #region Events
        
        /// <summary>
        /// A subclass override that skips the base body stops closeBtnClicked from firing. With no
        /// subscribers, the null-conditional call does nothing.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            closeBtnClicked?.Invoke();
        }

        protected virtual void OnokBtnClicked()
        {
            Log.Info("okBtnClicked");
            okBtnClicked?.Invoke();
        }

        #endregion

        #region IDisposable Support
        /// <summary>
        /// Unhooks both click handlers before base.Dispose so the buttons stop calling into this
        /// view. The null checks allow this even when a field was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
            if (_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;
            base.Dispose(disposing);
        }
        #endregion
    }
}
