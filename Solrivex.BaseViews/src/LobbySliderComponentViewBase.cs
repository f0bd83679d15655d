/*
 * Hosts a given scene node as its child inside a new Pulse.Scene.Node built from the same Game and
 * ContentManager, taking over its BoundingRect and exposing it as SceneRoot; no named parts are
 * resolved and the lifecycle overrides just log and defer to the base.
 */
using Pulse;
using Pulse.Json;
using MetroLog;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Pulse.Scene;
using Pulse.Components;
using Pulse.Events;
using Solrivex.Common.View;

namespace Solrivex.BaseViews
{
    public class LobbySliderComponentViewBase : Pulse.Scene.Node
    {
        static private readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LobbySliderComponentViewBase");


		protected Pulse.Scene.Node _root;

		public Pulse.Scene.Node SceneRoot
		{ 
			get {return _root; }
		}

		/// <summary>
		/// root is read before the body runs, so a null root fails in the base call.
		/// </summary>
		public LobbySliderComponentViewBase(Pulse.Scene.Node root) 
			: base(root.Game, root.ContentManager)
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

		private void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;
		}
    }
}
