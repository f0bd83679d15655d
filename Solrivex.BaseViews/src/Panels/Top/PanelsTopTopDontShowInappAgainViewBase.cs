/*
 * Wraps a scene root and resolves the light node and, inside it, MarketingContainer, throwing
 * ViewVerificationException if either is missing. Two string events, anim and empty, go to the
 * light node's state machine rather than to a Modes node. Each is sent through
 * ContextMarshaller.MarshalAsync or through a _Sync form.
 */
namespace Solrivex.BaseViews.Panels.Top
{
    using Solrivex.Common.View;
    using MetroLog;
    using Pulse;
    using Pulse.Components;
    using Pulse.Scene;


	public class PanelsTopTopDontShowInappAgainViewBase : Pulse.Scene.Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PanelsTopTopDontShowInappAgainViewBase");

		protected Pulse.Scene.Node _root;
		protected Pulse.Scene.Node _light;
		protected Pulse.Scene.Node _marketingContainer;

		public Pulse.Scene.Node SceneRoot { get { return _root; } }
		public Pulse.Scene.Node Light { get { return _light; } }
		public Pulse.Scene.Node MarketingContainer { get { return _marketingContainer; } }

		public PanelsTopTopDontShowInappAgainViewBase(Pulse.Scene.Node root)
			: base(root.Game, root.ContentManager)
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
		/// MarketingContainer is searched from _light, so the light lookup must succeed first; both
		/// failures surface during construction.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			this._root = root;

			this._light = this._root.BfSearch<Pulse.Scene.Node>("light");
			if(this._light == null) throw new ViewVerificationException("Can not find field _light");

			this._marketingContainer = this._light.BfSearch<Pulse.Scene.Node>("MarketingContainer");
			if(this._marketingContainer == null) throw new ViewVerificationException("Can not find field _marketingContainer");

		}


		public void light_anim()
		{
			Log.Info("Sending event light anim");
			// The string sent is just anim, with no prefix; only the log text names the light
			// node.
			ContextMarshaller.MarshalAsync(Game, () => _light.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim")));
		}

		public void light_anim_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event light anim");
				ContextMarshaller.Marshal(Game, () => _light.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim")));
			} else {
				_light.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim"));
			}
		}


		public void light_empty()
		{
			Log.Info("Sending event light empty");
			ContextMarshaller.MarshalAsync(Game, () => _light.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
		}

		/// <summary>
		/// Passing marshal false bypasses ContextMarshaller and the log entry, calling SendEvent
		/// directly.
		/// </summary>
		public void light_empty_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event light empty");
				ContextMarshaller.Marshal(Game, () => _light.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
			} else {
				_light.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
			}
		}

	}
}
