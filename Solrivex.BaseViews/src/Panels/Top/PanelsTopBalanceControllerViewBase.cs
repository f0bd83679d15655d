/*
 * Wraps a scene root and resolves three named nodes: Modes from the root, then the Coins text node
 * and cointop from Modes. Construction fails with ViewVerificationException if any of them is
 * missing. Coins is requested as a BitmapTextNode rather than a plain Node. Three string events
 * (show, hide, empty) can be sent to the Modes state machine, either asynchronously through
 * ContextMarshaller.MarshalAsync or through the _Sync form.
 */
namespace Solrivex.BaseViews.Panels.Top
{
    using Solrivex.Common.View;
    using MetroLog;
    using Pulse;
    using Pulse.Components;
    using Pulse.Scene;


	public class PanelsTopBalanceControllerViewBase : Pulse.Scene.Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PanelsTopBalanceControllerViewBase");

		protected Pulse.Scene.Node _root;
		protected Pulse.Scene.Node _modes;
		protected Pulse.Scene.BitmapTextNode _coins;
		protected Pulse.Scene.Node _cointop;

		public Pulse.Scene.Node SceneRoot { get { return _root; } }
		public Pulse.Scene.Node Modes { get { return _modes; } }
		public Pulse.Scene.BitmapTextNode Coins { get { return _coins; } }
		public Pulse.Scene.Node Cointop { get { return _cointop; } }

		public PanelsTopBalanceControllerViewBase(Pulse.Scene.Node root)
			: base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			// Matching the root's BoundingRect keeps the wrapper the same size as the adopted
			// scene.
			this.BoundingRect = root.BoundingRect;
			this.AddChild(root);
			InitializeComponent(root);
		}

		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");
			base.OnInitialize();
		}

		/// <summary>
		/// Logging-only override that passes straight through to the base deinitialization.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}

		/// <summary>
		/// Coins and cointop are both searched from _modes, so they are resolved only after the
		/// Modes check passes. The order of the three lookups therefore matters.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			this._root = root;

			this._modes = this._root.BfSearch<Pulse.Scene.Node>("Modes");
			if(this._modes == null) throw new ViewVerificationException("Can not find field _modes");

			this._coins = this._modes.BfSearch<Pulse.Scene.BitmapTextNode>("Coins");
			if(this._coins == null) throw new ViewVerificationException("Can not find field _coins");

			this._cointop = this._modes.BfSearch<Pulse.Scene.Node>("cointop");
			if(this._cointop == null) throw new ViewVerificationException("Can not find field _cointop");

		}


		public void Modes_balanceControlloer_show()
		{
			Log.Info("Sending event Modes balanceControlloer_show");
			// The event string is passed as written, including the balanceControlloer spelling
			// used throughout this class.
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("balanceControlloer_show")));
		}

		/// <summary>
		/// Marshals through ContextMarshaller.Marshal by default; passing false sends the event
		/// directly and skips logging.
		/// </summary>
		public void Modes_balanceControlloer_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes balanceControlloer_show");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("balanceControlloer_show")));
			} else {
				_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("balanceControlloer_show"));
			}
		}


		public void Modes_balanceControlloer_hide()
		{
			Log.Info("Sending event Modes balanceControlloer_hide");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("balanceControlloer_hide")));
		}

		public void Modes_balanceControlloer_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes balanceControlloer_hide");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("balanceControlloer_hide")));
			} else {
				_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("balanceControlloer_hide"));
			}
		}


		public void Modes_balanceControlloer_empty()
		{
			Log.Info("Sending event Modes balanceControlloer_empty");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("balanceControlloer_empty")));
		}

		public void Modes_balanceControlloer_empty_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes balanceControlloer_empty");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("balanceControlloer_empty")));
			} else {
				_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("balanceControlloer_empty"));
			}
		}

	}
}
