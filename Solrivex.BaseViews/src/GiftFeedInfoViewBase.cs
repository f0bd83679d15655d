/*
 * Wraps a prebuilt root node by adding it as a child of a new node that takes on the root's
 * bounding rectangle, and keeps it in a protected field for subclasses. The lifecycle overrides
 * only log and then call the base.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Content;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews {
  public class GiftFeedInfoViewBase: Node {
    protected Node _root;

    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<GiftFeedInfoViewBase>();

    /// <summary>
    /// The base node gets the root's Game and ContentManager, so the wrapper shares them with the
    /// node it wraps.
    /// </summary>
    public GiftFeedInfoViewBase(Node root)  
        : base(root.Game, root.ContentManager) {
      Log.Trace("Constructor");
      BoundingRect = root.BoundingRect;
      AddChild(root);
      InitializeComponent(root);
    }

    protected override void OnInitialize() {
      Log.Trace("OnInitialize");
      base.OnInitialize();
    }

    protected override void OnDeinitialize() {
      Log.Trace("OnDeinitialize");
      base.OnDeinitialize();
    }
     
    private void InitializeComponent(Node root) {
      _root = root;
    }

  }
}
