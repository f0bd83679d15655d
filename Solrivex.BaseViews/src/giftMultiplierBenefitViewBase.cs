/*
 * Wraps a prebuilt root node and finds its BenefitText bitmap text child with BfSearch, keeping it
 * for subclasses. Construction throws ViewVerificationException if that child is absent.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Content;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews {
  public class giftMultiplierBenefitViewBase: Node {
    protected Node _root;
    protected BitmapTextNode _benefitText;

    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<giftMultiplierBenefitViewBase>();

    /// <summary>
    /// The root becomes this node's child and lends it its bounds before the lookup runs.
    /// </summary>
    public giftMultiplierBenefitViewBase(Node root)  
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
      _benefitText = _root.BfSearch<BitmapTextNode>("BenefitText");
      if (_benefitText == null) {
        throw new ViewVerificationException("Can not find field _benefitText");
      }
    }

  }
}
