using Pulse.Scene;
using Pulse.Components;
using Pulse.Graphics;
using Pulse.Input;
using MetroLog;

namespace Solrivex.BaseViews.GameCommon {
public class GameCommonslotsCommonViewBase : Pulse.Scene.Node {
	protected Pulse.Scene.Node _root;
			// A property associated with the referred to as "Root", appearing as a child.
		public Pulse.Scene.Node SceneRoot
	{
		get => _root;
	}
			
	public GameCommonslotsCommonViewBase(Pulse.Scene.Node root)
		: base(((Pulse.Components.GameComponent)root).Game, root.ContentManager)
	{
		Log.Trace("Constructor");
		this.BoundingRect = ((Pulse.Scene.BaseNode)(root)).BoundingRect;
		this.AddChild(((Pulse.Scene.BaseNode)(root)));
		this.InitializeComponent(root);
	}
			
			/// <summary>
			/// Called by Initialize component to signal it’s time to load and configure all owned resources.
			/// </summary>
	protected override void OnInitialize() {
		Log.Trace("OnInitialize");
		base.OnInitialize();
	}
	/// <summary>
	/// Called by DeinitializeComponent component to signal it’s time to unload (if necessary) and ready for component deinitialization.
	/// </summary>
	protected override void OnDeinitialize() {
		Log.Trace("OnDeinitialize");
		base.OnDeinitialize();
	}
	
	private void InitializeComponent(Pulse.Scene.Node root)
	{
		this._root = root;
	}
	
	// Auto-generated logger.
	private static readonly MetroLog.ILogger Log =
	       LogManagerFactory.DefaultLogManager.GetLogger("GameCommonslotsCommonViewBase");
}
}
