/*
 * Wraps a prebuilt tutorial scene. The constructor attaches the given root as a child, finds the
 * tutorial node under it, then finds the closeBtn and startBtn buttons under tutorial and
 * subscribes to both buttons' Clicked. Each click is logged and re-raised as the public
 * closeBtnClicked or startBtnClicked event. Every other public method sends one fixed string event
 * to the state machine of tutorial, closeBtn or startBtn, either through ContextMarshaller with
 * Game or directly. Dispose removes the two click handlers before the base cleanup.
 */
using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.FantasticRace.BaseViews
{
    public class FantasticRaceTutorialTutorialGlobalViewBase : Node
    {
        protected Node _root;
        /// <summary>
        /// This is the parent for both button searches, which start from this node and not from the
        /// root.
        /// </summary>
        protected Node _tutorial;
        protected ButtonNode _closeBtn;
        protected ButtonNode _startBtn;
        public Node SceneRoot { get { return _root; } }
        public Node Tutorial { get { return _tutorial; } }
        public ButtonNode CloseBtn { get { return _closeBtn; } }
        public ButtonNode StartBtn { get { return _startBtn; } }

        /// <summary>
        /// Throws ViewVerificationException from InitializeComponent if any of the three named
        /// nodes is missing, after root has already been added as a child.
        /// </summary>
        public FantasticRaceTutorialTutorialGlobalViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// Lookups run in a fixed order, tutorial first, because both button searches start from
        /// it. Handlers are attached only after all three checks pass, so a failed lookup leaves no
        /// subscription behind.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _tutorial = _root.BfSearch<Node>("tutorial");
            if (_tutorial == null) throw new ViewVerificationException("Can not find field _tutorial");
            _closeBtn = _tutorial.BfSearch<ButtonNode>("closeBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _startBtn = _tutorial.BfSearch<ButtonNode>("startBtn");
            if (_startBtn == null) throw new ViewVerificationException("Can not find field _startBtn");
            _closeBtn.Clicked += new Action(OncloseBtnClicked);
            _startBtn.Clicked += new Action(OnstartBtnClicked);
        }

        /// <summary>
        /// Hands the send to ContextMarshaller.MarshalAsync and returns. The lambda reads _tutorial
        /// when it runs, not when this method is called.
        /// </summary>
        public void tutorial_tutorial_3_end()
        {
            Log.Info("Sending event tutorial tutorial_3_end");
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3_end")));
        }

        /// <summary>
        /// With marshal true, the default, the send goes through ContextMarshaller.Marshal and is
        /// logged. With false, the state machine receives the event at once on the calling thread
        /// and no log line is written.
        /// </summary>
        public void tutorial_tutorial_3_end_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_3_end");
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3_end")));
            }
            else
            {
                // Direct path with no marshalling and no log entry.
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3_end"));
            }
        }

        /// <summary>
        /// Same pattern as the tutorial_3_end pair, differing only in the string sent to the
        /// tutorial state machine.
        /// </summary>
        public void tutorial_tutorial_4()
        {
            Log.Info("Sending event tutorial tutorial_4");
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_4")));
        }

        public void tutorial_tutorial_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_4");
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_4")));
            }
            else
            {
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_4"));
            }
        }

        public void tutorial_tutorial_3()
        {
            Log.Info("Sending event tutorial tutorial_3");
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3")));
        }

        /// <summary>
        /// tutorial_3 and tutorial_3_end are separate strings; calling one of these methods sends
        /// only its own event.
        /// </summary>
        public void tutorial_tutorial_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_3");
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3")));
            }
            else
            {
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3"));
            }
        }

        public void tutorial_tutorial_2()
        {
            Log.Info("Sending event tutorial tutorial_2");
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2")));
        }

        public void tutorial_tutorial_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_2");
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2")));
            }
            else
            {
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2"));
            }
        }

        public void tutorial_tutorial_2_end()
        {
            Log.Info("Sending event tutorial tutorial_2_end");
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2_end")));
        }

        public void tutorial_tutorial_2_end_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_2_end");
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2_end")));
            }
            else
            {
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2_end"));
            }
        }

        public void tutorial_tutorial_4_end()
        {
            Log.Info("Sending event tutorial tutorial_4_end");
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_4_end")));
        }

        public void tutorial_tutorial_4_end_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_4_end");
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_4_end")));
            }
            else
            {
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_4_end"));
            }
        }

        /// <summary>
        /// Sends tutorial_empty through the same asynchronous path; like the other tutorial senders
        /// it targets _tutorial, not the buttons.
        /// </summary>
        public void tutorial_tutorial_empty()
        {
            Log.Info("Sending event tutorial tutorial_empty");
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_empty")));
        }

        public void tutorial_tutorial_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_empty");
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_empty")));
            }
            else
            {
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_empty"));
            }
        }

        /// <summary>
        /// The button senders follow the tutorial pattern but target the state machine of
        /// _closeBtn. Both buttons accept play_sound and stop_sound through these methods.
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
        /// Same as the closeBtn sound senders, aimed at the state machine of _startBtn instead.
        /// </summary>
        public void startBtn_play_sound()
        {
            Log.Info("Sending event startBtn play_sound");
            ContextMarshaller.MarshalAsync(Game, () => _startBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
        }

        public void startBtn_play_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event startBtn play_sound");
                ContextMarshaller.Marshal(Game, () => _startBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
            }
            else
            {
                _startBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }

        public void startBtn_stop_sound()
        {
            Log.Info("Sending event startBtn stop_sound");
            ContextMarshaller.MarshalAsync(Game, () => _startBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
        }

        public void startBtn_stop_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event startBtn stop_sound");
                ContextMarshaller.Marshal(Game, () => _startBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
            }
            else
            {
                _startBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }

        /// <summary>
        /// Public events re-raised from the buttons' Clicked handlers; no arguments are passed to
        /// subscribers.
        /// </summary>
        public event System.Action closeBtnClicked;
        public event System.Action startBtnClicked;

        /// <summary>
        /// Logs every click, then raises closeBtnClicked only when it has subscribers. It is
        /// virtual, so a subclass override that does not call base suppresses both the logging and
        /// the event.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            if (closeBtnClicked != null)
            {
                closeBtnClicked.Invoke();
            }
        }

        /// <summary>
        /// Mirrors OncloseBtnClicked for startBtn.
        /// </summary>
        protected virtual void OnstartBtnClicked()
        {
            Log.Info("startBtnClicked");
            if (startBtnClicked != null)
            {
                startBtnClicked.Invoke();
            }
        }

        /// <summary>
        /// Removing with a new Action works because delegates built from the same instance method
        /// on the same object compare equal. The null checks let Dispose run even if the buttons
        /// were never found.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_closeBtn != null) _closeBtn.Clicked -= new Action(OncloseBtnClicked);
            if (_startBtn != null) _startBtn.Clicked -= new Action(OnstartBtnClicked);
            // Base disposal runs last, after both handlers are detached.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Logger named after this class, shared by all instances.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FantasticRaceTutorialTutorialGlobalViewBase");
    }
}
