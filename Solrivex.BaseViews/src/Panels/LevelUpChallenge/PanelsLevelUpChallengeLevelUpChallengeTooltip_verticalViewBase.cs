/*
 * Wraps a loaded scene node, which must be a ScreenAlignmentNode, as a view and controls the
 * tooltip node named halloweenTooltip beneath it. The constructor takes the root's bounding
 * rectangle, attaches the root as a child, casts it and then looks up the tooltip. The public
 * methods send a string event ("hide", "show" or "empty") to that tooltip's state machine. The
 * plain methods always go through ContextMarshaller.MarshalAsync. The _Sync variants use
 * ContextMarshaller.Marshal, or send directly when marshal is false.
 */
#region Imports

using System.Diagnostics.CodeAnalysis;
using MetroLog;
using Pulse.Scene;
using Pulse;
using Pulse.Events;

#endregion


namespace Solrivex.BaseViews.Panels.LevelUpChallenge
{
    [SuppressMessage("ReSharper", "All")]
    public class PanelsLevelUpChallengeLevelUpChallengeTooltip_verticalViewBase : Node
    {
        #region Class members

        /// <summary>
        /// Typed as ScreenAlignmentNode because InitializeComponent casts the supplied root.
        /// SceneRoot therefore returns it without further casts.
        /// </summary>
        protected ScreenAlignmentNode _root;
        
        /// <summary>
        /// Found by BfSearch on the cast root. A missing node makes construction throw, so later
        /// event calls never see null here.
        /// </summary>
        protected Node _halloweenTooltip;
        #endregion
        
        
        #region Properties

        public ScreenAlignmentNode SceneRoot { get { return _root; } }

        public Node HalloweenTooltip { get { return _halloweenTooltip; } }
        #endregion

        #region Constructors

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PanelsLevelUpChallengeLevelUpChallengeTooltip_verticalViewBase");

        /// <summary>
        /// The parameter is a plain Node. Only the cast inside InitializeComponent enforces the
        /// ScreenAlignmentNode requirement, and that happens after root has already been added as a
        /// child.
        /// </summary>
        public PanelsLevelUpChallengeLevelUpChallengeTooltip_verticalViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }
        #endregion

        #region Overrides

        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            base.OnInitialize();
        }

        /// <summary>
        /// Only traces. Teardown is left to the base Node.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");

            base.OnDeinitialize();
        }
        #endregion

        #region Implementation
        
        /// <summary>
        /// The cast throws InvalidCastException for any other Node type. That exception escapes the
        /// constructor before the tooltip search runs.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = (ScreenAlignmentNode)root;
            
            _halloweenTooltip = _root.BfSearch<Node>("halloweenTooltip");
            if (_halloweenTooltip == null) throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _halloweenTooltip");
        }
        #endregion

        #region Methods
        public void halloweenTooltip_hide()
        {
            Log.Info("Sending event halloweenTooltip hide");

            // The event is built and sent inside the lambda, so _halloweenTooltip is read at
            // execution time.
            ContextMarshaller.MarshalAsync(Game,() => _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void halloweenTooltip_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event halloweenTooltip hide");

                ContextMarshaller.Marshal(Game,() => _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                // Direct send on the caller's thread. This branch skips the log line the
                // marshalled branch writes.
                _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        public void halloweenTooltip_show()
        {
            Log.Info("Sending event halloweenTooltip show");

            ContextMarshaller.MarshalAsync(Game,() => _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        public void halloweenTooltip_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event halloweenTooltip show");

                ContextMarshaller.Marshal(Game,() => _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }
        public void halloweenTooltip_empty()
        {
            Log.Info("Sending event halloweenTooltip empty");

            ContextMarshaller.MarshalAsync(Game,() => _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }

        /// <summary>
        /// With marshal true, this sends the same "empty" event as halloweenTooltip_empty, but
        /// through Marshal instead of MarshalAsync.
        /// </summary>
        public void halloweenTooltip_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event halloweenTooltip empty");

                ContextMarshaller.Marshal(Game,() => _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else
            {
                _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }
        #endregion

    }
} // namespace Solrivex.BaseViews.Panels.LevelUpChallenge
