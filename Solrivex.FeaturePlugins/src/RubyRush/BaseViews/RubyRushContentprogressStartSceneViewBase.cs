/*
 * Wraps a loaded scene subtree as a view node, resolves four named descendants from it at
 * construction and exposes them through read-only properties. The constructor adopts the subtree
 * as a child and copies its bounds before InitializeComponent looks up the nodes, so any missing
 * node aborts construction with a ViewVerificationException. Each remaining method sends one fixed
 * string event to the state machine of either the Modes node or the level progress indicator node.
 * Every event comes as a pair: a plain method that hands the send to
 * ContextMarshaller.MarshalAsync, and a _Sync method that uses ContextMarshaller.Marshal or, with
 * marshal set to false, sends directly.
 */
namespace Solrivex.FeaturePlugins.RubyRush.BaseViews
{
    public class RubyRushContentprogressStartSceneViewBase : Pulse.Scene.Node
    {
	/// <summary>
	/// One logger per class, named after the class and shared by all instances; constructor and
	/// lifecycle hooks log at trace level, event sends at info level.
	/// </summary>
	private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("RubyRushContentprogressStartSceneViewBase");

        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.Node _modes;
        protected Pulse.Scene.Node _levelProgressIndicator;
        protected Pulse.Scene.BitmapTextNode _levelIndicatorText;
        protected Pulse.Scene.ProgressBarNode _pbarMain;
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
        public Pulse.Scene.Node LevelProgressIndicator
        {
            get
            {
                return _levelProgressIndicator;
            }
        }
        public Pulse.Scene.BitmapTextNode LevelIndicatorText
        {
            get
            {
                return _levelIndicatorText;
            }
        }
        public Pulse.Scene.ProgressBarNode PbarMain
        {
            get
            {
                return _pbarMain;
            }
        }
        /// <summary>
        /// Passes root's Game and ContentManager to the base node, so a null root throws here. It
        /// then copies root's BoundingRect and adds root as a child before the lookups, so the view
        /// covers the same area as the subtree it wraps.
        /// </summary>
        public RubyRushContentprogressStartSceneViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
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
        /// Looks up nodes by name in a fixed order, each search scoped to a node already found:
        /// levelIndicatorText is searched under levelProgressIndicator, which is searched under
        /// Modes, and pbarMain is also searched under Modes. A null result throws
        /// ViewVerificationException at once, so later fields stay unassigned and the constructor
        /// fails.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
            if (_modes == null)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");
            }
            _levelProgressIndicator = _modes.BfSearch<Pulse.Scene.Node>("levelProgressIndicator");
            if (_levelProgressIndicator == null)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _levelProgressIndicator");
            }
            _levelIndicatorText = _levelProgressIndicator.BfSearch<Pulse.Scene.BitmapTextNode>("levelIndicatorText");
            if (_levelIndicatorText == null)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _levelIndicatorText");
            }
            _pbarMain = _modes.BfSearch<Pulse.Scene.ProgressBarNode>("pbarMain");
            if (_pbarMain == null)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _pbarMain");
            }
        }
        /// <summary>
        /// Sends show to the Modes state machine through MarshalAsync; the lambda reads _modes when
        /// the marshaller invokes it, not when this method is called.
        /// </summary>
        public void Modes_show()
        {
			Log.Info("Sending event Modes show");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
        }
        /// <summary>
        /// With marshal true this logs and routes the send through ContextMarshaller.Marshal; with
        /// marshal false it calls SendEvent immediately on the caller's thread and writes no log
        /// line, so neither marshalling nor logging happens.
        /// </summary>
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
        public void Modes_hide()
        {
			Log.Info("Sending event Modes hide");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
        }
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
        /// <summary>
        /// The four levelProgressIndicator events differ only in the string sent; each targets
        /// _levelProgressIndicator, not _modes, and follows the same plain and _Sync pattern as the
        /// Modes events.
        /// </summary>
        public void levelProgressIndicator_hide_indicator()
        {
			Log.Info("Sending event levelProgressIndicator hide_indicator");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _levelProgressIndicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_indicator")));
        }
        public void levelProgressIndicator_hide_indicator_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event levelProgressIndicator hide_indicator");
                Pulse.ContextMarshaller.Marshal(Game, () => _levelProgressIndicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_indicator")));
            }
            else
            {
                _levelProgressIndicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_indicator"));
            }
        }
        public void levelProgressIndicator_done_indicator()
        {
			Log.Info("Sending event levelProgressIndicator done_indicator");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _levelProgressIndicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("done_indicator")));
        }
        public void levelProgressIndicator_done_indicator_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event levelProgressIndicator done_indicator");
                Pulse.ContextMarshaller.Marshal(Game, () => _levelProgressIndicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("done_indicator")));
            }
            else
            {
                _levelProgressIndicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("done_indicator"));
            }
        }
        public void levelProgressIndicator_anim_indicator()
        {
			Log.Info("Sending event levelProgressIndicator anim_indicator");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _levelProgressIndicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_indicator")));
        }
        public void levelProgressIndicator_anim_indicator_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event levelProgressIndicator anim_indicator");
                Pulse.ContextMarshaller.Marshal(Game, () => _levelProgressIndicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_indicator")));
            }
            else
            {
                _levelProgressIndicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_indicator"));
            }
        }
        public void levelProgressIndicator_default_indicator()
        {
			Log.Info("Sending event levelProgressIndicator default_indicator");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _levelProgressIndicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default_indicator")));
        }
        public void levelProgressIndicator_default_indicator_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event levelProgressIndicator default_indicator");
                Pulse.ContextMarshaller.Marshal(Game, () => _levelProgressIndicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default_indicator")));
            }
            else
            {
                _levelProgressIndicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default_indicator"));
            }
        }
    }
}
