/*
 * Wraps a scene node tree and forwards named string events to the state machine of its "Modes"
 * node. The constructor attaches the given root as a child and copies its bounding rectangle. It
 * then locates Modes and fails with ViewVerificationException if that node is absent. Each event
 * has two entry points. The plain method logs and queues the send through
 * ContextMarshaller.MarshalAsync on the Game. The _Sync method uses ContextMarshaller.Marshal or,
 * when told not to marshal, sends directly on the calling thread. All of them share _modes, which
 * is set once during construction.
 */
using Solrivex.Common.View;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

using MetroLog;

namespace Solrivex.FeaturePlugins.Plinko.BaseViews
{
    /// <summary>
    /// Derives from Node so the wrapper itself can sit in a scene graph. Game and ContentManager
    /// come from the wrapped root rather than being passed in separately.
    /// </summary>
    public class PlinGoballDropViewBase : Node
    {
        /// <summary>
        /// Holds the root passed to the constructor. It is assigned in InitializeComponent and read
        /// back through SceneRoot.
        /// </summary>
        protected Node _root = null;
        /// <summary>
        /// The node whose StateMachine receives every event below. This class assigns it only in
        /// InitializeComponent, which throws rather than leave it null, so the send methods
        /// dereference it without a check.
        /// </summary>
        protected Node _modes = null;
        public Node SceneRoot { get { return _root; } }
        public Node Modes { get { return _modes; } }


		/// <summary>
		/// The steps run in a fixed order: base construction with root's Game and ContentManager,
		/// then the bounding rectangle, then attaching root, then looking up Modes. A null root
		/// fails at root.Game in the base call before anything else happens.
		/// </summary>
		public PlinGoballDropViewBase(Node root)
			: base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor", null);

			// The rectangle is read from root once here, and nothing in this class refreshes it if
			// root's rectangle later changes.
			BoundingRect = root.BoundingRect;

			// InitializeComponent searches from root, not from this node, so the lookup does not
			// depend on this AddChild. If the lookup throws, root has already been added as a
			// child of the node whose construction then fails.
			AddChild(root);
			InitializeComponent(root);
		}

		/// <summary>
		/// Adds only a trace line. Keeping the base call passes the lifecycle on to Node unchanged.
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize", null);
			base.OnInitialize();
		}

		/// <summary>
		/// Mirrors OnInitialize: a trace line, then the base teardown.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize", null);
			base.OnDeinitialize();
		}

        /// <summary>
        /// Stores root and finds the node named "Modes" through BfSearch&lt;Node&gt; on it. A
        /// missing Modes node raises ViewVerificationException, which aborts the constructor, so a
        /// view whose scene lacks that node cannot be created.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
        }

	    /// <summary>
	    /// Logs, then hands a closure to ContextMarshaller.MarshalAsync on this Game, so SendEvent
	    /// runs through the marshaller rather than directly on the caller's thread. The event name
	    /// string is the only thing that tells the state machine which event has arrived.
	    /// </summary>
	    public void Modes_ballFly()
	    {
	        // The log line is written at request time, before the queued send has run, so it can
	        // appear before the event is actually delivered.
	        Log.Info("Sending event Modes ballFly", null);
	        Pulse.ContextMarshaller.MarshalAsync(Game, () =>
	        {
	            // The closure reads the _modes field when it executes, not when it is queued.
	            _modes.StateMachine.SendEvent(new ParamEvent<string>("ballFly"));
	        });

	    }

	    /// <summary>
	    /// Sends the same event as Modes_ballFly, but through ContextMarshaller.Marshal instead of
	    /// MarshalAsync. For example, Modes_ballFly_Sync() takes the marshal branch by default,
	    /// while Modes_ballFly_Sync(false) calls SendEvent("ballFly") immediately on the current
	    /// thread.
	    /// </summary>
	    public void Modes_ballFly_Sync(bool marshal = true)
	    {
            if (marshal)
            {
                Log.Info("Sending event Modes ballFly", null);
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("ballFly"));
                });
            }
            else
            {
                // The direct branch writes no Info line, so events sent this way leave no log
                // entry from this class.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("ballFly"));
            }
        }

	    /// <summary>
	    /// Drop events come in Left, Right and Default families, each with suffixes _0, _1 and _2.
	    /// Left and Right have both Round and FinalRound forms, while Default has only Round. Each
	    /// method name is Modes_ plus its event string, so adding an event means writing both the
	    /// string and the matching name.
	    /// </summary>
	    public void Modes_ballDropLeftRound_2()
	    {
	        Log.Info("Sending event Modes ballDropLeftRound_2", null);
	        Pulse.ContextMarshaller.MarshalAsync(Game, () =>
	        {
	            _modes.StateMachine.SendEvent(new ParamEvent<string>("ballDropLeftRound_2"));
	        });

	    }

	    /// <summary>
	    /// With marshal true this logs "Sending event Modes ballDropLeftRound_2" and marshals the
	    /// send. With false it sends "ballDropLeftRound_2" straight to the state machine.
	    /// </summary>
	    public void Modes_ballDropLeftRound_2_Sync(bool marshal = true)
	    {
            if (marshal)
            {
                Log.Info("Sending event Modes ballDropLeftRound_2", null);
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("ballDropLeftRound_2"));
                });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("ballDropLeftRound_2"));
            }
        }

	    /// <summary>
	    /// Suffix _1 of the Left round family; it behaves exactly like _2 apart from the event
	    /// string.
	    /// </summary>
	    public void Modes_ballDropLeftRound_1()
	    {
	        Log.Info("Sending event Modes ballDropLeftRound_1", null);
	        Pulse.ContextMarshaller.MarshalAsync(Game, () =>
	        {
	            _modes.StateMachine.SendEvent(new ParamEvent<string>("ballDropLeftRound_1"));
	        });

	    }

	    public void Modes_ballDropLeftRound_1_Sync(bool marshal = true)
	    {
            if (marshal)
            {
                Log.Info("Sending event Modes ballDropLeftRound_1", null);
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("ballDropLeftRound_1"));
                });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("ballDropLeftRound_1"));
            }
        }

	    /// <summary>
	    /// Right round events follow the Left pattern. The methods here are not in suffix order, so
	    /// find them by full name rather than by position.
	    /// </summary>
	    public void Modes_ballDropRightRound_1()
	    {
	        Log.Info("Sending event Modes ballDropRightRound_1", null);
	        Pulse.ContextMarshaller.MarshalAsync(Game, () =>
	        {
	            _modes.StateMachine.SendEvent(new ParamEvent<string>("ballDropRightRound_1"));
	        });

	    }

	    public void Modes_ballDropRightRound_1_Sync(bool marshal = true)
	    {
            if (marshal)
            {
                Log.Info("Sending event Modes ballDropRightRound_1", null);
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("ballDropRightRound_1"));
                });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("ballDropRightRound_1"));
            }
        }

	    public void Modes_ballDropRightRound_0()
	    {
	        Log.Info("Sending event Modes ballDropRightRound_0", null);
	        Pulse.ContextMarshaller.MarshalAsync(Game, () =>
	        {
	            _modes.StateMachine.SendEvent(new ParamEvent<string>("ballDropRightRound_0"));
	        });

	    }

	    /// <summary>
	    /// Each Sync method repeats the event string of its async twin in two literals. Changing
	    /// one literal without the others would make the two entry points send different events.
	    /// </summary>
	    public void Modes_ballDropRightRound_0_Sync(bool marshal = true)
	    {
            if (marshal)
            {
                Log.Info("Sending event Modes ballDropRightRound_0", null);
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("ballDropRightRound_0"));
                });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("ballDropRightRound_0"));
            }
        }

	    public void Modes_ballDropRightRound_2()
	    {
	        Log.Info("Sending event Modes ballDropRightRound_2", null);
	        Pulse.ContextMarshaller.MarshalAsync(Game, () =>
	        {
	            _modes.StateMachine.SendEvent(new ParamEvent<string>("ballDropRightRound_2"));
	        });

	    }

	    public void Modes_ballDropRightRound_2_Sync(bool marshal = true)
	    {
            if (marshal)
            {
                Log.Info("Sending event Modes ballDropRightRound_2", null);
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("ballDropRightRound_2"));
                });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("ballDropRightRound_2"));
            }
        }

	    /// <summary>
	    /// Default round events use the same routing as Left and Right; only the string differs.
	    /// </summary>
	    public void Modes_ballDropDefaultRound_1()
	    {
	        Log.Info("Sending event Modes ballDropDefaultRound_1", null);
	        Pulse.ContextMarshaller.MarshalAsync(Game, () =>
	        {
	            _modes.StateMachine.SendEvent(new ParamEvent<string>("ballDropDefaultRound_1"));
	        });

	    }

	    public void Modes_ballDropDefaultRound_1_Sync(bool marshal = true)
	    {
            if (marshal)
            {
                Log.Info("Sending event Modes ballDropDefaultRound_1", null);
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("ballDropDefaultRound_1"));
                });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("ballDropDefaultRound_1"));
            }
        }

	    /// <summary>
	    /// FinalRound events are separate strings from the Round ones, so ballDropLeftFinalRound_2
	    /// and ballDropLeftRound_2 reach the state machine as different events.
	    /// </summary>
	    public void Modes_ballDropLeftFinalRound_2()
	    {
	        Log.Info("Sending event Modes ballDropLeftFinalRound_2", null);
	        Pulse.ContextMarshaller.MarshalAsync(Game, () =>
	        {
	            _modes.StateMachine.SendEvent(new ParamEvent<string>("ballDropLeftFinalRound_2"));
	        });

	    }

	    public void Modes_ballDropLeftFinalRound_2_Sync(bool marshal = true)
	    {
            if (marshal)
            {
                Log.Info("Sending event Modes ballDropLeftFinalRound_2", null);
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("ballDropLeftFinalRound_2"));
                });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("ballDropLeftFinalRound_2"));
            }
        }

	    public void Modes_ballDropLeftFinalRound_0()
	    {
	        Log.Info("Sending event Modes ballDropLeftFinalRound_0", null);
	        Pulse.ContextMarshaller.MarshalAsync(Game, () =>
	        {
	            _modes.StateMachine.SendEvent(new ParamEvent<string>("ballDropLeftFinalRound_0"));
	        });

	    }

	    public void Modes_ballDropLeftFinalRound_0_Sync(bool marshal = true)
	    {
            if (marshal)
            {
                Log.Info("Sending event Modes ballDropLeftFinalRound_0", null);
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("ballDropLeftFinalRound_0"));
                });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("ballDropLeftFinalRound_0"));
            }
        }

	    public void Modes_ballDropLeftFinalRound_1()
	    {
	        Log.Info("Sending event Modes ballDropLeftFinalRound_1", null);
	        Pulse.ContextMarshaller.MarshalAsync(Game, () =>
	        {
	            _modes.StateMachine.SendEvent(new ParamEvent<string>("ballDropLeftFinalRound_1"));
	        });

	    }

	    public void Modes_ballDropLeftFinalRound_1_Sync(bool marshal = true)
	    {
            if (marshal)
            {
                Log.Info("Sending event Modes ballDropLeftFinalRound_1", null);
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("ballDropLeftFinalRound_1"));
                });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("ballDropLeftFinalRound_1"));
            }
        }

	    public void Modes_ballDropDefaultRound_2()
	    {
	        Log.Info("Sending event Modes ballDropDefaultRound_2", null);
	        Pulse.ContextMarshaller.MarshalAsync(Game, () =>
	        {
	            _modes.StateMachine.SendEvent(new ParamEvent<string>("ballDropDefaultRound_2"));
	        });

	    }

	    public void Modes_ballDropDefaultRound_2_Sync(bool marshal = true)
	    {
            if (marshal)
            {
                Log.Info("Sending event Modes ballDropDefaultRound_2", null);
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("ballDropDefaultRound_2"));
                });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("ballDropDefaultRound_2"));
            }
        }

	    /// <summary>
	    /// Right final-round events go to the same _modes state machine as every other event. No
	    /// method here checks which round is current, so any ordering between events is left to the
	    /// caller or to the state machine.
	    /// </summary>
	    public void Modes_ballDropRightFinalRound_0()
	    {
	        Log.Info("Sending event Modes ballDropRightFinalRound_0", null);
	        Pulse.ContextMarshaller.MarshalAsync(Game, () =>
	        {
	            _modes.StateMachine.SendEvent(new ParamEvent<string>("ballDropRightFinalRound_0"));
	        });

	    }

	    public void Modes_ballDropRightFinalRound_0_Sync(bool marshal = true)
	    {
            if (marshal)
            {
                Log.Info("Sending event Modes ballDropRightFinalRound_0", null);
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("ballDropRightFinalRound_0"));
                });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("ballDropRightFinalRound_0"));
            }
        }

	    public void Modes_ballDropDefaultRound_0()
	    {
	        Log.Info("Sending event Modes ballDropDefaultRound_0", null);
	        Pulse.ContextMarshaller.MarshalAsync(Game, () =>
	        {
	            _modes.StateMachine.SendEvent(new ParamEvent<string>("ballDropDefaultRound_0"));
	        });

	    }

	    public void Modes_ballDropDefaultRound_0_Sync(bool marshal = true)
	    {
            if (marshal)
            {
                Log.Info("Sending event Modes ballDropDefaultRound_0", null);
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("ballDropDefaultRound_0"));
                });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("ballDropDefaultRound_0"));
            }
        }

	    public void Modes_ballDropLeftRound_0()
	    {
	        Log.Info("Sending event Modes ballDropLeftRound_0", null);
	        Pulse.ContextMarshaller.MarshalAsync(Game, () =>
	        {
	            _modes.StateMachine.SendEvent(new ParamEvent<string>("ballDropLeftRound_0"));
	        });

	    }

	    public void Modes_ballDropLeftRound_0_Sync(bool marshal = true)
	    {
            if (marshal)
            {
                Log.Info("Sending event Modes ballDropLeftRound_0", null);
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("ballDropLeftRound_0"));
                });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("ballDropLeftRound_0"));
            }
        }

	    /// <summary>
	    /// startDropRound_0 to _2 carry no side prefix and are sent the same way as the drop
	    /// events.
	    /// </summary>
	    public void Modes_startDropRound_0()
	    {
	        Log.Info("Sending event Modes startDropRound_0", null);
	        Pulse.ContextMarshaller.MarshalAsync(Game, () =>
	        {
	            _modes.StateMachine.SendEvent(new ParamEvent<string>("startDropRound_0"));
	        });

	    }

	    public void Modes_startDropRound_0_Sync(bool marshal = true)
	    {
            if (marshal)
            {
                Log.Info("Sending event Modes startDropRound_0", null);
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("startDropRound_0"));
                });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("startDropRound_0"));
            }
        }

	    public void Modes_startDropRound_1()
	    {
	        Log.Info("Sending event Modes startDropRound_1", null);
	        Pulse.ContextMarshaller.MarshalAsync(Game, () =>
	        {
	            _modes.StateMachine.SendEvent(new ParamEvent<string>("startDropRound_1"));
	        });

	    }

	    public void Modes_startDropRound_1_Sync(bool marshal = true)
	    {
            if (marshal)
            {
                Log.Info("Sending event Modes startDropRound_1", null);
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("startDropRound_1"));
                });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("startDropRound_1"));
            }
        }

	    public void Modes_startDropRound_2()
	    {
	        Log.Info("Sending event Modes startDropRound_2", null);
	        Pulse.ContextMarshaller.MarshalAsync(Game, () =>
	        {
	            _modes.StateMachine.SendEvent(new ParamEvent<string>("startDropRound_2"));
	        });

	    }

	    public void Modes_startDropRound_2_Sync(bool marshal = true)
	    {
            if (marshal)
            {
                Log.Info("Sending event Modes startDropRound_2", null);
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("startDropRound_2"));
                });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("startDropRound_2"));
            }
        }

	    public void Modes_ballDropRightFinalRound_2()
	    {
	        Log.Info("Sending event Modes ballDropRightFinalRound_2", null);
	        Pulse.ContextMarshaller.MarshalAsync(Game, () =>
	        {
	            _modes.StateMachine.SendEvent(new ParamEvent<string>("ballDropRightFinalRound_2"));
	        });

	    }

	    public void Modes_ballDropRightFinalRound_2_Sync(bool marshal = true)
	    {
            if (marshal)
            {
                Log.Info("Sending event Modes ballDropRightFinalRound_2", null);
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("ballDropRightFinalRound_2"));
                });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("ballDropRightFinalRound_2"));
            }
        }

	    public void Modes_ballDropRightFinalRound_1()
	    {
	        Log.Info("Sending event Modes ballDropRightFinalRound_1", null);
	        Pulse.ContextMarshaller.MarshalAsync(Game, () =>
	        {
	            _modes.StateMachine.SendEvent(new ParamEvent<string>("ballDropRightFinalRound_1"));
	        });

	    }

	    public void Modes_ballDropRightFinalRound_1_Sync(bool marshal = true)
	    {
            if (marshal)
            {
                Log.Info("Sending event Modes ballDropRightFinalRound_1", null);
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("ballDropRightFinalRound_1"));
                });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("ballDropRightFinalRound_1"));
            }
        }

	    /// <summary>
	    /// The "empty" event is routed exactly like the others. Whatever it changes is decided by
	    /// the state machine, not by this class.
	    /// </summary>
	    public void Modes_empty()
	    {
	        Log.Info("Sending event Modes empty", null);
	        Pulse.ContextMarshaller.MarshalAsync(Game, () =>
	        {
	            _modes.StateMachine.SendEvent(new ParamEvent<string>("empty"));
	        });

	    }

	    public void Modes_empty_Sync(bool marshal = true)
	    {
            if (marshal)
            {
                Log.Info("Sending event Modes empty", null);
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("empty"));
                });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }

        /// <summary>
        /// Static field initializers run before any instance constructor, so Log is ready for the
        /// trace call in the constructor even though it is declared last.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<PlinGoballDropViewBase>();
    }
}
