/*
 * Wraps a scene node built elsewhere, finds a fixed set of named descendants inside it, and
 * exposes them as typed properties for a fishing panel view. The constructor adds the root as a
 * child and then resolves every name with BfSearch. Each search starts from a node found just
 * before, and the first missing name throws ViewVerificationException. Clicks on two buttons are
 * re-raised as the parameterless events panelBtnClicked and arrowBtnClicked. Every other public
 * method sends one fixed string event to one resolved node's state machine, either queued through
 * ContextMarshaller or sent directly. Dispose detaches the two click handlers before base
 * disposal.
 */
using System;
using MetroLog;
using Solrivex.Common.View;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Components;


namespace Solrivex.FeaturePlugins.Fishing.BaseViews
{
    /// <summary>
    /// Derives from Node, so the view is itself a scene node whose added child is the supplied
    /// root. Subclasses reach the resolved nodes through the protected fields and can override the
    /// two click emitters.
    /// </summary>
    public class Fishing_panel_oldViewBase : Node
    {
        /// <summary>
        /// One logger is shared by every instance. The constructor, lifecycle hooks and Dispose log
        /// at Trace, while state machine sends and clicks log at Info.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("Fishing_panel_oldViewBase");

        /// <summary>
        /// Holds the same node the constructor added as a child; every other field is found
        /// somewhere beneath it.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Parent for the searches for flyHolder, tooltipPlaceholder, Modes, tooltipStates and
        /// arrowBtn, so those names are looked up only within this subtree and not across the whole
        /// root.
        /// </summary>
        protected Node _collapsePanelStates;
        protected Node _flyHolder;
        protected Node _tooltipPlaceholder;
        /// <summary>
        /// Parent for panelBtn's search. panelStates is searched under panelBtn, and indicator,
        /// timerPanelStates and indicatorTypeStates under panelStates, which makes this the deepest
        /// chain of lookups.
        /// </summary>
        protected Node _modes;
        protected ButtonNode _panelBtn;
        protected Node _panelStates;
        protected Node _indicator;
        /// <summary>
        /// Text node found under indicator. This class resolves it but never sets its text, so any
        /// content comes from callers through Value.
        /// </summary>
        protected BitmapTextNode _value;
        protected Node _timerPanelStates;
        protected Node _timerStates;
        /// <summary>
        /// Found under timerStates, which itself sits under timerPanelStates. As with Value, its
        /// text is left to callers.
        /// </summary>
        protected BitmapTextNode _timerText;
        protected Node _indicatorTypeStates;
        protected Node _tooltipStates;
        /// <summary>
        /// Found under tooltipStates. This class only exposes it and never writes text to it.
        /// </summary>
        protected MultilineBitmapTextNode _multilineText;
        protected ButtonNode _arrowBtn;
        /// <summary>
        /// Read-only accessors over the protected fields. Once the constructor returns, each one is
        /// non-null, because a missing node throws instead. A subclass that reassigns a field
        /// changes what its accessor returns.
        /// </summary>
        public Node SceneRoot => _root;
        public Node CollapsePanelStates => _collapsePanelStates;
        public Node FlyHolder => _flyHolder;
        public Node TooltipPlaceholder => _tooltipPlaceholder;
        public Node Modes => _modes;
        public ButtonNode PanelBtn => _panelBtn;
        public Node PanelStates => _panelStates;
        public Node Indicator => _indicator;
        public BitmapTextNode Value => _value;
        public Node TimerPanelStates => _timerPanelStates;
        public Node TimerStates => _timerStates;
        public BitmapTextNode TimerText => _timerText;
        public Node IndicatorTypeStates => _indicatorTypeStates;
        public Node TooltipStates => _tooltipStates;
        public MultilineBitmapTextNode MultilineText => _multilineText;
        public ButtonNode ArrowBtn => _arrowBtn;

        #region Interface methods

        /// <summary>
        /// Passes root.Game and root.ContentManager to the base Node so the view works with the
        /// root's game and content. It copies the root's BoundingRect so the wrapper covers the
        /// same area, and adds the root as a child before any name is resolved. If a name is
        /// missing, the ViewVerificationException leaves the constructor after AddChild has already
        /// run, and the caller gets no instance.
        /// </summary>
        public Fishing_panel_oldViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Must run after the base constructor, because the event senders below use the Game
            // that base call supplied.
            InitializeComponent(root);
        }
        /// <summary>
        /// Adds only a Trace line before base.OnInitialize. A subclass override should still chain
        /// to base so this logging and the base behaviour both run.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }
        /// <summary>
        /// Teardown counterpart of OnInitialize. It leaves the click subscriptions alone; those are
        /// removed only in Dispose.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Resolves names in a fixed order, and each lookup starts from a node resolved earlier.
        /// Moving a lookup above the one that sets its parent would call BfSearch on a null field.
        /// The first absent name throws a message naming the field. For example, if "timerText" is
        /// missing the message is "Can not find field _timerText". _indicatorTypeStates,
        /// _tooltipStates, _multilineText and _arrowBtn then stay null, and no Clicked handler is
        /// attached, because the subscriptions come last.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _collapsePanelStates = _root.BfSearch<Node>("collapsePanelStates");
            if (_collapsePanelStates == null)
                throw new ViewVerificationException("Can not find field _collapsePanelStates");
            _flyHolder = _collapsePanelStates.BfSearch<Node>("flyHolder");
            if (_flyHolder == null)
                throw new ViewVerificationException("Can not find field _flyHolder");
            _tooltipPlaceholder = _collapsePanelStates.BfSearch<Node>("tooltipPlaceholder");
            if (_tooltipPlaceholder == null)
                throw new ViewVerificationException("Can not find field _tooltipPlaceholder");
            _modes = _collapsePanelStates.BfSearch<Node>("Modes");
            if (_modes == null)
                throw new ViewVerificationException("Can not find field _modes");
            _panelBtn = _modes.BfSearch<ButtonNode>("panelBtn");
            if (_panelBtn == null)
                throw new ViewVerificationException("Can not find field _panelBtn");
            _panelStates = _panelBtn.BfSearch<Node>("panelStates");
            if (_panelStates == null)
                throw new ViewVerificationException("Can not find field _panelStates");
            _indicator = _panelStates.BfSearch<Node>("indicator");
            if (_indicator == null)
                throw new ViewVerificationException("Can not find field _indicator");
            _value = _indicator.BfSearch<BitmapTextNode>("value");
            if (_value == null)
                throw new ViewVerificationException("Can not find field _value");
            _timerPanelStates = _panelStates.BfSearch<Node>("timerPanelStates");
            if (_timerPanelStates == null)
                throw new ViewVerificationException("Can not find field _timerPanelStates");
            _timerStates = _timerPanelStates.BfSearch<Node>("timerStates");
            if (_timerStates == null)
                throw new ViewVerificationException("Can not find field _timerStates");
            _timerText = _timerStates.BfSearch<BitmapTextNode>("timerText");
            if (_timerText == null)
                throw new ViewVerificationException("Can not find field _timerText");
            _indicatorTypeStates = _panelStates.BfSearch<Node>("indicatorTypeStates");
            if (_indicatorTypeStates == null)
                throw new ViewVerificationException("Can not find field _indicatorTypeStates");
            _tooltipStates = _collapsePanelStates.BfSearch<Node>("tooltipStates");
            if (_tooltipStates == null)
                throw new ViewVerificationException("Can not find field _tooltipStates");
            _multilineText = _tooltipStates.BfSearch<MultilineBitmapTextNode>("multilineText");
            if (_multilineText == null)
                throw new ViewVerificationException("Can not find field _multilineText");
            _arrowBtn = _collapsePanelStates.BfSearch<ButtonNode>("arrowBtn");
            if (_arrowBtn == null)
                throw new ViewVerificationException("Can not find field _arrowBtn");

            _panelBtn.Clicked += OnpanelBtnClicked;
            _arrowBtn.Clicked += OnarrowBtnClicked;
        }

        #endregion

        #region Events
        /// <summary>
        /// Raised with no arguments each time panelBtn fires Clicked, through OnpanelBtnClicked.
        /// Handlers added at any time after construction still get later clicks, because the field
        /// is read at click time.
        /// </summary>
        public event System.Action panelBtnClicked;
        #endregion
        #region Events
        /// <summary>
        /// Counterpart for arrowBtn, raised from OnarrowBtnClicked under the same rules.
        /// </summary>
        public event System.Action arrowBtnClicked;
        #endregion

        #region Machines interface

        #region collapsePanelStates
        /// <summary>
        /// Queued form used by every non-_Sync sender: it logs at Info, then hands a lambda to
        /// ContextMarshaller.MarshalAsync. The lambda reads _collapsePanelStates and builds the
        /// ParamEvent when the marshaller invokes it, not when this method is called. This method
        /// does nothing with whatever MarshalAsync produces.
        /// </summary>
        public void collapsePanelStates_hide()
        {
            Log.Info("Sending event collapsePanelStates hide");
            // Game is read on the calling thread at call time; only the lambda body runs later.
            ContextMarshaller.MarshalAsync(Game, () => { _collapsePanelStates.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
        }

        /// <summary>
        /// Form shared by every _Sync method. With marshal true, the default, it logs and sends
        /// through ContextMarshaller.Marshal. With marshal false it calls SendEvent directly on the
        /// calling thread and writes no log line, so a caller passing false takes on what the
        /// marshaller would otherwise handle.
        /// </summary>
        public void collapsePanelStates_hide_Sync(bool marshal=true)
        {
            if (marshal)
            {
            Log.Info("Sending event collapsePanelStates hide");
            // Gets the same lambda as the queued form; only the marshaller method differs.
            ContextMarshaller.Marshal(Game, () => { _collapsePanelStates.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
            }
            else
            {
            // Direct path with no marshalling and no Info log, unlike both other forms.
            _collapsePanelStates.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Every string in this region goes to the one machine on _collapsePanelStates. The
        /// machine, not this class, decides what an event does in its current state, and nothing
        /// here checks whether the event was accepted.
        /// </summary>
        public void collapsePanelStates_minimize_bonus()
        {
            Log.Info("Sending event collapsePanelStates minimize_bonus");
            ContextMarshaller.MarshalAsync(Game, () => { _collapsePanelStates.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus")); });
        }

        /// <summary>
        /// Same event as collapsePanelStates_minimize_bonus, delivered through the _Sync rules.
        /// </summary>
        public void collapsePanelStates_minimize_bonus_Sync(bool marshal=true)
        {
            if (marshal)
            {
            Log.Info("Sending event collapsePanelStates minimize_bonus");
            ContextMarshaller.Marshal(Game, () => { _collapsePanelStates.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus")); });
            }
            else
            {
            _collapsePanelStates.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus"));
            }
        }

        /// <summary>
        /// Sends the plain minimize event. The bonus variant and both transition strings are
        /// separate events that this call does not send.
        /// </summary>
        public void collapsePanelStates_minimize()
        {
            Log.Info("Sending event collapsePanelStates minimize");
            ContextMarshaller.MarshalAsync(Game, () => { _collapsePanelStates.StateMachine.SendEvent(new ParamEvent<string>("minimize")); });
        }

        /// <summary>
        /// Passing false skips both marshalling and the Info line, as in every _Sync method.
        /// </summary>
        public void collapsePanelStates_minimize_Sync(bool marshal=true)
        {
            if (marshal)
            {
            Log.Info("Sending event collapsePanelStates minimize");
            ContextMarshaller.Marshal(Game, () => { _collapsePanelStates.StateMachine.SendEvent(new ParamEvent<string>("minimize")); });
            }
            else
            {
            _collapsePanelStates.StateMachine.SendEvent(new ParamEvent<string>("minimize"));
            }
        }

        /// <summary>
        /// The transition name is sent exactly as written, so it must match an event the machine
        /// defines. The reverse direction is the separate string minimize_bonus_to_minimize.
        /// </summary>
        public void collapsePanelStates_minimize_to_minimize_bonus()
        {
            Log.Info("Sending event collapsePanelStates minimize_to_minimize_bonus");
            ContextMarshaller.MarshalAsync(Game, () => { _collapsePanelStates.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus")); });
        }

        /// <summary>
        /// Direct or marshalled delivery of the same transition string as the method above.
        /// </summary>
        public void collapsePanelStates_minimize_to_minimize_bonus_Sync(bool marshal=true)
        {
            if (marshal)
            {
            Log.Info("Sending event collapsePanelStates minimize_to_minimize_bonus");
            ContextMarshaller.Marshal(Game, () => { _collapsePanelStates.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus")); });
            }
            else
            {
            _collapsePanelStates.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus"));
            }
        }

        /// <summary>
        /// Unlike the minimize events, the maximize events have no transition string between the
        /// plain and bonus forms in this class.
        /// </summary>
        public void collapsePanelStates_maximize()
        {
            Log.Info("Sending event collapsePanelStates maximize");
            ContextMarshaller.MarshalAsync(Game, () => { _collapsePanelStates.StateMachine.SendEvent(new ParamEvent<string>("maximize")); });
        }

        public void collapsePanelStates_maximize_Sync(bool marshal=true)
        {
            if (marshal)
            {
            Log.Info("Sending event collapsePanelStates maximize");
            ContextMarshaller.Marshal(Game, () => { _collapsePanelStates.StateMachine.SendEvent(new ParamEvent<string>("maximize")); });
            }
            else
            {
            _collapsePanelStates.StateMachine.SendEvent(new ParamEvent<string>("maximize"));
            }
        }

        /// <summary>
        /// The bonus counterpart of maximize, sent to the same collapsePanelStates machine.
        /// </summary>
        public void collapsePanelStates_maximize_bonus()
        {
            Log.Info("Sending event collapsePanelStates maximize_bonus");
            ContextMarshaller.MarshalAsync(Game, () => { _collapsePanelStates.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus")); });
        }

        public void collapsePanelStates_maximize_bonus_Sync(bool marshal=true)
        {
            if (marshal)
            {
            Log.Info("Sending event collapsePanelStates maximize_bonus");
            ContextMarshaller.Marshal(Game, () => { _collapsePanelStates.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus")); });
            }
            else
            {
            _collapsePanelStates.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus"));
            }
        }

        /// <summary>
        /// Reverse of minimize_to_minimize_bonus; the two are independent strings, and sending one
        /// never sends the other.
        /// </summary>
        public void collapsePanelStates_minimize_bonus_to_minimize()
        {
            Log.Info("Sending event collapsePanelStates minimize_bonus_to_minimize");
            ContextMarshaller.MarshalAsync(Game, () => { _collapsePanelStates.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize")); });
        }

        public void collapsePanelStates_minimize_bonus_to_minimize_Sync(bool marshal=true)
        {
            if (marshal)
            {
            Log.Info("Sending event collapsePanelStates minimize_bonus_to_minimize");
            ContextMarshaller.Marshal(Game, () => { _collapsePanelStates.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize")); });
            }
            else
            {
            _collapsePanelStates.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize"));
            }
        }

        /// <summary>
        /// Names a default state the way modes_default and default_timer do, but the three go to
        /// different machines, so sending this one leaves the other two untouched.
        /// </summary>
        public void collapsePanelStates_default()
        {
            Log.Info("Sending event collapsePanelStates default");
            ContextMarshaller.MarshalAsync(Game, () => { _collapsePanelStates.StateMachine.SendEvent(new ParamEvent<string>("default")); });
        }

        public void collapsePanelStates_default_Sync(bool marshal=true)
        {
            if (marshal)
            {
            Log.Info("Sending event collapsePanelStates default");
            ContextMarshaller.Marshal(Game, () => { _collapsePanelStates.StateMachine.SendEvent(new ParamEvent<string>("default")); });
            }
            else
            {
            _collapsePanelStates.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
        #endregion

        #region Modes
        /// <summary>
        /// The Modes machine uses strings prefixed with modes_. It is distinct from the panelBtn
        /// and panelStates machines even though those nodes sit beneath it.
        /// </summary>
        public void Modes_modes_empty()
        {
            Log.Info("Sending event Modes modes_empty");
            ContextMarshaller.MarshalAsync(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_empty")); });
        }

        /// <summary>
        /// With marshal false, the caller must already be where direct SendEvent calls on _modes
        /// are expected, since nothing here moves the call.
        /// </summary>
        public void Modes_modes_empty_Sync(bool marshal=true)
        {
            if (marshal)
            {
            Log.Info("Sending event Modes modes_empty");
            ContextMarshaller.Marshal(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_empty")); });
            }
            else
            {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_empty"));
            }
        }

        public void Modes_modes_hide()
        {
            Log.Info("Sending event Modes modes_hide");
            ContextMarshaller.MarshalAsync(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_hide")); });
        }

        public void Modes_modes_hide_Sync(bool marshal=true)
        {
            if (marshal)
            {
            Log.Info("Sending event Modes modes_hide");
            ContextMarshaller.Marshal(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_hide")); });
            }
            else
            {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_hide"));
            }
        }

        /// <summary>
        /// Paired with modes_hide above. Each call sends exactly one event and does not check the
        /// machine's current state first.
        /// </summary>
        public void Modes_modes_show()
        {
            Log.Info("Sending event Modes modes_show");
            ContextMarshaller.MarshalAsync(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_show")); });
        }

        public void Modes_modes_show_Sync(bool marshal=true)
        {
            if (marshal)
            {
            Log.Info("Sending event Modes modes_show");
            ContextMarshaller.Marshal(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_show")); });
            }
            else
            {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_show"));
            }
        }

        public void Modes_modes_default()
        {
            Log.Info("Sending event Modes modes_default");
            ContextMarshaller.MarshalAsync(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_default")); });
        }

        public void Modes_modes_default_Sync(bool marshal=true)
        {
            if (marshal)
            {
            Log.Info("Sending event Modes modes_default");
            ContextMarshaller.Marshal(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_default")); });
            }
            else
            {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_default"));
            }
        }
        #endregion

        #region panelBtn
        /// <summary>
        /// These machine sends are separate from the Clicked subscription: sending dis does not
        /// unhook OnpanelBtnClicked, so panelBtnClicked still fires if the node raises Clicked.
        /// </summary>
        public void panelBtn_dis()
        {
            Log.Info("Sending event panelBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => { _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")); });
        }

        /// <summary>
        /// The strings dis and up also exist for arrowBtn, but each method targets its own button's
        /// machine, so the names do not cross over.
        /// </summary>
        public void panelBtn_dis_Sync(bool marshal=true)
        {
            if (marshal)
            {
            Log.Info("Sending event panelBtn dis");
            ContextMarshaller.Marshal(Game, () => { _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")); });
            }
            else
            {
            _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        public void panelBtn_up()
        {
            Log.Info("Sending event panelBtn up");
            ContextMarshaller.MarshalAsync(Game, () => { _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("up")); });
        }

        public void panelBtn_up_Sync(bool marshal=true)
        {
            if (marshal)
            {
            Log.Info("Sending event panelBtn up");
            ContextMarshaller.Marshal(Game, () => { _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("up")); });
            }
            else
            {
            _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        #endregion

        #region panelStates
        /// <summary>
        /// Goes to the machine on _panelStates, which is found under panelBtn. panel_regular_anim
        /// and panel_regular are distinct events.
        /// </summary>
        public void panelStates_panel_regular_anim()
        {
            Log.Info("Sending event panelStates panel_regular_anim");
            ContextMarshaller.MarshalAsync(Game, () => { _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_regular_anim")); });
        }

        public void panelStates_panel_regular_anim_Sync(bool marshal=true)
        {
            if (marshal)
            {
            Log.Info("Sending event panelStates panel_regular_anim");
            ContextMarshaller.Marshal(Game, () => { _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_regular_anim")); });
            }
            else
            {
            _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_regular_anim"));
            }
        }

        public void panelStates_panel_regular()
        {
            Log.Info("Sending event panelStates panel_regular");
            ContextMarshaller.MarshalAsync(Game, () => { _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_regular")); });
        }

        public void panelStates_panel_regular_Sync(bool marshal=true)
        {
            if (marshal)
            {
            Log.Info("Sending event panelStates panel_regular");
            ContextMarshaller.Marshal(Game, () => { _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_regular")); });
            }
            else
            {
            _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_regular"));
            }
        }
        #endregion

        #region indicator
        /// <summary>
        /// Six indicator events cover circle and elipse forms plus a hide. Each string is sent
        /// exactly as spelled, including the elipse spelling.
        /// </summary>
        public void indicator_indicator_circle_show()
        {
            Log.Info("Sending event indicator indicator_circle_show");
            ContextMarshaller.MarshalAsync(Game, () => { _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_circle_show")); });
        }

        public void indicator_indicator_circle_show_Sync(bool marshal=true)
        {
            if (marshal)
            {
            Log.Info("Sending event indicator indicator_circle_show");
            ContextMarshaller.Marshal(Game, () => { _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_circle_show")); });
            }
            else
            {
            _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_circle_show"));
            }
        }

        public void indicator_indicator_elipse_static()
        {
            Log.Info("Sending event indicator indicator_elipse_static");
            ContextMarshaller.MarshalAsync(Game, () => { _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_elipse_static")); });
        }

        public void indicator_indicator_elipse_static_Sync(bool marshal=true)
        {
            if (marshal)
            {
            Log.Info("Sending event indicator indicator_elipse_static");
            ContextMarshaller.Marshal(Game, () => { _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_elipse_static")); });
            }
            else
            {
            _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_elipse_static"));
            }
        }

        public void indicator_indicator_elipse_show()
        {
            Log.Info("Sending event indicator indicator_elipse_show");
            ContextMarshaller.MarshalAsync(Game, () => { _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_elipse_show")); });
        }

        public void indicator_indicator_elipse_show_Sync(bool marshal=true)
        {
            if (marshal)
            {
            Log.Info("Sending event indicator indicator_elipse_show");
            ContextMarshaller.Marshal(Game, () => { _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_elipse_show")); });
            }
            else
            {
            _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_elipse_show"));
            }
        }

        public void indicator_indicator_circle_static()
        {
            Log.Info("Sending event indicator indicator_circle_static");
            ContextMarshaller.MarshalAsync(Game, () => { _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_circle_static")); });
        }

        public void indicator_indicator_circle_static_Sync(bool marshal=true)
        {
            if (marshal)
            {
            Log.Info("Sending event indicator indicator_circle_static");
            ContextMarshaller.Marshal(Game, () => { _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_circle_static")); });
            }
            else
            {
            _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_circle_static"));
            }
        }

        /// <summary>
        /// A transition string from the circle form to the elipse form. This class has no string
        /// for the opposite direction.
        /// </summary>
        public void indicator_indicator_circle_to_elipse()
        {
            Log.Info("Sending event indicator indicator_circle_to_elipse");
            ContextMarshaller.MarshalAsync(Game, () => { _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_circle_to_elipse")); });
        }

        public void indicator_indicator_circle_to_elipse_Sync(bool marshal=true)
        {
            if (marshal)
            {
            Log.Info("Sending event indicator indicator_circle_to_elipse");
            ContextMarshaller.Marshal(Game, () => { _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_circle_to_elipse")); });
            }
            else
            {
            _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_circle_to_elipse"));
            }
        }

        /// <summary>
        /// Sent to the indicator's own machine only; the Value text node beneath it is not cleared
        /// here.
        /// </summary>
        public void indicator_indicator_hide()
        {
            Log.Info("Sending event indicator indicator_hide");
            ContextMarshaller.MarshalAsync(Game, () => { _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide")); });
        }

        public void indicator_indicator_hide_Sync(bool marshal=true)
        {
            if (marshal)
            {
            Log.Info("Sending event indicator indicator_hide");
            ContextMarshaller.Marshal(Game, () => { _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide")); });
            }
            else
            {
            _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide"));
            }
        }
        #endregion

        #region timerPanelStates
        /// <summary>
        /// timerPanelStates takes two steady names, panel_btn and panel_timer, and two transition
        /// names, one for each direction.
        /// </summary>
        public void timerPanelStates_panel_btn_to_timer()
        {
            Log.Info("Sending event timerPanelStates panel_btn_to_timer");
            ContextMarshaller.MarshalAsync(Game, () => { _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_btn_to_timer")); });
        }

        public void timerPanelStates_panel_btn_to_timer_Sync(bool marshal=true)
        {
            if (marshal)
            {
            Log.Info("Sending event timerPanelStates panel_btn_to_timer");
            ContextMarshaller.Marshal(Game, () => { _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_btn_to_timer")); });
            }
            else
            {
            _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_btn_to_timer"));
            }
        }

        public void timerPanelStates_panel_btn()
        {
            Log.Info("Sending event timerPanelStates panel_btn");
            ContextMarshaller.MarshalAsync(Game, () => { _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_btn")); });
        }

        public void timerPanelStates_panel_btn_Sync(bool marshal=true)
        {
            if (marshal)
            {
            Log.Info("Sending event timerPanelStates panel_btn");
            ContextMarshaller.Marshal(Game, () => { _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_btn")); });
            }
            else
            {
            _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_btn"));
            }
        }

        /// <summary>
        /// Reverse transition of panel_btn_to_timer, sent as its own independent string.
        /// </summary>
        public void timerPanelStates_panel_timer_to_btn()
        {
            Log.Info("Sending event timerPanelStates panel_timer_to_btn");
            ContextMarshaller.MarshalAsync(Game, () => { _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_timer_to_btn")); });
        }

        public void timerPanelStates_panel_timer_to_btn_Sync(bool marshal=true)
        {
            if (marshal)
            {
            Log.Info("Sending event timerPanelStates panel_timer_to_btn");
            ContextMarshaller.Marshal(Game, () => { _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_timer_to_btn")); });
            }
            else
            {
            _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_timer_to_btn"));
            }
        }

        public void timerPanelStates_panel_timer()
        {
            Log.Info("Sending event timerPanelStates panel_timer");
            ContextMarshaller.MarshalAsync(Game, () => { _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_timer")); });
        }

        public void timerPanelStates_panel_timer_Sync(bool marshal=true)
        {
            if (marshal)
            {
            Log.Info("Sending event timerPanelStates panel_timer");
            ContextMarshaller.Marshal(Game, () => { _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_timer")); });
            }
            else
            {
            _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_timer"));
            }
        }
        #endregion

        #region timerStates
        /// <summary>
        /// timerStates is nested inside timerPanelStates, so this event reaches only the inner
        /// machine and leaves the outer panel machine as it was.
        /// </summary>
        public void timerStates_last_day_timer()
        {
            Log.Info("Sending event timerStates last_day_timer");
            ContextMarshaller.MarshalAsync(Game, () => { _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")); });
        }

        public void timerStates_last_day_timer_Sync(bool marshal=true)
        {
            if (marshal)
            {
            Log.Info("Sending event timerStates last_day_timer");
            ContextMarshaller.Marshal(Game, () => { _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")); });
            }
            else
            {
            _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"));
            }
        }

        /// <summary>
        /// Sent to the same inner machine as last_day_timer. TimerText content is not touched by
        /// either event.
        /// </summary>
        public void timerStates_default_timer()
        {
            Log.Info("Sending event timerStates default_timer");
            ContextMarshaller.MarshalAsync(Game, () => { _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")); });
        }

        public void timerStates_default_timer_Sync(bool marshal=true)
        {
            if (marshal)
            {
            Log.Info("Sending event timerStates default_timer");
            ContextMarshaller.Marshal(Game, () => { _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")); });
            }
            else
            {
            _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"));
            }
        }
        #endregion

        #region indicatorTypeStates
        /// <summary>
        /// indicatorTypeStates is searched under panelStates and has exactly two events here,
        /// type_lobby and type_game.
        /// </summary>
        public void indicatorTypeStates_type_lobby()
        {
            Log.Info("Sending event indicatorTypeStates type_lobby");
            ContextMarshaller.MarshalAsync(Game, () => { _indicatorTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_lobby")); });
        }

        public void indicatorTypeStates_type_lobby_Sync(bool marshal=true)
        {
            if (marshal)
            {
            Log.Info("Sending event indicatorTypeStates type_lobby");
            ContextMarshaller.Marshal(Game, () => { _indicatorTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_lobby")); });
            }
            else
            {
            _indicatorTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_lobby"));
            }
        }

        /// <summary>
        /// The other of the two indicator type events, delivered to the same machine.
        /// </summary>
        public void indicatorTypeStates_type_game()
        {
            Log.Info("Sending event indicatorTypeStates type_game");
            ContextMarshaller.MarshalAsync(Game, () => { _indicatorTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_game")); });
        }

        public void indicatorTypeStates_type_game_Sync(bool marshal=true)
        {
            if (marshal)
            {
            Log.Info("Sending event indicatorTypeStates type_game");
            ContextMarshaller.Marshal(Game, () => { _indicatorTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_game")); });
            }
            else
            {
            _indicatorTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_game"));
            }
        }
        #endregion

        #region tooltipStates
        /// <summary>
        /// tooltipStates takes eight events: show and hide pairs for raiseBet, multiline, getHooks
        /// and lastShot, plus hide_tooltip. The methods are not ordered by pair.
        /// </summary>
        public void tooltipStates_hide_game_lastShotTooltip()
        {
            Log.Info("Sending event tooltipStates hide_game_lastShotTooltip");
            ContextMarshaller.MarshalAsync(Game, () => { _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_game_lastShotTooltip")); });
        }

        public void tooltipStates_hide_game_lastShotTooltip_Sync(bool marshal=true)
        {
            if (marshal)
            {
            Log.Info("Sending event tooltipStates hide_game_lastShotTooltip");
            ContextMarshaller.Marshal(Game, () => { _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_game_lastShotTooltip")); });
            }
            else
            {
            _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_game_lastShotTooltip"));
            }
        }

        public void tooltipStates_show_game_raiseBetTooltip()
        {
            Log.Info("Sending event tooltipStates show_game_raiseBetTooltip");
            ContextMarshaller.MarshalAsync(Game, () => { _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_game_raiseBetTooltip")); });
        }

        public void tooltipStates_show_game_raiseBetTooltip_Sync(bool marshal=true)
        {
            if (marshal)
            {
            Log.Info("Sending event tooltipStates show_game_raiseBetTooltip");
            ContextMarshaller.Marshal(Game, () => { _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_game_raiseBetTooltip")); });
            }
            else
            {
            _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_game_raiseBetTooltip"));
            }
        }

        /// <summary>
        /// Shows the multiline tooltip state. The text in MultilineText has to be set by callers,
        /// because this class never writes it.
        /// </summary>
        public void tooltipStates_show_game_multilineTooltip()
        {
            Log.Info("Sending event tooltipStates show_game_multilineTooltip");
            ContextMarshaller.MarshalAsync(Game, () => { _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_game_multilineTooltip")); });
        }

        public void tooltipStates_show_game_multilineTooltip_Sync(bool marshal=true)
        {
            if (marshal)
            {
            Log.Info("Sending event tooltipStates show_game_multilineTooltip");
            ContextMarshaller.Marshal(Game, () => { _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_game_multilineTooltip")); });
            }
            else
            {
            _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_game_multilineTooltip"));
            }
        }

        public void tooltipStates_hide_game_multilineTooltip()
        {
            Log.Info("Sending event tooltipStates hide_game_multilineTooltip");
            ContextMarshaller.MarshalAsync(Game, () => { _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_game_multilineTooltip")); });
        }

        public void tooltipStates_hide_game_multilineTooltip_Sync(bool marshal=true)
        {
            if (marshal)
            {
            Log.Info("Sending event tooltipStates hide_game_multilineTooltip");
            ContextMarshaller.Marshal(Game, () => { _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_game_multilineTooltip")); });
            }
            else
            {
            _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_game_multilineTooltip"));
            }
        }

        public void tooltipStates_hide_game_raiseBetTooltip()
        {
            Log.Info("Sending event tooltipStates hide_game_raiseBetTooltip");
            ContextMarshaller.MarshalAsync(Game, () => { _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_game_raiseBetTooltip")); });
        }

        public void tooltipStates_hide_game_raiseBetTooltip_Sync(bool marshal=true)
        {
            if (marshal)
            {
            Log.Info("Sending event tooltipStates hide_game_raiseBetTooltip");
            ContextMarshaller.Marshal(Game, () => { _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_game_raiseBetTooltip")); });
            }
            else
            {
            _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_game_raiseBetTooltip"));
            }
        }

        public void tooltipStates_show_game_getHooksTooltip()
        {
            Log.Info("Sending event tooltipStates show_game_getHooksTooltip");
            ContextMarshaller.MarshalAsync(Game, () => { _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_game_getHooksTooltip")); });
        }

        public void tooltipStates_show_game_getHooksTooltip_Sync(bool marshal=true)
        {
            if (marshal)
            {
            Log.Info("Sending event tooltipStates show_game_getHooksTooltip");
            ContextMarshaller.Marshal(Game, () => { _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_game_getHooksTooltip")); });
            }
            else
            {
            _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_game_getHooksTooltip"));
            }
        }

        public void tooltipStates_hide_game_getHooksTooltip()
        {
            Log.Info("Sending event tooltipStates hide_game_getHooksTooltip");
            ContextMarshaller.MarshalAsync(Game, () => { _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_game_getHooksTooltip")); });
        }

        public void tooltipStates_hide_game_getHooksTooltip_Sync(bool marshal=true)
        {
            if (marshal)
            {
            Log.Info("Sending event tooltipStates hide_game_getHooksTooltip");
            ContextMarshaller.Marshal(Game, () => { _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_game_getHooksTooltip")); });
            }
            else
            {
            _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_game_getHooksTooltip"));
            }
        }

        public void tooltipStates_show_game_lastShotTooltip()
        {
            Log.Info("Sending event tooltipStates show_game_lastShotTooltip");
            ContextMarshaller.MarshalAsync(Game, () => { _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_game_lastShotTooltip")); });
        }

        public void tooltipStates_show_game_lastShotTooltip_Sync(bool marshal=true)
        {
            if (marshal)
            {
            Log.Info("Sending event tooltipStates show_game_lastShotTooltip");
            ContextMarshaller.Marshal(Game, () => { _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_game_lastShotTooltip")); });
            }
            else
            {
            _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_game_lastShotTooltip"));
            }
        }

        /// <summary>
        /// A separate string from the four specific hide events. Each call sends this one event and
        /// does not also send the others.
        /// </summary>
        public void tooltipStates_hide_tooltip()
        {
            Log.Info("Sending event tooltipStates hide_tooltip");
            ContextMarshaller.MarshalAsync(Game, () => { _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip")); });
        }

        public void tooltipStates_hide_tooltip_Sync(bool marshal=true)
        {
            if (marshal)
            {
            Log.Info("Sending event tooltipStates hide_tooltip");
            ContextMarshaller.Marshal(Game, () => { _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip")); });
            }
            else
            {
            _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip"));
            }
        }
        #endregion

        #region arrowBtn
        /// <summary>
        /// up2 exists only for arrowBtn; panelBtn offers just dis and up.
        /// </summary>
        public void arrowBtn_up2()
        {
            Log.Info("Sending event arrowBtn up2");
            ContextMarshaller.MarshalAsync(Game, () => { _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")); });
        }

        public void arrowBtn_up2_Sync(bool marshal=true)
        {
            if (marshal)
            {
            Log.Info("Sending event arrowBtn up2");
            ContextMarshaller.Marshal(Game, () => { _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")); });
            }
            else
            {
            _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"));
            }
        }

        /// <summary>
        /// Same event name as panelBtn_dis, but sent to the arrowBtn machine. It does not unhook
        /// OnarrowBtnClicked.
        /// </summary>
        public void arrowBtn_dis()
        {
            Log.Info("Sending event arrowBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => { _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")); });
        }

        public void arrowBtn_dis_Sync(bool marshal=true)
        {
            if (marshal)
            {
            Log.Info("Sending event arrowBtn dis");
            ContextMarshaller.Marshal(Game, () => { _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")); });
            }
            else
            {
            _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        public void arrowBtn_up()
        {
            Log.Info("Sending event arrowBtn up");
            ContextMarshaller.MarshalAsync(Game, () => { _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up")); });
        }

        public void arrowBtn_up_Sync(bool marshal=true)
        {
            if (marshal)
            {
            Log.Info("Sending event arrowBtn up");
            ContextMarshaller.Marshal(Game, () => { _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up")); });
            }
            else
            {
            _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        #endregion
        #endregion

        #region Event emitters
        /// <summary>
        /// Attached to _panelBtn.Clicked at the end of InitializeComponent. It logs every click,
        /// even with no subscribers, then raises panelBtnClicked if any handler is attached. An
        /// override that skips base stops both the log line and the event.
        /// </summary>
        protected virtual void OnpanelBtnClicked()
        {
            Log.Info("panelBtnClicked");

            if (panelBtnClicked != null)
            {
                panelBtnClicked();
            }
        }
        #endregion
        #region Event emitters
        /// <summary>
        /// Same pattern for _arrowBtn.Clicked. With no subscribers, a click only produces the Info
        /// line.
        /// </summary>
        protected virtual void OnarrowBtnClicked()
        {
            Log.Info("arrowBtnClicked");

            if (arrowBtnClicked != null)
            {
                arrowBtnClicked();
            }
        }
        #endregion

        /// <summary>
        /// Removes the two handlers added at the end of InitializeComponent. The null checks let it
        /// run when those fields were never assigned. The unhooking happens whether disposing is
        /// true or false, and before base.Dispose runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_panelBtn != null) _panelBtn.Clicked -= OnpanelBtnClicked;
            if (_arrowBtn != null) _arrowBtn.Clicked -= OnarrowBtnClicked;

            base.Dispose(disposing);
        }
    }
}
