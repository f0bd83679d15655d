/*
 * Wraps a loaded scene node as a view and controls the tooltip node named halloweenTooltip beneath
 * it. The constructor takes the root's bounding rectangle, attaches the root as a child and then
 * looks up the tooltip. The public methods send a string event ("hide", "show" or "empty") to that
 * tooltip's state machine. Each event has two entry points. The plain one always hands the send to
 * ContextMarshaller.MarshalAsync with the Game. The _Sync variant goes through
 * ContextMarshaller.Marshal, or sends directly when marshal is false.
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
    public class PanelsLevelUpChallengeLevelUpChallengeTooltipViewBase : Node
    {
        #region Class members

        /// <summary>
        /// Assigned by InitializeComponent inside the constructor, so it is set on any instance
        /// whose construction succeeded.
        /// </summary>
        protected Node _root;
        
        /// <summary>
        /// Found by BfSearch on the root. Construction throws if it is missing, so the event
        /// methods use it without a null check.
        /// </summary>
        protected Node _halloweenTooltip;
        #endregion
        
        
        #region Properties

        public Node SceneRoot { get { return _root; } }

        public Node HalloweenTooltip { get { return _halloweenTooltip; } }
        #endregion

        #region Constructors

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PanelsLevelUpChallengeLevelUpChallengeTooltipViewBase");

        /// <summary>
        /// The root supplies the Game and ContentManager this node is built with. The lookup runs
        /// only after the root is a child, and a failed lookup throws out of the constructor.
        /// </summary>
        public PanelsLevelUpChallengeLevelUpChallengeTooltipViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }
        #endregion

        #region Overrides

        /// <summary>
        /// Only traces. All initialization is left to the base Node.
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
        #endregion

        #region Implementation
        
        /// <summary>
        /// Must run after _root can be searched. Throws ViewVerificationException when no node
        /// named halloweenTooltip exists under the root.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            
            _halloweenTooltip = _root.BfSearch<Node>("halloweenTooltip");
            if (_halloweenTooltip == null) throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _halloweenTooltip");
        }
        #endregion

        #region Methods
        public void halloweenTooltip_hide()
        {
            Log.Info("Sending event halloweenTooltip hide");

            // The lambda reads _halloweenTooltip when it runs, not when it is queued.
            ContextMarshaller.MarshalAsync(Game,() => _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// marshal defaults to true, so a call with no argument takes the ContextMarshaller.Marshal
        /// path.
        /// </summary>
        public void halloweenTooltip_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event halloweenTooltip hide");

                ContextMarshaller.Marshal(Game,() => _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                // Sends immediately on the calling thread and, unlike the marshalled branch,
                // writes no log line.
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
