#pragma warning disable 108, 1591
// Leading line can not be inside pragma
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using System;

namespace Solrivex.FeaturePlugins.SpinRoyale.BaseViews
{
    public class SpinRoyale_panelLeftArrowBtnViewBase : Node
    {
        /// <summary>
        /// One static logger is shared by all instances and named after this class, so trace and
        /// info lines from subclasses also appear under this name.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("SpinRoyale_panelLeftArrowBtnViewBase", null);

        /// <summary>
        /// These are set in InitializeComponent and not reassigned anywhere else in this class; the
        /// read-only properties below expose them so callers can reach the nodes directly.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// This is found first, as a descendant of the root; the two nodes below are searched under
        /// it, so it has to exist before they can be found.
        /// </summary>
        protected Node _leftIndicatorPosition;
        /// <summary>
        /// Its Clicked event is the only input this class listens to, and its own state machine
        /// receives the hide, dis and up events.
        /// </summary>
        protected ButtonNode _collapseBtn;
        /// <summary>
        /// This is looked up under the button, not under the root, so moving it elsewhere in the
        /// scene makes construction throw.
        /// </summary>
        protected Node _arrowStates;

        public Node SceneRoot
        {
            get { return _root; }
        }
        public Node LeftIndicatorPosition
        {
            get { return _leftIndicatorPosition; }
        }
        public ButtonNode CollapseBtn
        {
            get { return _collapseBtn; }
        }
        public Node ArrowStates
        {
            get { return _arrowStates; }
        }

        /// <summary>
        /// Raised with no arguments from OncollapseBtnClicked; when there are no subscribers, a
        /// click is only logged.
        /// </summary>
        public event Action collapseBtnClicked;

        /// <summary>
        /// The base node takes its Game and ContentManager from the root, so the wrapper shares
        /// them with the subtree it adopts.
        /// </summary>
        public SpinRoyale_panelLeftArrowBtnViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // Takes the root's bounds so the wrapper reports the area of the content it holds.
            BoundingRect = root.BoundingRect;

            // The root is attached before the lookups run; if a lookup then throws, the
            // constructor fails and no wrapper reaches the caller.
            AddChild(root);

            // This has to come after AddChild and the base constructor, because the event methods
            // later rely on Game being set for marshalling.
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
        /// Resolves the chain root, then leftIndicatorPosition, then collapseBtn, then arrowStates,
        /// searching each only under the previous node. It throws on the first missing name, so
        /// later searches never run on a null node. The Clicked subscription is made last, so it
        /// happens only when all three nodes were found; Dispose undoes it.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _leftIndicatorPosition = _root.BfSearch<Node>("leftIndicatorPosition");
            if (_leftIndicatorPosition == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _leftIndicatorPosition");
            _collapseBtn = _leftIndicatorPosition.BfSearch<ButtonNode>("collapseBtn");
            if (_collapseBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _collapseBtn");
            _arrowStates = _collapseBtn.BfSearch<Node>("arrowStates");
            if (_arrowStates == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _arrowStates");

            _collapseBtn.Clicked += OncollapseBtnClicked;
        }

        #region View Event Handles
        /// <summary>
        /// Hands a lambda that sends leftIndicator_collapse to leftIndicatorPosition's state
        /// machine to ContextMarshaller.MarshalAsync with this node's Game. The log entry is
        /// written by the caller before the lambda is handed over.
        /// </summary>
        public void leftIndicatorPosition_leftIndicator_collapse()
        {
            Log.Info("Sending event leftIndicatorPosition leftIndicator_collapse");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _leftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_collapse")));
        }
        /// <summary>
        /// This sends the same event as the method above. With marshal true it goes through
        /// ContextMarshaller.Marshal instead of MarshalAsync; with marshal false it is sent by a
        /// direct call and nothing is logged.
        /// </summary>
        public void leftIndicatorPosition_leftIndicator_collapse_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event leftIndicatorPosition leftIndicator_collapse");
                Pulse.ContextMarshaller.Marshal(Game, () => _leftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_collapse")));
            }
            else
            {
                // On this path there is no marshalling and no log entry, so the state machine is
                // called from whatever thread runs this method.
                _leftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_collapse"));
            }
        }
        /// <summary>
        /// Same pattern for leftIndicator_collapse_to_default. Event names are passed exactly as
        /// written, so renaming a state-machine event means changing the string here too.
        /// </summary>
        public void leftIndicatorPosition_leftIndicator_collapse_to_default()
        {
            Log.Info("Sending event leftIndicatorPosition leftIndicator_collapse_to_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _leftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_collapse_to_default")));
        }
        /// <summary>
        /// The marshal flag only picks between Marshal and a direct send; the event object is built
        /// the same way in both branches.
        /// </summary>
        public void leftIndicatorPosition_leftIndicator_collapse_to_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event leftIndicatorPosition leftIndicator_collapse_to_default");
                Pulse.ContextMarshaller.Marshal(Game, () => _leftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_collapse_to_default")));
            }
            else
            {
                _leftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_collapse_to_default"));
            }
        }
        /// <summary>
        /// Same async pattern for leftIndicator_default_to_collapse on leftIndicatorPosition.
        /// </summary>
        public void leftIndicatorPosition_leftIndicator_default_to_collapse()
        {
            Log.Info("Sending event leftIndicatorPosition leftIndicator_default_to_collapse");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _leftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_default_to_collapse")));
        }
        public void leftIndicatorPosition_leftIndicator_default_to_collapse_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event leftIndicatorPosition leftIndicator_default_to_collapse");
                Pulse.ContextMarshaller.Marshal(Game, () => _leftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_default_to_collapse")));
            }
            else
            {
                _leftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_default_to_collapse"));
            }
        }
        /// <summary>
        /// This is the fourth and last of the leftIndicatorPosition events; like the others, each
        /// call creates a new ParamEvent holding only the event name.
        /// </summary>
        public void leftIndicatorPosition_leftIndicator_default()
        {
            Log.Info("Sending event leftIndicatorPosition leftIndicator_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _leftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_default")));
        }
        public void leftIndicatorPosition_leftIndicator_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event leftIndicatorPosition leftIndicator_default");
                Pulse.ContextMarshaller.Marshal(Game, () => _leftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_default")));
            }
            else
            {
                _leftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_default"));
            }
        }
        /// <summary>
        /// The collapseBtn group sends hide, dis and up to the button's own state machine, not to
        /// leftIndicatorPosition; each event has the same async and _Sync pair.
        /// </summary>
        public void collapseBtn_hide()
        {
            Log.Info("Sending event collapseBtn hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _collapseBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        public void collapseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event collapseBtn hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _collapseBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _collapseBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        /// <summary>
        /// Same async pattern for the dis event on the button.
        /// </summary>
        public void collapseBtn_dis()
        {
            Log.Info("Sending event collapseBtn dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _collapseBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        public void collapseBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event collapseBtn dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _collapseBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _collapseBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        /// <summary>
        /// This is the last button event; it uses the same MarshalAsync call with this node's Game.
        /// </summary>
        public void collapseBtn_up()
        {
            Log.Info("Sending event collapseBtn up");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _collapseBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        public void collapseBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event collapseBtn up");
                Pulse.ContextMarshaller.Marshal(Game, () => _collapseBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _collapseBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        /// <summary>
        /// The arrowStates group targets the node found under the button and covers six events,
        /// each with an async method and a _Sync variant.
        /// </summary>
        public void arrowStates_arrow_collapse()
        {
            Log.Info("Sending event arrowStates arrow_collapse");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _arrowStates.StateMachine.SendEvent(new ParamEvent<string>("arrow_collapse")));
        }
        public void arrowStates_arrow_collapse_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event arrowStates arrow_collapse");
                Pulse.ContextMarshaller.Marshal(Game, () => _arrowStates.StateMachine.SendEvent(new ParamEvent<string>("arrow_collapse")));
            }
            else
            {
                _arrowStates.StateMachine.SendEvent(new ParamEvent<string>("arrow_collapse"));
            }
        }
        /// <summary>
        /// Same async pattern for arrow_open_anim on arrowStates.
        /// </summary>
        public void arrowStates_arrow_open_anim()
        {
            Log.Info("Sending event arrowStates arrow_open_anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _arrowStates.StateMachine.SendEvent(new ParamEvent<string>("arrow_open_anim")));
        }
        public void arrowStates_arrow_open_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event arrowStates arrow_open_anim");
                Pulse.ContextMarshaller.Marshal(Game, () => _arrowStates.StateMachine.SendEvent(new ParamEvent<string>("arrow_open_anim")));
            }
            else
            {
                _arrowStates.StateMachine.SendEvent(new ParamEvent<string>("arrow_open_anim"));
            }
        }
        /// <summary>
        /// Same async pattern for arrow_collapse_anim on arrowStates.
        /// </summary>
        public void arrowStates_arrow_collapse_anim()
        {
            Log.Info("Sending event arrowStates arrow_collapse_anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _arrowStates.StateMachine.SendEvent(new ParamEvent<string>("arrow_collapse_anim")));
        }
        public void arrowStates_arrow_collapse_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event arrowStates arrow_collapse_anim");
                Pulse.ContextMarshaller.Marshal(Game, () => _arrowStates.StateMachine.SendEvent(new ParamEvent<string>("arrow_collapse_anim")));
            }
            else
            {
                _arrowStates.StateMachine.SendEvent(new ParamEvent<string>("arrow_collapse_anim"));
            }
        }
        /// <summary>
        /// Same async pattern for arrow_collapse_pulse on arrowStates.
        /// </summary>
        public void arrowStates_arrow_collapse_pulse()
        {
            Log.Info("Sending event arrowStates arrow_collapse_pulse");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _arrowStates.StateMachine.SendEvent(new ParamEvent<string>("arrow_collapse_pulse")));
        }
        public void arrowStates_arrow_collapse_pulse_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event arrowStates arrow_collapse_pulse");
                Pulse.ContextMarshaller.Marshal(Game, () => _arrowStates.StateMachine.SendEvent(new ParamEvent<string>("arrow_collapse_pulse")));
            }
            else
            {
                _arrowStates.StateMachine.SendEvent(new ParamEvent<string>("arrow_collapse_pulse"));
            }
        }
        /// <summary>
        /// Same async pattern for arrow_open_pulse on arrowStates.
        /// </summary>
        public void arrowStates_arrow_open_pulse()
        {
            Log.Info("Sending event arrowStates arrow_open_pulse");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _arrowStates.StateMachine.SendEvent(new ParamEvent<string>("arrow_open_pulse")));
        }
        public void arrowStates_arrow_open_pulse_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event arrowStates arrow_open_pulse");
                Pulse.ContextMarshaller.Marshal(Game, () => _arrowStates.StateMachine.SendEvent(new ParamEvent<string>("arrow_open_pulse")));
            }
            else
            {
                _arrowStates.StateMachine.SendEvent(new ParamEvent<string>("arrow_open_pulse"));
            }
        }
        /// <summary>
        /// This is the final arrowStates event; as with the rest, the direct branch of its _Sync
        /// variant logs nothing.
        /// </summary>
        public void arrowStates_arrow_open()
        {
            Log.Info("Sending event arrowStates arrow_open");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _arrowStates.StateMachine.SendEvent(new ParamEvent<string>("arrow_open")));
        }
        public void arrowStates_arrow_open_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event arrowStates arrow_open");
                Pulse.ContextMarshaller.Marshal(Game, () => _arrowStates.StateMachine.SendEvent(new ParamEvent<string>("arrow_open")));
            }
            else
            {
                _arrowStates.StateMachine.SendEvent(new ParamEvent<string>("arrow_open"));
            }
        }
        #endregion

        /// <summary>
        /// This is the handler attached to the button's Clicked in InitializeComponent; a subclass
        /// override that skips the base call stops collapseBtnClicked from being raised.
        /// </summary>
        protected virtual void OncollapseBtnClicked()
        {
            Log.Info("collapseBtnClicked");
            // With no subscribers nothing is raised, but the click has already been logged.
            if (collapseBtnClicked != null)
            {
                collapseBtnClicked();
            }
        }

        /// <summary>
        /// Unsubscribes before base disposal, so the button no longer holds a reference to this
        /// view's handler.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // The null check covers an instance whose field was never assigned by the button
            // lookup.
            if (_collapseBtn != null) _collapseBtn.Clicked -= OncollapseBtnClicked;
            base.Dispose(disposing);
        }
    }
}
