/*
 * Wraps a loaded scene subtree as a win popup view. The constructor adds the given root as a
 * child, copies its bounds, and resolves the Modes node plus a close button, share checkbox, ok
 * button, win text and keepSpinningStates node beneath it; if any is absent it throws
 * ViewVerificationException. Callers then drive the popup by sending named string events to those
 * nodes' state machines, either through ContextMarshaller or directly. Clicks on the two buttons
 * and the checkbox pass through overridable handlers to public events, and Dispose detaches those
 * click handlers.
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
    public class GalacticAdventurePopupsWinBigStationsViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// One logger per class, shared by all instances; the name string tags entries from this
        /// view.
        /// </summary>
        private static readonly ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("GalacticAdventurePopupsWinBigStationsViewBase");

        /// <summary>
        /// The scene subtree passed to the constructor. Every node field below is found inside it
        /// and stays null until InitializeComponent assigns it.
        /// </summary>
        protected Pulse.Scene.Node _root;

        /// <summary>
        /// Its state machine receives the popup-level close, show and default events, and it is the
        /// search root for all the control lookups.
        /// </summary>
        protected Pulse.Scene.Node _modes;
        protected Pulse.Scene.ButtonNode _closeBtn;
        protected Pulse.Scene.CheckBoxNode _shareChb;
        protected Pulse.Scene.ButtonNode _okBtn;
        protected Pulse.Scene.BitmapTextNode _winText;
        /// <summary>
        /// Target of the text_hide and text_show events; no click handler is attached to it.
        /// </summary>
        protected Pulse.Scene.Node _keepSpinningStates;


        /// <summary>
        /// Exposes the subtree passed to the constructor, not this wrapper node itself.
        /// </summary>
        public Pulse.Scene.Node SceneRoot { get { return _root; } }

        public Pulse.Scene.Node Modes { get { return  _modes; } }

        public Pulse.Scene.ButtonNode CloseBtn { get { return  _closeBtn; } }

        public Pulse.Scene.CheckBoxNode ShareChb { get { return  _shareChb; } }

        public Pulse.Scene.ButtonNode OkBtn { get { return  _okBtn; } }

        public Pulse.Scene.BitmapTextNode WinText { get { return  _winText; } }

        public Pulse.Scene.Node KeepSpinningStates { get { return  _keepSpinningStates; } }



        /// <summary>
        /// Raised from OncloseBtnClicked, so it stays silent if a subclass overrides that handler
        /// without calling the base.
        /// </summary>
        public event Action closeBtnClicked;

        public event Action ShareChbClicked;

        public event Action okBtnClicked;

        /// <summary>
        /// root must be non-null, because its Game and ContentManager are read before the body
        /// runs. A missing named node makes InitializeComponent throw ViewVerificationException, so
        /// construction either yields a view with all six nodes resolved or no view at all.
        /// </summary>
        public GalacticAdventurePopupsWinBigStationsViewBase(Pulse.Scene.Node root): base(root.Game, root.ContentManager)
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
        /// Modes is searched from root, and every control is searched from Modes. A control placed
        /// outside the Modes subtree therefore fails verification even if it exists elsewhere under
        /// root. Click handlers are attached only after all six lookups succeed, so a failed lookup
        /// leaves no subscriptions behind.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            
            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes") ?? throw new ViewVerificationException("Can not find field _modes");
            _closeBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("closeBtn") ?? throw new ViewVerificationException("Can not find field _closeBtn");
            _shareChb = _modes.BfSearch<Pulse.Scene.CheckBoxNode>("ShareChb") ?? throw new ViewVerificationException("Can not find field _shareChb");
            _okBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("okBtn") ?? throw new ViewVerificationException("Can not find field _okBtn");
            _winText = _modes.BfSearch<Pulse.Scene.BitmapTextNode>("WinText") ?? throw new ViewVerificationException("Can not find field _winText");
            _keepSpinningStates = _modes.BfSearch<Pulse.Scene.Node>("keepSpinningStates") ?? throw new ViewVerificationException("Can not find field _keepSpinningStates");

            _closeBtn.Clicked += OncloseBtnClicked;
            _shareChb.Clicked += OnShareChbClicked;
            _okBtn.Clicked += OnokBtnClicked;
        }

        #region Send delegates

        /// <summary>
        /// This is the fire-and-forget form: the send is handed to ContextMarshaller.MarshalAsync
        /// with this node's Game, and the method returns without waiting on it. Every non-Sync
        /// sender below follows the same pattern with its own node and event name.
        /// </summary>
        public void Modes_close()
        {
            Log.Info("Sending event Modes close");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("close")));
        }

        /// <summary>
        /// When marshal is true, the send goes through ContextMarshaller.Marshal and is logged.
        /// When it is false, SendEvent runs directly on the caller's thread and no log entry is
        /// written. The other _Sync senders share this shape.
        /// </summary>
        public void Modes_close_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes close");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("close")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("close"));
            }
        }

        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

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
        /// closeBtn and okBtn accept the same two sound events, and each sender reaches only its
        /// own button's state machine.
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

        /// <summary>
        /// The share checkbox takes up and hide events, and separately raises ShareChbClicked when
        /// clicked.
        /// </summary>
        public void ShareChb_up()
        {
            Log.Info("Sending event ShareChb up");
            ContextMarshaller.MarshalAsync(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void ShareChb_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ShareChb up");
                ContextMarshaller.Marshal(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        public void ShareChb_hide()
        {
            Log.Info("Sending event ShareChb hide");
            ContextMarshaller.MarshalAsync(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void ShareChb_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ShareChb hide");
                ContextMarshaller.Marshal(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide"));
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

        public void keepSpinningStates_text_hide()
        {
            Log.Info("Sending event keepSpinningStates text_hide");
            ContextMarshaller.MarshalAsync(Game, () => _keepSpinningStates.StateMachine.SendEvent(new ParamEvent<string>("text_hide")));
        }

        public void keepSpinningStates_text_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event keepSpinningStates text_hide");
                ContextMarshaller.Marshal(Game, () => _keepSpinningStates.StateMachine.SendEvent(new ParamEvent<string>("text_hide")));
            }
            else
            {
                _keepSpinningStates.StateMachine.SendEvent(new ParamEvent<string>("text_hide"));
            }
        }

        public void keepSpinningStates_text_show()
        {
            Log.Info("Sending event keepSpinningStates text_show");
            ContextMarshaller.MarshalAsync(Game, () => _keepSpinningStates.StateMachine.SendEvent(new ParamEvent<string>("text_show")));
        }

        public void keepSpinningStates_text_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event keepSpinningStates text_show");
                ContextMarshaller.Marshal(Game, () => _keepSpinningStates.StateMachine.SendEvent(new ParamEvent<string>("text_show")));
            }
            else
            {
                _keepSpinningStates.StateMachine.SendEvent(new ParamEvent<string>("text_show"));
            }
        }

        #endregion

        #region Events
        
        /// <summary>
        /// The handlers are protected virtual so a subclass can react to clicks. The public event
        /// fires only through this base body, and with no subscribers the null-conditional call
        /// does nothing.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            closeBtnClicked?.Invoke();
        }

        protected virtual void OnShareChbClicked()
        {
            Log.Info("ShareChbClicked");
            ShareChbClicked?.Invoke();
        }

        protected virtual void OnokBtnClicked()
        {
            Log.Info("okBtnClicked");
            okBtnClicked?.Invoke();
        }

        #endregion

        #region IDisposable Support
        /// <summary>
        /// Click handlers are detached before base.Dispose so the controls no longer call back into
        /// this view. The null checks let this run even when a field was never assigned. Modes,
        /// WinText and keepSpinningStates had no subscriptions, so there is nothing to remove for
        /// them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
            if (_shareChb != null) _shareChb.Clicked -= OnShareChbClicked;
            if (_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;
            base.Dispose(disposing);
        }
        #endregion
    }
}
