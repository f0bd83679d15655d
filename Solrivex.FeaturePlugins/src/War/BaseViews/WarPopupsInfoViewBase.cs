/*
 * Wraps a popup scene node as a view that finds a container called Modes, a page node and back,
 * next and close buttons beneath it, and turns their clicks into the events backClicked,
 * nextClicked and closeBtnClicked. Callers drive visuals by sending string events to state
 * machines: Modes takes default and show, back and next take dis, up, play_sound and stop_sound,
 * and the close button takes the two sound events. Each send has a plain form handed to
 * ContextMarshaller.MarshalAsync and a _Sync form that goes through ContextMarshaller.Marshal or,
 * with marshal false, calls the state machine directly. Dispose detaches the click handlers that
 * InitializeComponent attached.
 */
using System;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Components;
using Pulse.Scene;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.War.BaseViews;

namespace Solrivex.FeaturePlugins.War.BaseViews
{
    /// <summary>
    /// Subclasses can override the protected On...Clicked methods or subscribe to the public
    /// events; both paths start from the handlers wired in InitializeComponent.
    /// </summary>
    public class WarPopupsInfoViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("WarPopupsInfoViewBase");

        protected Node _root;
        /// <summary>
        /// _modes is the search base for every other child, so page and the three buttons are
        /// looked up beneath it rather than from the root.
        /// </summary>
        protected Node _modes;
        protected Node _page;
        protected ButtonNode _back;
        protected ButtonNode _next;
        protected ButtonNode _closeBtn;

        public Node SceneRoot
        {
            get { return _root; }
        }
        public Node Modes
        {
            get { return _modes; }
        }
        public Node Page
        {
            get { return _page; }
        }
        public ButtonNode Back
        {
            get { return _back; }
        }
        public ButtonNode Next
        {
            get { return _next; }
        }
        public ButtonNode CloseBtn
        {
            get { return _closeBtn; }
        }

        /// <summary>
        /// Raised with no arguments from the matching On...Clicked method; with no subscriber a
        /// click is only logged.
        /// </summary>
        public event Action backClicked;
        public event Action nextClicked;
        public event Action closeBtnClicked;

        /// <summary>
        /// The root is attached before the lookups run, so a ViewVerificationException from a
        /// missing node escapes the constructor after AddChild has already happened.
        /// </summary>
        public WarPopupsInfoViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// Each lookup is checked at once and throws with the field's name. For example, a popup
        /// with no "next" node fails with "Can not find field _next" after _modes, _page and _back
        /// are already set. Click handlers are attached only after all five lookups succeed, so a
        /// failed build leaves no handler on any button.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _page = _modes.BfSearch<Node>("page");
            if (_page == null) throw new ViewVerificationException("Can not find field _page");
            _back = _modes.BfSearch<ButtonNode>("back");
            if (_back == null) throw new ViewVerificationException("Can not find field _back");
            _next = _modes.BfSearch<ButtonNode>("next");
            if (_next == null) throw new ViewVerificationException("Can not find field _next");
            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _back.Clicked += OnbackClicked;
            _next.Clicked += OnnextClicked;
            _closeBtn.Clicked += OncloseBtnClicked;
        }

        /// <summary>
        /// Hands a lambda that sends "default" to the Modes state machine to
        /// ContextMarshaller.MarshalAsync; the log entry is written before that hand-off.
        /// </summary>
        public void Modes_default()
        {
            Log.Info("Sending event Modes default");
            ContextMarshaller.MarshalAsync(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("default")); });
        }

        /// <summary>
        /// With marshal true the send goes through ContextMarshaller.Marshal instead of
        /// MarshalAsync. With marshal false it skips both the marshaller and the log and calls
        /// SendEvent directly in the caller's context.
        /// </summary>
        public void Modes_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes default");
                ContextMarshaller.Marshal(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("default")); });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        /// <summary>
        /// Same pattern as Modes_default with the "show" event; these two are the only events this
        /// class sends to Modes.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("show")); });
        }

        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("show")); });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// Sends "dis" to the back button's own state machine, not to Modes; what "dis" does to the
        /// button is defined by that state machine.
        /// </summary>
        public void back_dis()
        {
            Log.Info("Sending event back dis");
            ContextMarshaller.MarshalAsync(Game, () => { _back.StateMachine.SendEvent(new ParamEvent<string>("dis")); });
        }

        public void back_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event back dis");
                ContextMarshaller.Marshal(Game, () => { _back.StateMachine.SendEvent(new ParamEvent<string>("dis")); });
            }
            else
            {
                _back.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// "up" goes to the same back-button state machine as "dis". The class does not record
        /// which one was sent last, so callers decide the button's state.
        /// </summary>
        public void back_up()
        {
            Log.Info("Sending event back up");
            ContextMarshaller.MarshalAsync(Game, () => { _back.StateMachine.SendEvent(new ParamEvent<string>("up")); });
        }

        public void back_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event back up");
                ContextMarshaller.Marshal(Game, () => { _back.StateMachine.SendEvent(new ParamEvent<string>("up")); });
            }
            else
            {
                _back.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// The sound events use the same hand-off pattern as the state events; each of the four
        /// back-button events has its own async and _Sync pair.
        /// </summary>
        public void back_play_sound()
        {
            Log.Info("Sending event back play_sound");
            ContextMarshaller.MarshalAsync(Game, () => { _back.StateMachine.SendEvent(new ParamEvent<string>("play_sound")); });
        }

        public void back_play_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event back play_sound");
                ContextMarshaller.Marshal(Game, () => { _back.StateMachine.SendEvent(new ParamEvent<string>("play_sound")); });
            }
            else
            {
                _back.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }

        public void back_stop_sound()
        {
            Log.Info("Sending event back stop_sound");
            ContextMarshaller.MarshalAsync(Game, () => { _back.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")); });
        }

        public void back_stop_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event back stop_sound");
                ContextMarshaller.Marshal(Game, () => { _back.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")); });
            }
            else
            {
                _back.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }

        /// <summary>
        /// The next button mirrors back: the same four event strings go to its own state machine,
        /// so the two buttons can be put into different states.
        /// </summary>
        public void next_dis()
        {
            Log.Info("Sending event next dis");
            ContextMarshaller.MarshalAsync(Game, () => { _next.StateMachine.SendEvent(new ParamEvent<string>("dis")); });
        }

        public void next_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event next dis");
                ContextMarshaller.Marshal(Game, () => { _next.StateMachine.SendEvent(new ParamEvent<string>("dis")); });
            }
            else
            {
                _next.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        public void next_up()
        {
            Log.Info("Sending event next up");
            ContextMarshaller.MarshalAsync(Game, () => { _next.StateMachine.SendEvent(new ParamEvent<string>("up")); });
        }

        public void next_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event next up");
                ContextMarshaller.Marshal(Game, () => { _next.StateMachine.SendEvent(new ParamEvent<string>("up")); });
            }
            else
            {
                _next.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        public void next_play_sound()
        {
            Log.Info("Sending event next play_sound");
            ContextMarshaller.MarshalAsync(Game, () => { _next.StateMachine.SendEvent(new ParamEvent<string>("play_sound")); });
        }

        public void next_play_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event next play_sound");
                ContextMarshaller.Marshal(Game, () => { _next.StateMachine.SendEvent(new ParamEvent<string>("play_sound")); });
            }
            else
            {
                _next.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }

        public void next_stop_sound()
        {
            Log.Info("Sending event next stop_sound");
            ContextMarshaller.MarshalAsync(Game, () => { _next.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")); });
        }

        public void next_stop_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event next stop_sound");
                ContextMarshaller.Marshal(Game, () => { _next.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")); });
            }
            else
            {
                _next.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }

        /// <summary>
        /// The close button only receives the two sound events; it has no dis or up method here.
        /// </summary>
        public void closeBtn_play_sound()
        {
            Log.Info("Sending event closeBtn play_sound");
            ContextMarshaller.MarshalAsync(Game, () => { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")); });
        }

        public void closeBtn_play_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn play_sound");
                ContextMarshaller.Marshal(Game, () => { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")); });
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }

        public void closeBtn_stop_sound()
        {
            Log.Info("Sending event closeBtn stop_sound");
            ContextMarshaller.MarshalAsync(Game, () => { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")); });
        }

        public void closeBtn_stop_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn stop_sound");
                ContextMarshaller.Marshal(Game, () => { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")); });
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }

        /// <summary>
        /// Runs through the Clicked subscription made in InitializeComponent. It logs, then raises
        /// backClicked only when there are subscribers. An override that skips the base call stops
        /// the public event from firing.
        /// </summary>
        protected virtual void OnbackClicked()
        {
            Log.Info("backClicked");
            if (backClicked != null)
            {
                backClicked();
            }
        }

        protected virtual void OnnextClicked()
        {
            Log.Info("nextClicked");
            if (nextClicked != null)
            {
                nextClicked();
            }
        }

        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            if (closeBtnClicked != null)
            {
                closeBtnClicked();
            }
        }

        /// <summary>
        /// Handlers are removed before base.Dispose runs. The null checks cover fields that stayed
        /// unset because InitializeComponent threw before reaching them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_back != null) _back.Clicked -= OnbackClicked;
            if (_next != null) _next.Clicked -= OnnextClicked;
            if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
            base.Dispose(disposing);
        }
    }
}
