/*
 * Wraps a loaded scene node tree as a cash panel view. The constructor adds the given root as a
 * child, copies its bounding rectangle and looks up the Modes, cashHolder, cashPrizeTxt and
 * blackout nodes by name. If any lookup fails it throws ViewVerificationException. After that,
 * callers drive the view only by sending string events to the state machines of the Modes and
 * blackout nodes. Each event has two entry points: one that always goes through
 * ContextMarshaller.MarshalAsync, and a _Sync one that uses ContextMarshaller.Marshal or, when
 * marshal is false, calls SendEvent directly.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.FarmHl.BaseViews
{
    /// <summary>
    /// Base class for FarmHL_panelFarmCash View.
    /// <para>
    /// Use only SceneRoot property, and view events
    /// to interact with this view.
    /// </para>
    /// </summary>
    public class FarmHL_panelFarmCashViewBase : Node
    {
        /// <summary>
        /// One logger is shared by every instance of this class; Trace marks lifecycle steps and
        /// Info marks each marshalled event.
        /// </summary>
        private static readonly ILogger Log = 
            LogManagerFactory.DefaultLogManager.GetLogger<FarmHL_panelFarmCashViewBase>();

        /// <summary>
        /// These fields are set only by InitializeComponent. Once the constructor returns, none of
        /// them is null, because a failed lookup throws before it can finish.
        /// </summary>
        protected Pulse.Scene.Node _root;
		protected Pulse.Scene.Node _modes;
		protected Pulse.Scene.Node _cashHolder;
		protected Pulse.Scene.BitmapTextNode _cashPrizeTxt;
		protected Pulse.Scene.Node _blackout;
		
        public Pulse.Scene.Node SceneRoot => _root;
		public Pulse.Scene.Node Modes => _modes;
		public Pulse.Scene.Node CashHolder => _cashHolder;
		public Pulse.Scene.BitmapTextNode CashPrizeTxt => _cashPrizeTxt;
		public Pulse.Scene.Node Blackout => _blackout;
		
        /// <summary>
        /// The root becomes a child of this node before its subnodes are looked up, and its
        /// bounding rectangle is copied so this wrapper reports the same bounds as the tree it
        /// holds.
        /// </summary>
        public FarmHL_panelFarmCashViewBase(Pulse.Scene.Node root)
            : base(root.Game, root.ContentManager)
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
        /// The cashHolder, cashPrizeTxt and blackout searches start from _modes, not _root, so
        /// moving any of them out from under the Modes node makes construction throw.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
			_root = root;
            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
			if(_modes == null)
				throw new ViewVerificationException("Can not find field _modes");
			_cashHolder = _modes.BfSearch<Pulse.Scene.Node>("cashHolder");
			if(_cashHolder == null)
				throw new ViewVerificationException("Can not find field _cashHolder");
			_cashPrizeTxt = _modes.BfSearch<Pulse.Scene.BitmapTextNode>("cashPrizeTxt");
			if(_cashPrizeTxt == null)
				throw new ViewVerificationException("Can not find field _cashPrizeTxt");
			_blackout = _modes.BfSearch<Pulse.Scene.Node>("blackout");
			if(_blackout == null)
				throw new ViewVerificationException("Can not find field _blackout");
		}

		public void Modes_indicator()
		{
			Log.Info("Sending event Modes indicator");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("indicator")));
		}

		/// <summary>
		/// With marshal false the event goes straight to the state machine on the calling thread
		/// and nothing is logged; with true it is passed to ContextMarshaller.Marshal instead of
		/// MarshalAsync.
		/// </summary>
		public void Modes_indicator_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes indicator");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("indicator")));
			}
			else
			{
				 _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("indicator"));
			}
		}
		public void Modes_anim()
		{
			Log.Info("Sending event Modes anim");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim")));
		}

		public void Modes_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes anim");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim")));
			}
			else
			{
				 _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim"));
			}
		}
		public void Modes_empty()
		{
			Log.Info("Sending event Modes empty");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
		}

		public void Modes_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes empty");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
			}
			else
			{
				 _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
			}
		}
		/// <summary>
		/// The blackout methods send to the _blackout node's own state machine, never to the Modes
		/// one, so blackout_on and blackout_off do not reach the indicator, anim and empty states.
		/// </summary>
		public void blackout_blackout_on()
		{
			Log.Info("Sending event blackout blackout_on");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _blackout.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_on")));
		}

		public void blackout_blackout_on_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event blackout blackout_on");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _blackout.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_on")));
			}
			else
			{
				 _blackout.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_on"));
			}
		}
		public void blackout_blackout_off()
		{
			Log.Info("Sending event blackout blackout_off");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _blackout.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_off")));
		}

		public void blackout_blackout_off_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event blackout blackout_off");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _blackout.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_off")));
			}
			else
			{
				 _blackout.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_off"));
			}
		}
		
    }
}
