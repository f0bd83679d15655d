/*
 * Wraps an already built scene subtree in a new node and exposes eleven of its descendants, found
 * by name, through read-only properties. The constructor takes the subtree's bounds, attaches it
 * as a child and then resolves every name; the lifecycle overrides only log and defer to the base
 * class.
 */
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using MetroLog;
using Solrivex.Common.View;

namespace Solrivex.BaseViews
{
public class LobbyGameIconsViewBase : Pulse.Scene.Node
{
	protected Pulse.Scene.Node _root;
	protected Pulse.Scene.Node _game37;
	protected Pulse.Scene.Node _game902;
	protected Pulse.Scene.Node _game34;
	protected Pulse.Scene.Node _game51;
	protected Pulse.Scene.Node _game17;
	protected Pulse.Scene.Node _game41;
	protected Pulse.Scene.Node _game58_1x2;
	protected Pulse.Scene.Node _game58;
	protected Pulse.Scene.Node _game30;
	protected Pulse.Scene.Node _game13;
	protected Pulse.Scene.Node _game9;

	public Pulse.Scene.Node SceneRoot
	{
		 get { return _root; }
	}
	public Pulse.Scene.Node Game37
	{
		 get { return _game37; }
	}
	public Pulse.Scene.Node Game902
	{
		 get { return _game902; }
	}
	public Pulse.Scene.Node Game34
	{
		 get { return _game34; }
	}
	public Pulse.Scene.Node Game51
	{
		 get { return _game51; }
	}
	public Pulse.Scene.Node Game17
	{
		 get { return _game17; }
	}
	public Pulse.Scene.Node Game41
	{
		 get { return _game41; }
	}
	public Pulse.Scene.Node Game58_1x2
	{
		 get { return _game58_1x2; }
	}
	public Pulse.Scene.Node Game58
	{
		 get { return _game58; }
	}
	public Pulse.Scene.Node Game30
	{
		 get { return _game30; }
	}
	public Pulse.Scene.Node Game13
	{
		 get { return _game13; }
	}
	public Pulse.Scene.Node Game9
	{
		 get { return _game9; }
	}

	public LobbyGameIconsViewBase(Pulse.Scene.Node root)
		: base(root.Game, root.ContentManager)
	{
		Log.Trace("Constructor");
		// Bounds are copied from the subtree so this wrapper covers the same area as the content
		// it holds.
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
	/// Lookups run in declaration order and stop at the first missing name, so the exception names
	/// only that field; Game58 and Game58_1x2 are distinct names and each must exist.
	/// </summary>
	private void InitializeComponent(Pulse.Scene.Node root)
	{
		_root = root;
		_game37 = _root.BfSearch<Pulse.Scene.Node>("Game37");
		if(_game37 == null)
			throw new ViewVerificationException("Can not find field _game37");

		_game902 = _root.BfSearch<Pulse.Scene.Node>("Game902");
		if(_game902 == null)
			throw new ViewVerificationException("Can not find field _game902");

		_game34 = _root.BfSearch<Pulse.Scene.Node>("Game34");
		if(_game34 == null)
			throw new ViewVerificationException("Can not find field _game34");

		_game51 = _root.BfSearch<Pulse.Scene.Node>("Game51");
		if(_game51 == null)
			throw new ViewVerificationException("Can not find field _game51");

		_game17 = _root.BfSearch<Pulse.Scene.Node>("Game17");
		if(_game17 == null)
			throw new ViewVerificationException("Can not find field _game17");

		_game41 = _root.BfSearch<Pulse.Scene.Node>("Game41");
		if(_game41 == null)
			throw new ViewVerificationException("Can not find field _game41");

		_game58_1x2 = _root.BfSearch<Pulse.Scene.Node>("Game58_1x2");
		if(_game58_1x2 == null)
			throw new ViewVerificationException("Can not find field _game58_1x2");

		_game58 = _root.BfSearch<Pulse.Scene.Node>("Game58");
		if(_game58 == null)
			throw new ViewVerificationException("Can not find field _game58");

		_game30 = _root.BfSearch<Pulse.Scene.Node>("Game30");
		if(_game30 == null)
			throw new ViewVerificationException("Can not find field _game30");

		_game13 = _root.BfSearch<Pulse.Scene.Node>("Game13");
		if(_game13 == null)
			throw new ViewVerificationException("Can not find field _game13");

		_game9 = _root.BfSearch<Pulse.Scene.Node>("Game9");
		if(_game9 == null)
			throw new ViewVerificationException("Can not find field _game9");
	}

	private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LobbyGameIconsViewBase");
}
}
