/*
 * Wraps a proto node tree in a view that finds Modes under the root and ShareChb, okBtn and
 * prizeText under Modes, throwing ViewVerificationException when any of them is missing. The
 * paired methods send a fixed string event to the state machine of Modes, ShareChb or okBtn,
 * either through ContextMarshaller with the view's Game or, when a _Sync call passes marshal
 * false, directly. Clicks on the checkbox and button are relayed as ShareChbClicked and
 * okBtnClicked, and Dispose removes both handlers before the base node is disposed.
 */
using System;

using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

using MetroLog;

using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.XmasMagic.BaseViews
{
    /// <summary>
    /// Base functionality for ChristmasMagicPopupsGrandPrizePopupViewBase.
    /// </summary>
    public class ChristmasMagicPopupsGrandPrizePopupViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// Assigned once by InitializeComponent during construction and not changed afterwards in
        /// this class; subclasses may use them directly.
        /// </summary>
        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.Node _modes;
        protected Pulse.Scene.CheckBoxNode _shareChb;
        protected Pulse.Scene.ButtonNode _okBtn;
        protected Pulse.Scene.BitmapTextNode _prizeText;

        /// <summary>
        /// Proto root scene node, that was transformed into view.
        /// </summary>
        public Pulse.Scene.Node SceneRoot { get { return _root; } }

        /// <summary>
        /// Proto node defined in PROTO.
        /// </summary>
        public Pulse.Scene.Node Modes { get { return _modes; } }

        /// <summary>
        /// Proto node defined in PROTO.
        /// </summary>
        public Pulse.Scene.CheckBoxNode ShareChb { get { return _shareChb; } }

        /// <summary>
        /// Proto node defined in PROTO.
        /// </summary>
        public Pulse.Scene.ButtonNode OkBtn { get { return _okBtn; } }

        /// <summary>
        /// Proto node defined in PROTO.
        /// </summary>
        public Pulse.Scene.BitmapTextNode PrizeText { get { return _prizeText; } }

        /// <summary>
        /// One logger for all instances of this class, named after the class.
        /// </summary>
        static private readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ChristmasMagicPopupsGrandPrizePopupViewBase", null);

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="root">Root node of the proto assigned to the view.</param>
        public ChristmasMagicPopupsGrandPrizePopupViewBase(Pulse.Scene.Node root)
                : base(root.Game, root.ContentManager)
        {
            // Runs after the base constructor has read Game and ContentManager from root, so a
            // null root has already failed with a NullReferenceException.
            Log.Trace("Constructor");
            // The view takes the proto's bounds, then holds the root as a child, so every later
            // lookup searches a tree already attached to this view.
            this.BoundingRect = root.BoundingRect;
            this.AddChild(root);
            InitializeComponent(root);
        }

        /// <summary>
        /// Only adds trace logging around the base behaviour; an override in a subclass should
        /// still call base.
        /// </summary>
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
        /// Modes is looked up first because ShareChb, okBtn and prizeText are all searched beneath
        /// it; the first null result throws and stops the remaining lookups. Both Clicked handlers
        /// are attached only after all four nodes are found, so a view that fails verification
        /// leaves no handlers behind.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
            if (_modes == null)
                throw new ViewVerificationException("Can not find field _modes");

            _shareChb = _modes.BfSearch<Pulse.Scene.CheckBoxNode>("ShareChb");
            if (_shareChb == null)
                throw new ViewVerificationException("Can not find field _shareChb");

            _okBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("okBtn");
            if (_okBtn == null)
                throw new ViewVerificationException("Can not find field _okBtn");

            _prizeText = _modes.BfSearch<Pulse.Scene.BitmapTextNode>("prizeText");
            if (_prizeText == null)
                throw new ViewVerificationException("Can not find field _prizeText");

            _shareChb.Clicked += OnShareChbClicked;
            _okBtn.Clicked += OnokBtnClicked;
        }

        /// <summary>
        /// Logs, then passes a lambda that sends "show" to the Modes state machine to
        /// ContextMarshaller.MarshalAsync with this view's Game; the other pairs repeat this for
        /// their own node and event.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        /// <summary>
        /// marshal true sends through ContextMarshaller.Marshal instead of MarshalAsync; marshal
        /// false calls SendEvent directly on the current thread and skips the log line.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        public void Modes_default()
        {
            Log.Info("Sending event Modes default");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        public void Modes_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes default");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        /// <summary>
        /// The up and hide pairs drive the checkbox's own state machine, not Modes.
        /// </summary>
        public void ShareChb_up()
        {
            Log.Info("Sending event ShareChb up");
            ContextMarshaller.MarshalAsync(this.Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void ShareChb_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ShareChb up");
                ContextMarshaller.Marshal(this.Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        public void ShareChb_hide()
        {
            Log.Info("Sending event ShareChb hide");
            ContextMarshaller.MarshalAsync(this.Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void ShareChb_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ShareChb hide");
                ContextMarshaller.Marshal(this.Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// The sound_play and sound_stop pairs target okBtn's state machine.
        /// </summary>
        public void okBtn_sound_play()
        {
            Log.Info("Sending event okBtn sound_play");
            ContextMarshaller.MarshalAsync(this.Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
        }

        public void okBtn_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event okBtn sound_play");
                ContextMarshaller.Marshal(this.Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
            }
        }

        public void okBtn_sound_stop()
        {
            Log.Info("Sending event okBtn sound_stop");
            ContextMarshaller.MarshalAsync(this.Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
        }

        public void okBtn_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event okBtn sound_stop");
                ContextMarshaller.Marshal(this.Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
            }
        }

        /// <summary>
        /// Event fired, when ShareChb clicked.
        /// </summary>
        public event Action ShareChbClicked;

        /// <summary>
        /// Proxy method for event fired, when ShareChb clicked.
        /// </summary>
        protected virtual void OnShareChbClicked()
        {
            // Wired to _shareChb.Clicked in InitializeComponent; logs each click and raises
            // ShareChbClicked only when someone has subscribed.
            Log.Info("ShareChbClicked");
            if (ShareChbClicked != null)
                ShareChbClicked();
        }

        /// <summary>
        /// Event fired, when OkBtn clicked.
        /// </summary>
        public event Action okBtnClicked;

        /// <summary>
        /// Proxy method for event fired, when OkBtn clicked.
        /// </summary>
        protected virtual void OnokBtnClicked()
        {
            // Same relay for okBtn; a subclass override that does not call base stops the log line
            // and the public event.
            Log.Info("okBtnClicked");
            if (okBtnClicked != null)
                okBtnClicked();
        }

        /// <summary>
        /// Detaches both Clicked handlers so the child nodes stop calling into this view once it is
        /// disposed; each null check lets Dispose run even when that field was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (_shareChb != null) _shareChb.Clicked -= OnShareChbClicked;
            if (_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;
            base.Dispose(disposing);
        }
    }
}
