/*
 * Wraps a popup scene and exposes its count text node, found by name at construction. There are no
 * buttons or events.
 */
using MetroLog;
using Pulse;
using Pulse.Scene;
using Solrivex.Common.View;
namespace Solrivex.BaseViews.Popups
{
  public class PopupsCompensationchoose_free_spinViewBase : Node
  {
    protected Node _root;
    public Node SceneRoot => _root;
    protected BitmapTextNode _count;
    public BitmapTextNode Count => _count;
    public PopupsCompensationchoose_free_spinViewBase(Node root) : base(root.Game, root.ContentManager)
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
    /// Throws ViewVerificationException if no text node named count exists under root, so the view
    /// is never built without it.
    /// </summary>
    private void InitializeComponent(Node root)
    {
      _root = root;
      _count = _root.BfSearch<BitmapTextNode>("count");
      if (_count == null) throw new ViewVerificationException($"Can not find field _count");
    }
    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsCompensationchoose_free_spinViewBase");
  }
}
