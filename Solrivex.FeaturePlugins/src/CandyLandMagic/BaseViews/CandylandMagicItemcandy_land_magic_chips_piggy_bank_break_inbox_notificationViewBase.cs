/*
 * Wraps a prebuilt scene subtree as a view node, resolves two required nodes that are both named
 * "Modes", and sends the string events "hide", "show" and "empty" to the first one's state
 * machine. The second lookup searches from the first result rather than from root. It is exposed
 * only through ModesModes, and no method here sends events to it. Each event has a MarshalAsync
 * method, plus a _Sync method that uses Marshal or, with marshal false, sends directly.
 */
using Pulse;
using MetroLog;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews
{
    public class CandylandMagicItemcandy_land_magic_chips_piggy_bank_break_inbox_notificationViewBase : Pulse.Scene.Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagicItemcandy_land_magic_chips_piggy_bank_break_inbox_notificationViewBase");

        protected Node _root;

        protected Node _rootModes;

        protected Node _modesModes;

        public Pulse.Scene.Node SceneRoot { get { return _root; } }

        public Node RootModes { get { return _rootModes; } }

        public Node ModesModes { get { return _modesModes; } }

        /// <summary>
        /// Copies root's BoundingRect and attaches root as a child before resolving fields, so a
        /// failed lookup throws ViewVerificationException after root is already attached.
        /// </summary>
        public CandylandMagicItemcandy_land_magic_chips_piggy_bank_break_inbox_notificationViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            this.BoundingRect = root.BoundingRect;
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
        /// Order matters: _rootModes must be resolved and checked before it becomes the starting
        /// point of the second BfSearch; if the first lookup fails, the second is never attempted.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _rootModes = _root.BfSearch<Node>("Modes");
            if (_rootModes == null) throw new ViewVerificationException("Can not find field _rootModes");
            _modesModes = _rootModes.BfSearch<Node>("Modes");
            if (_modesModes == null) throw new ViewVerificationException("Can not find field _modesModes");
        }

        public void RootModes_hide()
        {
            Log.Info("Sending event RootModes hide");
            ContextMarshaller.MarshalAsync(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// Passing false skips both ContextMarshaller and the Info log, and sends the event at once
        /// on the calling thread.
        /// </summary>
        public void RootModes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event RootModes hide");
                ContextMarshaller.Marshal(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        public void RootModes_show()
        {
            Log.Info("Sending event RootModes show");
            ContextMarshaller.MarshalAsync(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        public void RootModes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event RootModes show");
                ContextMarshaller.Marshal(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _rootModes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// "empty" is sent the same way as "hide" and "show"; the three pairs differ only in the
        /// event string.
        /// </summary>
        public void RootModes_empty()
        {
            Log.Info("Sending event RootModes empty");
            ContextMarshaller.MarshalAsync(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }

        public void RootModes_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event RootModes empty");
                ContextMarshaller.Marshal(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else
            {
                _rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }

    }
}
