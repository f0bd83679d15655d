/*
 * Wraps an already built scene subtree in a new node and exposes two of its descendants, found by
 * name, through read-only properties. The constructor copies the subtree's bounds, adds it as a
 * child, then searches it for each name and throws ViewVerificationException if one is absent, so
 * a constructed instance never holds a null field.
 */
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using MetroLog;
using Solrivex.Common.View;

namespace Solrivex.BaseViews
{
public class LobbyGameIconsLegasyViewBase : Pulse.Scene.Node
{
	protected Pulse.Scene.Node _root;
	protected Pulse.Scene.Node _game13Masked;
	protected Pulse.Scene.Node _game13;

	public Pulse.Scene.Node SceneRoot
	{
		 get { return _root; }
	}
	public Pulse.Scene.Node Game13Masked
	{
		 get { return _game13Masked; }
	}
	public Pulse.Scene.Node Game13
	{
		 get { return _game13; }
	}

	public LobbyGameIconsLegasyViewBase(Pulse.Scene.Node root)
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
		_game13Masked = _root.BfSearch<Pulse.Scene.Node>("Game13Masked");
		if(_game13Masked == null)
			throw new ViewVerificationException("Can not find field _game13Masked");

		_game13 = _root.BfSearch<Pulse.Scene.Node>("Game13");
		if(_game13 == null)
			throw new ViewVerificationException("Can not find field _game13");
	}

	private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LobbyGameIconsLegasyViewBase");
}
}
