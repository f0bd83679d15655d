/*
 * Wraps a loaded scene subtree as a popup view whose only named part is the Modes node, and drives
 * that node's state machine with three string events. The constructor copies the subtree's bounds,
 * attaches it as a child and looks up Modes, throwing ViewVerificationException if it is absent.
 * Each event has a method that posts through MarshalAsync and a _Sync method that uses Marshal or
 * sends directly.
 */
using MetroLog;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsPiggyBankPopupPiggyInboxViewBase : Pulse.Scene.Node
    {
        #region Private

        /// <summary>
        /// Static logger shared by every instance; lifecycle steps go to Trace, sent events to
        /// Info.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<PopupsPiggyBankPopupPiggyInboxViewBase>();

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
        /// Both are set once in InitializeComponent; _modes is never null once the constructor
        /// returns.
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
        /// Game and ContentManager come from root, so a null root fails in the base call; root is
        /// attached before Modes is looked up, so it is already a child if that lookup throws.
        /// </summary>
        public PopupsPiggyBankPopupPiggyInboxViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
            if (_modes == null) throw new Common.View.ViewVerificationException("Can not find field _modes");
        }
        #endregion  Protected




        #region State machine methods

        /// <summary>
        /// Sends the plain string hide, not Modes_hide as the generic inbox view does, so the two
        /// views drive their state machines with different event strings.
        /// </summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
        }

        /// <summary>
        /// marshal false sends on the calling thread and skips the log line; true goes through
        /// Marshal rather than MarshalAsync.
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
        /// The generic inbox view has no empty event; this one follows the same async and _Sync
        /// pattern as hide and show.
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
        /// Only traces before the base disposal; this class subscribes to no events, so there is
        /// nothing to unhook.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            

            base.Dispose(disposing);
        }
    }
}
