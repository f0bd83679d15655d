/*
 * Wraps a loaded scene subtree in a Node that exposes one BitmapTextNode named "draws". The
 * constructor copies the root's bounds, attaches the root as a child and resolves the part. This
 * view sends no state-machine events.
 */
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;
using System.Timers;

namespace Solrivex.BaseViews.Popups
{
  public class PopupsSweepstakesV2Popupsvaldaria_drawsViewBase : Node
  {
    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsSweepstakesV2Popupsvaldaria_drawsViewBase");

    /// <summary>
    /// Provides an access to the scene root component 
    /// </summary>
    public Node SceneRoot => _root;
    /// <summary>
    /// Provides an access to the scene component draws
    /// </summary>
    public BitmapTextNode Draws => _draws;

    protected Node _root;
    protected BitmapTextNode _draws;

    public PopupsSweepstakesV2Popupsvaldaria_drawsViewBase(Node root) : base(root.Game, root.ContentManager)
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
    /// Construction fails with ViewVerificationException unless the subtree holds a BitmapTextNode
    /// named "draws".
    /// </summary>
    private void InitializeComponent(Node root)
    {
      _root = root;
      _draws = _root.BfSearch<BitmapTextNode>("draws") ?? throw new ViewVerificationException("Can not find field _draws");
    }
  }
}
