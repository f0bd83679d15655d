/*
 * Wraps a loaded scene subtree and binds two nested nodes that are both named "Modes": one found
 * under the root, and a second found by searching under the first. Only the outer node, RootModes,
 * receives events; the public methods send it "hide", "show" or "empty" through its state machine,
 * each in a marshalled form and a _Sync form. The inner node is exposed as ModesModes, but nothing
 * here drives it.
 */
using Pulse.Scene;
using Pulse;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews
{
    public class CandylandMagicItemcandy_land_magic_chips_inbox_notificationViewBase : Pulse.Scene.Node
    {
        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.Node _rootModes;
        protected Pulse.Scene.Node _modesModes;
        public Pulse.Scene.Node SceneRoot { get => _root; }
        public Pulse.Scene.Node RootModes { get => _rootModes; }
        public Pulse.Scene.Node ModesModes { get => _modesModes; }
        /// <summary>
        /// A null root throws NullReferenceException on the base call, before any logging or
        /// binding.
        /// </summary>
        public CandylandMagicItemcandy_land_magic_chips_inbox_notificationViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
    {
            Log.Trace("Constructor");
            this.BoundingRect = root.BoundingRect;
            this.AddChild(root);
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
        /// Order matters here: _modesModes is searched from _rootModes, not from _root, so the
        /// outer lookup must succeed first. Either miss throws ViewVerificationException from the
        /// constructor.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _rootModes = _root.BfSearch<Pulse.Scene.Node>("Modes");
            if(_rootModes == null) throw new ViewVerificationException("Can not find field _rootModes");
            _modesModes = _rootModes.BfSearch<Pulse.Scene.Node>("Modes");
            if(_modesModes == null) throw new ViewVerificationException("Can not find field _modesModes");
        }

        /// <summary>
        /// Logs, then hands the "hide" send for _rootModes to ContextMarshaller.MarshalAsync with
        /// this.Game.
        /// </summary>
        public void RootModes_hide()
        {
            Log.Info("Sending event RootModes hide");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _rootModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
        }
        /// <summary>
        /// With marshal set to false, "hide" is sent inline in the caller with no log line. The
        /// default true path logs and goes through ContextMarshaller.Marshal.
        /// </summary>
        public void RootModes_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event RootModes hide");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _rootModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
            }
            else
            {
                _rootModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
            }
        }
        /// <summary>
        /// Same shape as RootModes_hide, with the event string "show".
        /// </summary>
        public void RootModes_show()
        {
            Log.Info("Sending event RootModes show");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _rootModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
        }
        public void RootModes_show_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event RootModes show");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _rootModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
            }
            else
            {
                _rootModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
            }
        }
        /// <summary>
        /// Sends "empty". The three strings hide, show and empty are the only events this view
        /// sends to RootModes.
        /// </summary>
        public void RootModes_empty()
        {
            Log.Info("Sending event RootModes empty");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _rootModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
        }
        public void RootModes_empty_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event RootModes empty");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _rootModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
            }
            else
            {
                _rootModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
            }
        }

        /// <summary>
        /// Logger named after this class, shared by all instances.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagicItemcandy_land_magic_chips_inbox_notificationViewBase");
    }
}
