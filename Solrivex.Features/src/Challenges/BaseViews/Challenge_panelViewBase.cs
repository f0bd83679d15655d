// this file is generated automatically, do not modify it
using System;
using System.Linq;
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Content;
using Pulse.Events;
using Solrivex.Common.View;

namespace Solrivex.Features.Challenges.BaseViews
{       
    /// <summary>
    /// Class generated automatically
    /// </summary>
    public class Challenge_panelViewBase : Node
    {
        /// <summary>
        /// Root of the scene
        /// </summary>
        protected ScreenAlignmentNode _root;
        /// <summary>
        /// Inner field for access to the scene node Modes
        /// </summary>
        protected Node _modes;
        /// <summary>
        /// Inner field for access to the scene node ChallengeHolder
        /// </summary>
        protected Node _challengeHolder;
        /// <summary>
        /// Inner field for access to the scene node tooltip
        /// </summary>
        protected Node _tooltip;
        /// <summary>
        /// Inner field for access to the scene node tooltipPlaceholder
        /// </summary>
        protected Node _tooltipPlaceholder;
        /// <summary>
        /// Inner field for access to the scene node ContestText
        /// </summary>
        protected MultilineBitmapTextNode _contestText;
        /// <summary>
        /// Inner field for access to the scene node tooltipTimer
        /// </summary>
        protected BitmapTextNode _tooltipTimer;
        /// <summary>
        /// Inner field for access to the scene node indicatorStates
        /// </summary>
        protected Node _indicatorStates;
        /// <summary>
        /// Inner field for access to the scene node ChallengesBtn
        /// </summary>
        protected ButtonNode _challengesBtn;
        /// <summary>
        /// Inner field for access to the scene node CollectBtn
        /// </summary>
        protected ButtonNode _collectBtn;
        /// <summary>
        /// Inner field for access to the scene node ChallengeDescription
        /// </summary>
        protected BitmapTextNode _challengeDescription;
        /// <summary>
        /// Inner field for access to the scene node ChallengeGoal
        /// </summary>
        protected BitmapTextNode _challengeGoal;
        /// <summary>
        /// Inner field for access to the scene node ChallengeProgress
        /// </summary>
        protected ProgressBarNode _challengeProgress;
        /// <summary>
        /// Inner field for access to the scene node vipStates
        /// </summary>
        protected Node _vipStates;
        
        /// <summary>
        /// Property for access to the scene node Root
        /// </summary>
        public ScreenAlignmentNode SceneRoot { get { return _root; } }
        
        /// <summary>
        /// Property for access to the scene node Modes
        /// </summary>
        public Node Modes { get { return _modes; } }
        
        /// <summary>
        /// Property for access to the scene node ChallengeHolder
        /// </summary>
        public Node ChallengeHolder { get { return _challengeHolder; } }
        
        /// <summary>
        /// Property for access to the scene node tooltip
        /// </summary>
        public Node Tooltip { get { return _tooltip; } }
        
        /// <summary>
        /// Property for access to the scene node tooltipPlaceholder
        /// </summary>
        public Node TooltipPlaceholder { get { return _tooltipPlaceholder; } }
        
        /// <summary>
        /// Property for access to the scene node ContestText
        /// </summary>
        public MultilineBitmapTextNode ContestText { get { return _contestText; } }
        
        /// <summary>
        /// Property for access to the scene node tooltipTimer
        /// </summary>
        public BitmapTextNode TooltipTimer { get { return _tooltipTimer; } }
        
        /// <summary>
        /// Property for access to the scene node indicatorStates
        /// </summary>
        public Node IndicatorStates { get { return _indicatorStates; } }
        
        /// <summary>
        /// Property for access to the scene node ChallengesBtn
        /// </summary>
        public ButtonNode ChallengesBtn { get { return _challengesBtn; } }
        
        /// <summary>
        /// Property for access to the scene node CollectBtn
        /// </summary>
        public ButtonNode CollectBtn { get { return _collectBtn; } }
        
        /// <summary>
        /// Property for access to the scene node ChallengeDescription
        /// </summary>
        public BitmapTextNode ChallengeDescription { get { return _challengeDescription; } }
        
        /// <summary>
        /// Property for access to the scene node ChallengeGoal
        /// </summary>
        public BitmapTextNode ChallengeGoal { get { return _challengeGoal; } }
        
        /// <summary>
        /// Property for access to the scene node ChallengeProgress
        /// </summary>
        public ProgressBarNode ChallengeProgress { get { return _challengeProgress; } }
        
        /// <summary>
        /// Property for access to the scene node vipStates
        /// </summary>
        public Node VipStates { get { return _vipStates; } }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="root">Node instance containing view scene</param>
        public Challenge_panelViewBase(Node root) : base(root.Game, root.ContentManager)
        {
		    // The base constructor call reads root.Game and root.ContentManager, so a null root
		    // fails before this line runs. Log is a static field and is ready before any instance
		    // field is assigned, so tracing works here. The trace carries no exception.
		    Log.Trace("Constructor", null);

            // The bounds are copied from the loaded scene before it is attached, so this wrapper
            // node covers the same rectangle as the scene it holds.
            BoundingRect = root.BoundingRect;
            // Once attached, the scene is part of this view's subtree. Every node looked up next
            // is a descendant of root, and so of this node.
            AddChild(root);
            
            // Casts root to ScreenAlignmentNode, which throws InvalidCastException for any other
            // node type. It then resolves thirteen named nodes with BfSearch in a chain. Modes is
            // found under root. ChallengeHolder, tooltip and indicatorStates are found under
            // Modes. The tooltip's three children are found under tooltip, and the rest under
            // indicatorStates. The first name not found throws ViewVerificationException, so every
            // later field stays null and no click handler is attached. The two Clicked
            // subscriptions are made only after all lookups succeed.
            InitializeComponent(root);

        }

        /// <inheritdoc />
        protected override void OnInitialize()
        {
            // The trace is written before the base call, so the log shows entry even if base
            // initialization throws. The base call does the real work and must stay.
            Log.Trace("OnInitialize", null);
            
            base.OnInitialize();
        }
        
		/// <inheritdoc />
        protected override void OnDeinitialize()
        {
            // The trace comes before the base call for the same reason as in OnInitialize.
            // Removing the base call would skip the node's own deinitialization.
            Log.Trace("OnDeinitialize", null);
            
            base.OnDeinitialize();
        }
                        
        /// <summary>
        /// Initializes component by searching scene nodes with names defined in .scene file.
        /// </summary>
        /// <param name="root">Root node of the scene</param>
        private void InitializeComponent(Node root)
        {
            _root = (ScreenAlignmentNode)root;

			_modes = _root.BfSearch<Node>("Modes");
            if (_modes == null)
              throw new ViewVerificationException("Can not find field _modes");
            _challengeHolder = _modes.BfSearch<Node>("ChallengeHolder");
            if (_challengeHolder == null)
              throw new ViewVerificationException("Can not find field _challengeHolder");
            _tooltip = _modes.BfSearch<Node>("tooltip");
            if (_tooltip == null)
              throw new ViewVerificationException("Can not find field _tooltip");
            _tooltipPlaceholder = _tooltip.BfSearch<Node>("tooltipPlaceholder");
            if (_tooltipPlaceholder == null)
              throw new ViewVerificationException("Can not find field _tooltipPlaceholder");
            _contestText = _tooltip.BfSearch<MultilineBitmapTextNode>("ContestText");
            if (_contestText == null)
              throw new ViewVerificationException("Can not find field _contestText");
            _tooltipTimer = _tooltip.BfSearch<BitmapTextNode>("tooltipTimer");
            if (_tooltipTimer == null)
              throw new ViewVerificationException("Can not find field _tooltipTimer");
            _indicatorStates = _modes.BfSearch<Node>("indicatorStates");
            if (_indicatorStates == null)
              throw new ViewVerificationException("Can not find field _indicatorStates");
            _challengesBtn = _indicatorStates.BfSearch<ButtonNode>("ChallengesBtn");
            if (_challengesBtn == null)
              throw new ViewVerificationException("Can not find field _challengesBtn");
            _collectBtn = _indicatorStates.BfSearch<ButtonNode>("CollectBtn");
            if (_collectBtn == null)
              throw new ViewVerificationException("Can not find field _collectBtn");
            _challengeDescription = _indicatorStates.BfSearch<BitmapTextNode>("ChallengeDescription");
            if (_challengeDescription == null)
              throw new ViewVerificationException("Can not find field _challengeDescription");
            _challengeGoal = _indicatorStates.BfSearch<BitmapTextNode>("ChallengeGoal");
            if (_challengeGoal == null)
              throw new ViewVerificationException("Can not find field _challengeGoal");
            _challengeProgress = _indicatorStates.BfSearch<ProgressBarNode>("ChallengeProgress");
            if (_challengeProgress == null)
              throw new ViewVerificationException("Can not find field _challengeProgress");
            _vipStates = _indicatorStates.BfSearch<Node>("vipStates");
            if (_vipStates == null)
              throw new ViewVerificationException("Can not find field _vipStates");

            _challengesBtn.Clicked += OnChallengesBtnClicked;
            _collectBtn.Clicked += OnCollectBtnClicked;
            
        }

        /// <summary>
        /// Sends the string event "modes_active" to the state machine of the Modes node. The send
        /// is wrapped in a lambda and passed, with Game, to ContextMarshaller.MarshalAsync instead
        /// of being run here. The method name is the node name followed by the event string. Every
        /// sender below follows this pattern: for example, indicatorStates_indicator_idle targets
        /// indicatorStates with "indicator_idle".
        /// </summary>
        public void Modes_modes_active()
        {
            // The log line is written before the lambda is handed over. It records the request,
            // not a completed transition.
            Log.Info("Sending event Modes modes_active", null);
            // The lambda captures this, so _modes is read when the lambda runs rather than now. A
            // fresh ParamEvent carrying the event name is built for every call.
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_active")));
        }
        /// <summary>
        /// Counterpart that goes through ContextMarshaller.Marshal instead of MarshalAsync. Because
        /// marshal defaults to true, a bare Modes_modes_active_Sync() takes the marshalled, logged
        /// branch.
        /// </summary>
        public void Modes_modes_active_Sync(bool marshal = true)
        {
            // With marshal set to false, the event is sent right here on the caller's thread.
            // Unlike the true branch, nothing is logged.
            if (marshal)
            {
                Log.Info("Sending event Modes modes_active", null);
                // Identical payload to the async method. Only the marshaller method differs
                // between the two paths.
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_active")));
            }
            else
            {
                // Because this is a direct call, any exception thrown by SendEvent reaches this
                // method's caller.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_active"));
            }
        }

        /// <summary>
        /// Sends "modes_showAfterHide_dis" to Modes through MarshalAsync. This is a separate event
        /// string from "modes_showAfterHide" further down, and the two are not interchangeable.
        /// </summary>
        public void Modes_modes_showAfterHide_dis()
        {
            Log.Info("Sending event Modes modes_showAfterHide_dis", null);
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_showAfterHide_dis")));
        }
        /// <summary>
        /// Marshal counterpart of the method above. Passing false sends the same event inline with
        /// no log line.
        /// </summary>
        public void Modes_modes_showAfterHide_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes modes_showAfterHide_dis", null);
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_showAfterHide_dis")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_showAfterHide_dis"));
            }
        }

        /// <summary>
        /// Sends "modes_showAfterDis" to the Modes state machine through MarshalAsync. The string
        /// differs from "modes_showAfterHide_dis" only by word order, so check the exact spelling
        /// when choosing between them.
        /// </summary>
        public void Modes_modes_showAfterDis()
        {
            Log.Info("Sending event Modes modes_showAfterDis", null);
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_showAfterDis")));
        }
        /// <summary>
        /// Marshalled version by default. With false, the send runs on the calling thread and any
        /// exception from it propagates.
        /// </summary>
        public void Modes_modes_showAfterDis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes modes_showAfterDis", null);
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_showAfterDis")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_showAfterDis"));
            }
        }

        /// <summary>
        /// Sends "modes_hide_dis" to Modes through MarshalAsync. The string is distinct from both
        /// "modes_hide" and "modes_dis", which have their own senders.
        /// </summary>
        public void Modes_modes_hide_dis()
        {
            Log.Info("Sending event Modes modes_hide_dis", null);
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_hide_dis")));
        }
        /// <summary>
        /// Marshal form. The false branch skips both the marshaller and the log.
        /// </summary>
        public void Modes_modes_hide_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes modes_hide_dis", null);
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_hide_dis")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_hide_dis"));
            }
        }

        /// <summary>
        /// Sends "modes_showAfterHide" to Modes through MarshalAsync. This is the variant without
        /// the "_dis" suffix.
        /// </summary>
        public void Modes_modes_showAfterHide()
        {
            Log.Info("Sending event Modes modes_showAfterHide", null);
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_showAfterHide")));
        }
        /// <summary>
        /// Marshal form of modes_showAfterHide. Passing false sends it inline without logging.
        /// </summary>
        public void Modes_modes_showAfterHide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes modes_showAfterHide", null);
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_showAfterHide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_showAfterHide"));
            }
        }

        /// <summary>
        /// Sends "modes_dis" to Modes through MarshalAsync. The lambda reads _modes only when it
        /// runs.
        /// </summary>
        public void Modes_modes_dis()
        {
            Log.Info("Sending event Modes modes_dis", null);
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_dis")));
        }
        /// <summary>
        /// Marshal form. The unmarshalled branch writes no log line, so such sends do not appear in
        /// the Info log.
        /// </summary>
        public void Modes_modes_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes modes_dis", null);
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_dis")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_dis"));
            }
        }

        /// <summary>
        /// Sends "modes_hide" to Modes through MarshalAsync.
        /// </summary>
        public void Modes_modes_hide()
        {
            Log.Info("Sending event Modes modes_hide", null);
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_hide")));
        }
        /// <summary>
        /// Marshal form of modes_hide. With false, the event goes straight to the state machine on
        /// the caller's thread.
        /// </summary>
        public void Modes_modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes modes_hide", null);
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_hide"));
            }
        }

        /// <summary>
        /// Sends "modes_empty" to Modes through MarshalAsync. This is the last of the eight Modes
        /// events in this class.
        /// </summary>
        public void Modes_modes_empty()
        {
            Log.Info("Sending event Modes modes_empty", null);
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_empty")));
        }
        /// <summary>
        /// Marshal form of modes_empty. Passing false bypasses the marshaller and the log.
        /// </summary>
        public void Modes_modes_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes modes_empty", null);
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_empty")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_empty"));
            }
        }

        /// <summary>
        /// Sends "tooltip_newChallengeShow" to the tooltip node's state machine, not to Modes. The
        /// tooltip node holds tooltipPlaceholder, ContestText and tooltipTimer. It pairs by name
        /// with tooltip_newChallengeHide further down.
        /// </summary>
        public void tooltip_tooltip_newChallengeShow()
        {
            Log.Info("Sending event tooltip tooltip_newChallengeShow", null);
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_newChallengeShow")));
        }
        /// <summary>
        /// Marshal form for the tooltip node. With false, the tooltip state machine gets the event
        /// inline and nothing is logged.
        /// </summary>
        public void tooltip_tooltip_newChallengeShow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_newChallengeShow", null);
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_newChallengeShow")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_newChallengeShow"));
            }
        }

        /// <summary>
        /// Sends "tooltip_multilineHide" to the tooltip state machine through MarshalAsync. Its
        /// counterpart by name is tooltip_multilineShow.
        /// </summary>
        public void tooltip_tooltip_multilineHide()
        {
            Log.Info("Sending event tooltip tooltip_multilineHide", null);
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_multilineHide")));
        }
        /// <summary>
        /// Marshal form. The false branch sends inline without logging.
        /// </summary>
        public void tooltip_tooltip_multilineHide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_multilineHide", null);
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_multilineHide")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_multilineHide"));
            }
        }

        /// <summary>
        /// Sends "tooltip_challengeEndMinsShow", with "Mins", to the tooltip state machine. It
        /// differs by a single letter from "tooltip_challengeEndMinShow" right below, and the two
        /// are separate events.
        /// </summary>
        public void tooltip_tooltip_challengeEndMinsShow()
        {
            Log.Info("Sending event tooltip tooltip_challengeEndMinsShow", null);
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_challengeEndMinsShow")));
        }
        /// <summary>
        /// Marshal form of the "Mins" event. Passing false sends it inline.
        /// </summary>
        public void tooltip_tooltip_challengeEndMinsShow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_challengeEndMinsShow", null);
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_challengeEndMinsShow")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_challengeEndMinsShow"));
            }
        }

        /// <summary>
        /// Sends "tooltip_challengeEndMinShow", with "Min" and no "s", to the tooltip state machine
        /// through MarshalAsync.
        /// </summary>
        public void tooltip_tooltip_challengeEndMinShow()
        {
            Log.Info("Sending event tooltip tooltip_challengeEndMinShow", null);
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_challengeEndMinShow")));
        }
        /// <summary>
        /// Marshal form of the "Min" event. The direct branch writes no log line.
        /// </summary>
        public void tooltip_tooltip_challengeEndMinShow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_challengeEndMinShow", null);
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_challengeEndMinShow")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_challengeEndMinShow"));
            }
        }

        /// <summary>
        /// Sends "tooltip_slotHide" to the tooltip state machine through MarshalAsync. It pairs by
        /// name with tooltip_slotShow.
        /// </summary>
        public void tooltip_tooltip_slotHide()
        {
            Log.Info("Sending event tooltip tooltip_slotHide", null);
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_slotHide")));
        }
        /// <summary>
        /// Marshal form. With false, any exception from SendEvent reaches the caller directly.
        /// </summary>
        public void tooltip_tooltip_slotHide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_slotHide", null);
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_slotHide")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_slotHide"));
            }
        }

        /// <summary>
        /// Sends "tooltip_newChallengeHide" to the tooltip state machine through MarshalAsync.
        /// </summary>
        public void tooltip_tooltip_newChallengeHide()
        {
            Log.Info("Sending event tooltip tooltip_newChallengeHide", null);
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_newChallengeHide")));
        }
        /// <summary>
        /// Marshal form of newChallengeHide. With false, the event is sent inline and not logged.
        /// </summary>
        public void tooltip_tooltip_newChallengeHide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_newChallengeHide", null);
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_newChallengeHide")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_newChallengeHide"));
            }
        }

        /// <summary>
        /// Sends "tooltip_slotShow" to the tooltip state machine through MarshalAsync.
        /// </summary>
        public void tooltip_tooltip_slotShow()
        {
            Log.Info("Sending event tooltip tooltip_slotShow", null);
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_slotShow")));
        }
        /// <summary>
        /// Marshal form. The false branch skips the marshaller.
        /// </summary>
        public void tooltip_tooltip_slotShow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_slotShow", null);
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_slotShow")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_slotShow"));
            }
        }

        /// <summary>
        /// Sends "tooltip_soCloseHide" to the tooltip state machine through MarshalAsync. Its
        /// counterpart by name is tooltip_soCloseShow.
        /// </summary>
        public void tooltip_tooltip_soCloseHide()
        {
            Log.Info("Sending event tooltip tooltip_soCloseHide", null);
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_soCloseHide")));
        }
        /// <summary>
        /// Marshal form. Passing false sends it inline without a log line.
        /// </summary>
        public void tooltip_tooltip_soCloseHide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_soCloseHide", null);
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_soCloseHide")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_soCloseHide"));
            }
        }

        /// <summary>
        /// Sends "tooltip_challengeEndMinsHide", with "Mins", to the tooltip state machine. It
        /// differs by one letter from "tooltip_challengeEndMinHide".
        /// </summary>
        public void tooltip_tooltip_challengeEndMinsHide()
        {
            Log.Info("Sending event tooltip tooltip_challengeEndMinsHide", null);
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_challengeEndMinsHide")));
        }
        /// <summary>
        /// Marshal form of the "Mins" hide event. With false, the event is sent directly.
        /// </summary>
        public void tooltip_tooltip_challengeEndMinsHide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_challengeEndMinsHide", null);
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_challengeEndMinsHide")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_challengeEndMinsHide"));
            }
        }

        /// <summary>
        /// Sends "tooltip_multilineShow" to the tooltip state machine through MarshalAsync.
        /// </summary>
        public void tooltip_tooltip_multilineShow()
        {
            Log.Info("Sending event tooltip tooltip_multilineShow", null);
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_multilineShow")));
        }
        /// <summary>
        /// Marshal form. The false branch neither marshals nor logs.
        /// </summary>
        public void tooltip_tooltip_multilineShow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_multilineShow", null);
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_multilineShow")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_multilineShow"));
            }
        }

        /// <summary>
        /// Sends "tooltip_challengeEndMinHide", with "Min" and no "s", to the tooltip state machine
        /// through MarshalAsync.
        /// </summary>
        public void tooltip_tooltip_challengeEndMinHide()
        {
            Log.Info("Sending event tooltip tooltip_challengeEndMinHide", null);
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_challengeEndMinHide")));
        }
        /// <summary>
        /// Marshal form of the "Min" hide event. With false, the event is sent inline.
        /// </summary>
        public void tooltip_tooltip_challengeEndMinHide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_challengeEndMinHide", null);
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_challengeEndMinHide")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_challengeEndMinHide"));
            }
        }

        /// <summary>
        /// Sends "tooltip_soCloseShow" to the tooltip state machine through MarshalAsync.
        /// </summary>
        public void tooltip_tooltip_soCloseShow()
        {
            Log.Info("Sending event tooltip tooltip_soCloseShow", null);
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_soCloseShow")));
        }
        /// <summary>
        /// Marshal form. Passing false sends the event on the caller's thread.
        /// </summary>
        public void tooltip_tooltip_soCloseShow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_soCloseShow", null);
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_soCloseShow")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_soCloseShow"));
            }
        }

        /// <summary>
        /// Sends "tooltip_empty" to the tooltip state machine. This is the last of the thirteen
        /// tooltip events here.
        /// </summary>
        public void tooltip_tooltip_empty()
        {
            Log.Info("Sending event tooltip tooltip_empty", null);
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
        }
        /// <summary>
        /// Marshal form of tooltip_empty. The direct branch writes no log line.
        /// </summary>
        public void tooltip_tooltip_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_empty", null);
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"));
            }
        }

        /// <summary>
        /// Sends "indicator_staticCollect" to the indicatorStates node. That node is the parent
        /// searched for both buttons, the two texts, the progress bar and vipStates. The string
        /// differs from "indicator_static", which has its own sender.
        /// </summary>
        public void indicatorStates_indicator_staticCollect()
        {
            Log.Info("Sending event indicatorStates indicator_staticCollect", null);
            ContextMarshaller.MarshalAsync(Game, () => _indicatorStates.StateMachine.SendEvent(new ParamEvent<string>("indicator_staticCollect")));
        }
        /// <summary>
        /// Marshal form. With false, the indicatorStates state machine gets the event inline.
        /// </summary>
        public void indicatorStates_indicator_staticCollect_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event indicatorStates indicator_staticCollect", null);
                ContextMarshaller.Marshal(Game, () => _indicatorStates.StateMachine.SendEvent(new ParamEvent<string>("indicator_staticCollect")));
            }
            else
            {
                _indicatorStates.StateMachine.SendEvent(new ParamEvent<string>("indicator_staticCollect"));
            }
        }

        /// <summary>
        /// Sends "indicator_hideCollect" to indicatorStates through MarshalAsync. It pairs by name
        /// with indicator_showCollect.
        /// </summary>
        public void indicatorStates_indicator_hideCollect()
        {
            Log.Info("Sending event indicatorStates indicator_hideCollect", null);
            ContextMarshaller.MarshalAsync(Game, () => _indicatorStates.StateMachine.SendEvent(new ParamEvent<string>("indicator_hideCollect")));
        }
        /// <summary>
        /// Marshal form. Passing false bypasses the marshaller and the log.
        /// </summary>
        public void indicatorStates_indicator_hideCollect_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event indicatorStates indicator_hideCollect", null);
                ContextMarshaller.Marshal(Game, () => _indicatorStates.StateMachine.SendEvent(new ParamEvent<string>("indicator_hideCollect")));
            }
            else
            {
                _indicatorStates.StateMachine.SendEvent(new ParamEvent<string>("indicator_hideCollect"));
            }
        }

        /// <summary>
        /// Sends "indicator_static", without the "Collect" suffix, to indicatorStates through
        /// MarshalAsync.
        /// </summary>
        public void indicatorStates_indicator_static()
        {
            Log.Info("Sending event indicatorStates indicator_static", null);
            ContextMarshaller.MarshalAsync(Game, () => _indicatorStates.StateMachine.SendEvent(new ParamEvent<string>("indicator_static")));
        }
        /// <summary>
        /// Marshal form. The false branch lets exceptions from SendEvent propagate to the caller.
        /// </summary>
        public void indicatorStates_indicator_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event indicatorStates indicator_static", null);
                ContextMarshaller.Marshal(Game, () => _indicatorStates.StateMachine.SendEvent(new ParamEvent<string>("indicator_static")));
            }
            else
            {
                _indicatorStates.StateMachine.SendEvent(new ParamEvent<string>("indicator_static"));
            }
        }

        /// <summary>
        /// Sends "indicator_changeText" to indicatorStates through MarshalAsync. Only the event
        /// string is sent; no text value is passed with it.
        /// </summary>
        public void indicatorStates_indicator_changeText()
        {
            Log.Info("Sending event indicatorStates indicator_changeText", null);
            ContextMarshaller.MarshalAsync(Game, () => _indicatorStates.StateMachine.SendEvent(new ParamEvent<string>("indicator_changeText")));
        }
        /// <summary>
        /// Marshal form of changeText. With false, the event is sent inline without logging.
        /// </summary>
        public void indicatorStates_indicator_changeText_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event indicatorStates indicator_changeText", null);
                ContextMarshaller.Marshal(Game, () => _indicatorStates.StateMachine.SendEvent(new ParamEvent<string>("indicator_changeText")));
            }
            else
            {
                _indicatorStates.StateMachine.SendEvent(new ParamEvent<string>("indicator_changeText"));
            }
        }

        /// <summary>
        /// Sends "indicator_showCollect" to indicatorStates through MarshalAsync.
        /// </summary>
        public void indicatorStates_indicator_showCollect()
        {
            Log.Info("Sending event indicatorStates indicator_showCollect", null);
            ContextMarshaller.MarshalAsync(Game, () => _indicatorStates.StateMachine.SendEvent(new ParamEvent<string>("indicator_showCollect")));
        }
        /// <summary>
        /// Marshal form. Passing false sends directly.
        /// </summary>
        public void indicatorStates_indicator_showCollect_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event indicatorStates indicator_showCollect", null);
                ContextMarshaller.Marshal(Game, () => _indicatorStates.StateMachine.SendEvent(new ParamEvent<string>("indicator_showCollect")));
            }
            else
            {
                _indicatorStates.StateMachine.SendEvent(new ParamEvent<string>("indicator_showCollect"));
            }
        }

        /// <summary>
        /// Sends "indicator_idle" to indicatorStates through MarshalAsync. This is the last of the
        /// six indicator events.
        /// </summary>
        public void indicatorStates_indicator_idle()
        {
            Log.Info("Sending event indicatorStates indicator_idle", null);
            ContextMarshaller.MarshalAsync(Game, () => _indicatorStates.StateMachine.SendEvent(new ParamEvent<string>("indicator_idle")));
        }
        /// <summary>
        /// Marshal form of indicator_idle. The direct branch writes no log line.
        /// </summary>
        public void indicatorStates_indicator_idle_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event indicatorStates indicator_idle", null);
                ContextMarshaller.Marshal(Game, () => _indicatorStates.StateMachine.SendEvent(new ParamEvent<string>("indicator_idle")));
            }
            else
            {
                _indicatorStates.StateMachine.SendEvent(new ParamEvent<string>("indicator_idle"));
            }
        }

        /// <summary>
        /// Sends "dis" to the CollectBtn node's own state machine. Unlike the container events
        /// above, this string has no node prefix, so only the method name carries "CollectBtn".
        /// </summary>
        public void CollectBtn_dis()
        {
            Log.Info("Sending event CollectBtn dis", null);
            ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        /// <summary>
        /// Marshal form. With false, the button's state machine gets "dis" inline.
        /// </summary>
        public void CollectBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CollectBtn dis", null);
                ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Sends "up" to the CollectBtn state machine through MarshalAsync. "dis" and "up" are the
        /// only button events this class exposes.
        /// </summary>
        public void CollectBtn_up()
        {
            Log.Info("Sending event CollectBtn up", null);
            ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        /// <summary>
        /// Marshal form of "up". Passing false skips the marshaller and the log.
        /// </summary>
        public void CollectBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CollectBtn up", null);
                ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Sends "type_vip" to the vipStates node, which was found under indicatorStates. The
        /// string does not repeat the node name.
        /// </summary>
        public void vipStates_type_vip()
        {
            Log.Info("Sending event vipStates type_vip", null);
            ContextMarshaller.MarshalAsync(Game, () => _vipStates.StateMachine.SendEvent(new ParamEvent<string>("type_vip")));
        }
        /// <summary>
        /// Marshal form. With false, the event goes inline to vipStates.
        /// </summary>
        public void vipStates_type_vip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event vipStates type_vip", null);
                ContextMarshaller.Marshal(Game, () => _vipStates.StateMachine.SendEvent(new ParamEvent<string>("type_vip")));
            }
            else
            {
                _vipStates.StateMachine.SendEvent(new ParamEvent<string>("type_vip"));
            }
        }

        /// <summary>
        /// Sends "type_regular" to vipStates through MarshalAsync. It is the alternative to
        /// type_vip.
        /// </summary>
        public void vipStates_type_regular()
        {
            Log.Info("Sending event vipStates type_regular", null);
            ContextMarshaller.MarshalAsync(Game, () => _vipStates.StateMachine.SendEvent(new ParamEvent<string>("type_regular")));
        }
        /// <summary>
        /// Marshal form. The direct branch writes no log line.
        /// </summary>
        public void vipStates_type_regular_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event vipStates type_regular", null);
                ContextMarshaller.Marshal(Game, () => _vipStates.StateMachine.SendEvent(new ParamEvent<string>("type_regular")));
            }
            else
            {
                _vipStates.StateMachine.SendEvent(new ParamEvent<string>("type_regular"));
            }
        }
        
        /// <summary>
        /// Signal fired when the node ChallengesBtn is clicked.
        /// </summary>
        public event Action ChallengesBtnClicked;
        /// <summary>
        /// Subscribed to _challengesBtn.Clicked in InitializeComponent, and forwards the click as
        /// the public ChallengesBtnClicked event. It is virtual, so a derived view can override it;
        /// an override that does not call base stops the public event from firing.
        /// </summary>
        protected virtual void OnChallengesBtnClicked()
        {
            Log.Info("ChallengesBtnClicked", null);
              
            // With no subscribers the delegate is null. The check keeps a click from throwing, and
            // only the log line is written.
            if (ChallengesBtnClicked != null)
            {
                // Handlers run one after another in subscription order on whatever thread called
                // this method. An exception in one handler stops the rest.
                ChallengesBtnClicked();
            }

        }
                        
        /// <summary>
        /// Signal fired when the node CollectBtn is clicked.
        /// </summary>
        public event Action CollectBtnClicked;
        /// <summary>
        /// Subscribed to _collectBtn.Clicked in InitializeComponent, and forwards the click as
        /// CollectBtnClicked. Overriding without calling base silences the public event.
        /// </summary>
        protected virtual void OnCollectBtnClicked()
        {
            Log.Info("CollectBtnClicked", null);
              
            // When nothing is subscribed, the click is only logged.
            if (CollectBtnClicked != null)
            {
                // Subscribers run synchronously, and an exception from one propagates out of this
                // method and skips later handlers.
                CollectBtnClicked();
            }

        }
        
        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"> Manual or automatic disposing</param>
        protected override void Dispose(bool disposing)
        {
            // The trace is written before any handler is removed or the base disposes.
            Log.Trace("Dispose", null);
            
            // unsubscribe signales from UI events            
            if (_challengesBtn != null)
                _challengesBtn.Clicked -= OnChallengesBtnClicked;
            // Each field is checked on its own because either can be null when its lookup never
            // completed.
            if (_collectBtn != null)
                _collectBtn.Clicked -= OnCollectBtnClicked;

            // The handlers are removed before base disposal, so the buttons stop calling into this
            // view first.
            base.Dispose(disposing);
        }

        #region logger
        /// <summary>
        /// One logger is shared by all instances. It is named by a fixed string rather than the
        /// runtime type, so derived views also log under this class's name.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("Challenge_panelViewBase", null);
        #endregion
    }
}
