/*
 * Wraps a scene node tree and forwards coin-related string events to the state machine of its
 * "Modes" node, using the same pattern as the ball-drop view. The constructor attaches root as a
 * child, copies its bounding rectangle and finds Modes, throwing ViewVerificationException if that
 * node is missing. Each event has a queued method that goes through
 * ContextMarshaller.MarshalAsync. It also has a _Sync method that uses Marshal or, with marshal
 * false, sends directly.
 */
using Solrivex.Common.View;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

using MetroLog;

namespace Solrivex.FeaturePlugins.Plinko.BaseViews
{
    public class PlinGocoinsViewBase : Node
    {
        protected Node _root = null;
        /// <summary>
        /// Set only in InitializeComponent, which throws instead of leaving it null, so the event
        /// methods dereference it unchecked.
        /// </summary>
        protected Node _modes = null;
        public Node SceneRoot { get { return _root; } }
        public Node Modes { get { return _modes; } }


		public PlinGocoinsViewBase(Node root)
			: base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor", null);

			BoundingRect = root.BoundingRect;

			// The Modes lookup starts at root. If it fails, root is already a child of the node
			// whose construction then aborts.
			AddChild(root);
			InitializeComponent(root);
		}

		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize", null);
			base.OnInitialize();
		}

		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize", null);
			base.OnDeinitialize();
		}

        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
        }

	    /// <summary>
	    /// Logs at request time, then queues SendEvent("coins_end") through the marshaller for this
	    /// Game. The closure reads _modes when it runs.
	    /// </summary>
	    public void Modes_coins_end()
	    {
	        Log.Info("Sending event Modes coins_end", null);
	        Pulse.ContextMarshaller.MarshalAsync(Game, () =>
	        {
	            _modes.StateMachine.SendEvent(new ParamEvent<string>("coins_end"));
	        });

	    }

	    public void Modes_coins_end_Sync(bool marshal = true)
	    {
            if (marshal)
            {
                Log.Info("Sending event Modes coins_end", null);
                Pulse.ContextMarshaller.Marshal(Game, () =>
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
	        Log.Info("Sending event Modes coins_start", null);
	        Pulse.ContextMarshaller.MarshalAsync(Game, () =>
	        {
	            _modes.StateMachine.SendEvent(new ParamEvent<string>("coins_start"));
	        });

	    }

	    /// <summary>
	    /// Modes_coins_start_Sync() logs and uses Marshal. Modes_coins_start_Sync(false) sends
	    /// "coins_start" at once on the calling thread with no log line.
	    /// </summary>
	    public void Modes_coins_start_Sync(bool marshal = true)
	    {
            if (marshal)
            {
                Log.Info("Sending event Modes coins_start", null);
                Pulse.ContextMarshaller.Marshal(Game, () =>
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
	        Log.Info("Sending event Modes coins_fly", null);
	        Pulse.ContextMarshaller.MarshalAsync(Game, () =>
	        {
	            _modes.StateMachine.SendEvent(new ParamEvent<string>("coins_fly"));
	        });

	    }

	    public void Modes_coins_fly_Sync(bool marshal = true)
	    {
            if (marshal)
            {
                Log.Info("Sending event Modes coins_fly", null);
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("coins_fly"));
                });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("coins_fly"));
            }
        }

	    /// <summary>
	    /// No method here checks the current state, so coins_empty and every other event are passed
	    /// to the state machine in whatever order they are called.
	    /// </summary>
	    public void Modes_coins_empty()
	    {
	        Log.Info("Sending event Modes coins_empty", null);
	        Pulse.ContextMarshaller.MarshalAsync(Game, () =>
	        {
	            _modes.StateMachine.SendEvent(new ParamEvent<string>("coins_empty"));
	        });

	    }

	    public void Modes_coins_empty_Sync(bool marshal = true)
	    {
            if (marshal)
            {
                Log.Info("Sending event Modes coins_empty", null);
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("coins_empty"));
                });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("coins_empty"));
            }
        }

        /// <summary>
        /// Static initialization runs before the constructor, so Log is usable in its trace call.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<PlinGocoinsViewBase>();
    }
}
