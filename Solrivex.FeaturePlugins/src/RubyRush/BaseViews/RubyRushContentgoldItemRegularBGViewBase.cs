/*
 * Wraps a scene subtree for a gold-item widget, finds three named nodes in it, and exposes them
 * along with string events for their state machines. The constructor makes the passed root its
 * child, copies the root's bounds, and looks up "Modes" and then, beneath it, "lockStates" and
 * "itemHolder". If any of these is missing it throws ViewVerificationException, so a constructed
 * instance always holds all three. Each transition comes as a pair of methods: one hands SendEvent
 * to ContextMarshaller.MarshalAsync, and the other uses ContextMarshaller.Marshal, or calls
 * SendEvent directly on the caller's thread when marshal is false.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.RubyRush.BaseViews
{
    /// <summary>
    /// Widget contentgoldItemRegularBG
    /// 
    /// A lot of declarations + boilerplate used here to make sure the corresponding widget actually has the links we need
    /// called blocks and UI states it is supposed to have
    /// 
    /// Please insert your specific logic into the corresponding View
    /// </summary>
    public class RubyRushContentgoldItemRegularBGViewBase : Node
    {
        /// <summary>
        /// The root passed to the constructor, added here as a child of this node; every lookup
        /// starts from it.
        /// </summary>
        protected Node _root;

        /// <summary>
        /// Receives the Modes_* events. It is found first because the other two nodes are searched
        /// only beneath it, not beneath the whole root.
        /// </summary>
        protected Node _modes;

        /// <summary>
        /// Receives the lockStates_* events through its own state machine, separate from the one on
        /// Modes.
        /// </summary>
        protected Node _lockStates;

        /// <summary>
        /// Only looked up and exposed here; no event in this class targets it.
        /// </summary>
        protected Node _itemHolder;


        /// <summary>
        /// Like the other getters, this has no setter, so the reference set in the constructor
        /// changes only if a derived class writes the protected field.
        /// </summary>
        public Node SceneRoot
        {
            get { return _root;  }
        }

        public Node Modes
        {
            get { return _modes;  }
        }

        public Node LockStates
        {
            get { return _lockStates;  }
        }

        public Node ItemHolder
        {
            get { return _itemHolder;  }
        }


        /// <summary>
        /// The base gets the root's Game and ContentManager, so the wrapper shares them. Copying
        /// BoundingRect gives the wrapper the same area as the scene it holds. AddChild runs before
        /// the lookups, so a failed lookup throws after the root is already attached, and no
        /// instance reaches the caller.
        /// </summary>
        public RubyRushContentgoldItemRegularBGViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);

            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only trace logging; a derived View that overrides this should keep the base call so
        /// the base lifecycle still runs.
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

        /// <summary>
        /// The order is required: "lockStates" and "itemHolder" are searched from _modes, so a node
        /// of that name elsewhere under the root but outside Modes is not found. The exception
        /// names the field, not the scene node; for example, a Modes without an itemHolder child
        /// gives "Can not find field _itemHolder".
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");

            _lockStates = _modes.BfSearch<Node>("lockStates");
            if (_lockStates == null) throw new ViewVerificationException("Can not find field _lockStates");

            _itemHolder = _modes.BfSearch<Node>("itemHolder");
            if (_itemHolder == null) throw new ViewVerificationException("Can not find field _itemHolder");

        }

        #region transitions

        // state transitions accessors for Modes state machine

        public void Modes_winAnim_item()
        {
            // The log line is written at call time. The lambda captures this and reads _modes only
            // when the marshaller runs it.
            Log.Info("Sending event Modes winAnim_item");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("winAnim_item")));
        }

        /// <summary>
        /// Because marshal defaults to true, a plain call goes through ContextMarshaller.Marshal
        /// rather than MarshalAsync.
        /// </summary>
        public void Modes_winAnim_item_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes winAnim_item");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("winAnim_item")));
            }
            else
            {
                // With marshal false, both the marshaller and the log line are skipped, and
                // SendEvent runs on the calling thread.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("winAnim_item"));
            }
        }

        /// <summary>
        /// Same pattern as winAnim_item; only the event string "show_item" differs, and it must
        /// match an event name in the Modes state machine.
        /// </summary>
        public void Modes_show_item()
        {
            Log.Info("Sending event Modes show_item");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_item")));
        }

        public void Modes_show_item_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show_item");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_item")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show_item"));
            }
        }

        /// <summary>
        /// Sends "static_item" to Modes, queued through MarshalAsync.
        /// </summary>
        public void Modes_static_item()
        {
            Log.Info("Sending event Modes static_item");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("static_item")));
        }

        public void Modes_static_item_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes static_item");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("static_item")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("static_item"));
            }
        }

        /// <summary>
        /// Sends "hide_item" to Modes, queued through MarshalAsync.
        /// </summary>
        public void Modes_hide_item()
        {
            Log.Info("Sending event Modes hide_item");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_item")));
        }

        public void Modes_hide_item_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide_item");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_item")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_item"));
            }
        }


        // state transitions accessors for lockStates state machine

        public void lockStates_lock_open()
        {
            // These go to the lockStates node's state machine, not to Modes.
            Log.Info("Sending event lockStates lock_open");
            ContextMarshaller.MarshalAsync(Game, () => _lockStates.StateMachine.SendEvent(new ParamEvent<string>("lock_open")));
        }

        public void lockStates_lock_open_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event lockStates lock_open");
                ContextMarshaller.Marshal(Game, () => _lockStates.StateMachine.SendEvent(new ParamEvent<string>("lock_open")));
            }
            else
            {
                _lockStates.StateMachine.SendEvent(new ParamEvent<string>("lock_open"));
            }
        }

        public void lockStates_lock_hide()
        {
            Log.Info("Sending event lockStates lock_hide");
            ContextMarshaller.MarshalAsync(Game, () => _lockStates.StateMachine.SendEvent(new ParamEvent<string>("lock_hide")));
        }

        public void lockStates_lock_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event lockStates lock_hide");
                ContextMarshaller.Marshal(Game, () => _lockStates.StateMachine.SendEvent(new ParamEvent<string>("lock_hide")));
            }
            else
            {
                _lockStates.StateMachine.SendEvent(new ParamEvent<string>("lock_hide"));
            }
        }

        public void lockStates_lock_disappear()
        {
            Log.Info("Sending event lockStates lock_disappear");
            ContextMarshaller.MarshalAsync(Game, () => _lockStates.StateMachine.SendEvent(new ParamEvent<string>("lock_disappear")));
        }

        /// <summary>
        /// Unlike the marshalled branch, the direct branch writes no log entry, so unmarshalled
        /// sends don't appear in the log.
        /// </summary>
        public void lockStates_lock_disappear_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event lockStates lock_disappear");
                ContextMarshaller.Marshal(Game, () => _lockStates.StateMachine.SendEvent(new ParamEvent<string>("lock_disappear")));
            }
            else
            {
                _lockStates.StateMachine.SendEvent(new ParamEvent<string>("lock_disappear"));
            }
        }

        public void lockStates_lock_idle()
        {
            Log.Info("Sending event lockStates lock_idle");
            ContextMarshaller.MarshalAsync(Game, () => _lockStates.StateMachine.SendEvent(new ParamEvent<string>("lock_idle")));
        }

        /// <summary>
        /// The last of the lockStates pairs; it follows the same marshal/direct split as the
        /// others.
        /// </summary>
        public void lockStates_lock_idle_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event lockStates lock_idle");
                ContextMarshaller.Marshal(Game, () => _lockStates.StateMachine.SendEvent(new ParamEvent<string>("lock_idle")));
            }
            else
            {
                _lockStates.StateMachine.SendEvent(new ParamEvent<string>("lock_idle"));
            }
        }



        #endregion
        #region logging

        /// <summary>
        /// One logger, named after the class via nameof, is shared by all instances. As a static
        /// initializer it is already set when the constructor first logs.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(RubyRushContentgoldItemRegularBGViewBase));

        #endregion
    }
}
