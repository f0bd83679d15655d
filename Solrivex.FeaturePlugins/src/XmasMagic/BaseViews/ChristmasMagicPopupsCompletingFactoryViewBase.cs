/*
 * Wraps a proto node tree in a view that looks up its named child nodes, exposes them, and turns
 * state changes and clicks into calls and events. The constructor adds the given root as a child
 * and then finds Modes under it, okBtn, ShareChb and factoryStates under Modes, and prizeText
 * under factoryStates, throwing ViewVerificationException when any node is missing. Each paired
 * method sends one fixed string event to one node's StateMachine, either through ContextMarshaller
 * with the view's Game or, in a _Sync call with marshal false, directly. Clicks on the button and
 * checkbox are relayed as okBtnClicked and ShareChbClicked until Dispose detaches the handlers.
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
    /// Base functionality for ChristmasMagicPopupsCompletingFactoryViewBase.
    /// </summary>
    public class ChristmasMagicPopupsCompletingFactoryViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// Set once by InitializeComponent during construction and not reassigned in this class;
        /// subclasses can read them directly or through the matching read-only properties.
        /// </summary>
        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.Node _modes;
        protected Pulse.Scene.ButtonNode _okBtn;
        protected Pulse.Scene.CheckBoxNode _shareChb;
        /// <summary>
        /// Parent of prizeText in this view, so it must be found before prizeText can be searched
        /// for.
        /// </summary>
        protected Pulse.Scene.Node _factoryStates;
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
        public Pulse.Scene.ButtonNode OkBtn { get { return _okBtn; } }

        /// <summary>
        /// Proto node defined in PROTO.
        /// </summary>
        public Pulse.Scene.CheckBoxNode ShareChb { get { return _shareChb; } }

        /// <summary>
        /// Proto node defined in PROTO.
        /// </summary>
        public Pulse.Scene.Node FactoryStates { get { return _factoryStates; } }

        /// <summary>
        /// Proto node defined in PROTO.
        /// </summary>
        public Pulse.Scene.BitmapTextNode PrizeText { get { return _prizeText; } }

        /// <summary>
        /// One static logger shared by all instances of this class and named after it.
        /// </summary>
        static private readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ChristmasMagicPopupsCompletingFactoryViewBase", null);

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="root">Root node of the proto assigned to the view.</param>
        public ChristmasMagicPopupsCompletingFactoryViewBase(Pulse.Scene.Node root)
                : base(root.Game, root.ContentManager)
        {
            // The base constructor call has already read root.Game and root.ContentManager, so a
            // null root fails there with a NullReferenceException before this line runs.
            Log.Trace("Constructor");
            // The view copies the root's bounding rectangle so its size matches the proto it
            // wraps; the root is attached as a child before any lookup runs.
            this.BoundingRect = root.BoundingRect;
            this.AddChild(root);
            InitializeComponent(root);
        }

        /// <summary>
        /// Only traces and defers to the base; a subclass that overrides this should still call
        /// base so the node's own initialization runs.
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
        /// Lookups run in a fixed order because later ones search inside earlier results: Modes
        /// from the root, three nodes from Modes, then prizeText from factoryStates. A null result
        /// throws at once, and the Clicked handlers are attached only after every lookup has
        /// succeeded, so a view that fails verification never has handlers on its nodes.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
            if (_modes == null)
                throw new ViewVerificationException("Can not find field _modes");

            _okBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("okBtn");
            if (_okBtn == null)
                throw new ViewVerificationException("Can not find field _okBtn");

            _shareChb = _modes.BfSearch<Pulse.Scene.CheckBoxNode>("ShareChb");
            if (_shareChb == null)
                throw new ViewVerificationException("Can not find field _shareChb");

            _factoryStates = _modes.BfSearch<Pulse.Scene.Node>("factoryStates");
            if (_factoryStates == null)
                throw new ViewVerificationException("Can not find field _factoryStates");

            _prizeText = _factoryStates.BfSearch<Pulse.Scene.BitmapTextNode>("prizeText");
            if (_prizeText == null)
                throw new ViewVerificationException("Can not find field _prizeText");

            _okBtn.Clicked += OnokBtnClicked;
            _shareChb.Clicked += OnShareChbClicked;
        }

        /// <summary>
        /// Logs, then passes a lambda that sends the "show" event to the Modes state machine to
        /// ContextMarshaller.MarshalAsync with this view's Game; every method pair below follows
        /// this shape for its own node and event name.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        /// <summary>
        /// With marshal true the send goes through ContextMarshaller.Marshal instead of
        /// MarshalAsync; with marshal false SendEvent is called directly on the current thread and
        /// nothing is logged.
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
        /// The sound_play and sound_stop events go to okBtn's own state machine, not to Modes.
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
        /// The up and hide events go to the checkbox's state machine.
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
        /// The three factoryStates pairs differ only in the event string they send: map_2, map_1 or
        /// map_0.
        /// </summary>
        public void factoryStates_map_2()
        {
            Log.Info("Sending event factoryStates map_2");
            ContextMarshaller.MarshalAsync(this.Game, () => _factoryStates.StateMachine.SendEvent(new ParamEvent<string>("map_2")));
        }

        public void factoryStates_map_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event factoryStates map_2");
                ContextMarshaller.Marshal(this.Game, () => _factoryStates.StateMachine.SendEvent(new ParamEvent<string>("map_2")));
            }
            else
            {
                _factoryStates.StateMachine.SendEvent(new ParamEvent<string>("map_2"));
            }
        }

        public void factoryStates_map_1()
        {
            Log.Info("Sending event factoryStates map_1");
            ContextMarshaller.MarshalAsync(this.Game, () => _factoryStates.StateMachine.SendEvent(new ParamEvent<string>("map_1")));
        }

        public void factoryStates_map_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event factoryStates map_1");
                ContextMarshaller.Marshal(this.Game, () => _factoryStates.StateMachine.SendEvent(new ParamEvent<string>("map_1")));
            }
            else
            {
                _factoryStates.StateMachine.SendEvent(new ParamEvent<string>("map_1"));
            }
        }

        public void factoryStates_map_0()
        {
            Log.Info("Sending event factoryStates map_0");
            ContextMarshaller.MarshalAsync(this.Game, () => _factoryStates.StateMachine.SendEvent(new ParamEvent<string>("map_0")));
        }

        public void factoryStates_map_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event factoryStates map_0");
                ContextMarshaller.Marshal(this.Game, () => _factoryStates.StateMachine.SendEvent(new ParamEvent<string>("map_0")));
            }
            else
            {
                _factoryStates.StateMachine.SendEvent(new ParamEvent<string>("map_0"));
            }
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
            // Logs every click, then raises okBtnClicked; with no subscribers the null check turns
            // the raise into a no-op. A subclass override that skips base stops both the log line
            // and the public event.
            Log.Info("okBtnClicked");
            if (okBtnClicked != null)
                okBtnClicked();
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
            // Wired to _shareChb.Clicked in InitializeComponent; logs the click and raises
            // ShareChbClicked only when it has subscribers.
            Log.Info("ShareChbClicked");
            if (ShareChbClicked != null)
                ShareChbClicked();
        }

        /// <summary>
        /// Detaches both Clicked handlers before base disposal so the child nodes no longer call
        /// back into this view; the null checks let Dispose run even when a field was never
        /// assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;
            if (_shareChb != null) _shareChb.Clicked -= OnShareChbClicked;
            base.Dispose(disposing);
        }
    }
}
