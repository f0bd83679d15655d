/*
 * Wraps a loaded scene subtree as a popup view, with the same members, lookups and event strings
 * as the non-vertical inbox view; only the class name differs. The constructor attaches the
 * subtree, copies its bounds and requires a node named Modes, throwing ViewVerificationException
 * otherwise. The hide, show and empty events are sent to the Modes state machine, either posted
 * through MarshalAsync or, in the _Sync methods, sent through Marshal or directly.
 */
using MetroLog;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsPiggyBankPopupPiggyInbox_verticalViewBase : Pulse.Scene.Node
    {
        #region Private

        /// <summary>
        /// One static logger for all instances, keyed to this class so its lines stay apart from
        /// the non-vertical view's.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<PopupsPiggyBankPopupPiggyInbox_verticalViewBase>();

        protected override void OnInitialize()
        {
            Log.Trace(nameof(OnInitialize));

            base.OnInitialize();

            
        }

        protected override void OnDeinitialize()
        {
            Log.Trace(nameof(OnDeinitialize));

            base.OnDeinitialize();
        }

        #endregion Private





        #region Protected

        /// <summary>
        /// Assigned only in InitializeComponent; a constructed instance always has a non-null
        /// _modes.
        /// </summary>
        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.Node _modes;

        public Pulse.Scene.Node SceneRoot
        {
            get
            {
                return _root;
            }
        }

        public Pulse.Scene.Node Modes
        {
            get
            {
                return _modes;
            }
        }



        /// <summary>
        /// The base constructor takes Game and ContentManager from root, so root must not be null.
        /// Bounds are copied and root is added as a child before the lookup, so a missing Modes
        /// still leaves root attached.
        /// </summary>
        public PopupsPiggyBankPopupPiggyInbox_verticalViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        /// <summary>
        /// Searches from root for a node named Modes and throws on a miss; this is the only check
        /// made, so the subtree may otherwise differ.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
            if (_modes == null) throw new Common.View.ViewVerificationException("Can not find field _modes");
        }
        #endregion  Protected




        #region State machine methods

        /// <summary>
        /// Posts the plain string hide to the Modes state machine through MarshalAsync; the lambda
        /// reads _modes at the time it runs.
        /// </summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
        }

        /// <summary>
        /// marshal true routes through Marshal and logs; false sends on the calling thread without
        /// logging.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide");

                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
            }
        }

        public void Modes_show()
        {
            Log.Info("Sending event Modes show");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
        }

        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");

                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// A third event, empty, handled exactly like hide and show.
        /// </summary>
        public void Modes_empty()
        {
            Log.Info("Sending event Modes empty");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
        }

        public void Modes_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes empty");

                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
            }
        }


        #endregion State machine methods

        

        /// <summary>
        /// Just traces and defers to the base; no handlers were added, so none need removing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            

            base.Dispose(disposing);
        }
    }
}
