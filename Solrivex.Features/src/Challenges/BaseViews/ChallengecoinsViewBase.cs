/*
 * Wraps a loaded scene node tree for challenge coins, requiring only a child node named "Modes"
 * and exposing it alongside the root. The constructor adopts the root as a child and looks Modes
 * up, throwing ViewVerificationException if it is absent. The remaining methods send four fixed
 * events (coins_start, coins_fly, coins_end, coins_empty) to the Modes state machine. Each event
 * is either queued through ContextMarshaller.MarshalAsync or, in the _Sync form, sent through
 * Marshal or directly. No click events are wired, so Dispose has nothing to detach.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Utils;
using Pulse.Events;
using Pulse.Components;
using Solrivex.Common.View;
using MetroLog;


namespace Solrivex.Features.Challenges.BaseViews
{
    public class ChallengecoinsViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ChallengecoinsViewBase");

        /// <summary>
        /// Both fields are set in InitializeComponent, and _modes is non-null after a successful
        /// constructor because a missing Modes node throws.
        /// </summary>
        protected Node _root;
        protected Node _modes;

        public Node SceneRoot { get{ return _root; } }
        public Node Modes { get{ return _modes; } }


        /// <summary>
        /// The base Node receives root's Game and ContentManager, and root's BoundingRect is copied
        /// so this wrapper matches its area. Root is added as a child before InitializeComponent
        /// runs.
        /// </summary>
        public ChallengecoinsViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// Only Modes is looked up, and it is the target of every event method below.
        /// </summary>
        void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes"); if(_modes == null) throw new ViewVerificationException("Can not find field _modes");
        }

    #region StateMachine methods
        /// <summary>
        /// Hands "coins_end" to ContextMarshaller.MarshalAsync with the Game. The log line is
        /// written before the hand-off, not when the event is delivered.
        /// </summary>
        public void Modes_coins_end()
        {
            Log.Info("Sending event Modes coins_end");
            ContextMarshaller.MarshalAsync(Game, () => 
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("coins_end"));
            });
        }
        /// <summary>
        /// With marshal true, logs and uses ContextMarshaller.Marshal. With marshal false, calls
        /// SendEvent directly on the caller's thread without logging. The other three _Sync methods
        /// follow this same pattern.
        /// </summary>
        public void Modes_coins_end_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes coins_end");
                ContextMarshaller.Marshal(Game, () => 
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("coins_end"));
                });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("coins_end"));
            }
        }
        public void Modes_coins_start()
        {
            Log.Info("Sending event Modes coins_start");
            ContextMarshaller.MarshalAsync(Game, () => 
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("coins_start"));
            });
        }
        public void Modes_coins_start_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes coins_start");
                ContextMarshaller.Marshal(Game, () => 
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("coins_start"));
                });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("coins_start"));
            }
        }
        public void Modes_coins_fly()
        {
            Log.Info("Sending event Modes coins_fly");
            ContextMarshaller.MarshalAsync(Game, () => 
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("coins_fly"));
            });
        }
        public void Modes_coins_fly_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes coins_fly");
                ContextMarshaller.Marshal(Game, () => 
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("coins_fly"));
                });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("coins_fly"));
            }
        }
        public void Modes_coins_empty()
        {
            Log.Info("Sending event Modes coins_empty");
            ContextMarshaller.MarshalAsync(Game, () => 
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("coins_empty"));
            });
        }
        public void Modes_coins_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes coins_empty");
                ContextMarshaller.Marshal(Game, () => 
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("coins_empty"));
                });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("coins_empty"));
            }
        }
    #endregion

        /// <summary>
        /// Only logs, because this view made no subscriptions that need removing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            base.Dispose(disposing);
        }
    }
}
