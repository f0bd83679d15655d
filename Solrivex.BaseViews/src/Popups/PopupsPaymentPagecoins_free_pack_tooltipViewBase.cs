/*
 * Wraps a loaded scene subtree in a node of its own and exposes the text node named
 * multiplier_format found inside it. The constructor takes the subtree's game, content manager and
 * bounding rect, attaches the subtree as a child, and then resolves the text node. If the node is
 * absent, construction fails with ViewVerificationException.
 */
namespace Solrivex.BaseViews.Popups
{
  public class PopupsPaymentPagecoins_free_pack_tooltipViewBase : Pulse.Scene.Node
  {
    /// <summary>
    /// One logger is shared by every instance and named after the class.
    /// </summary>
    private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PopupsPaymentPagecoins_free_pack_tooltipViewBase");

    protected Pulse.Scene.Node _root;
    protected Pulse.Scene.BitmapTextNode _multiplier_format;
    
    public Pulse.Scene.Node SceneRoot
    {
      get => _root;
    }
    
    public Pulse.Scene.BitmapTextNode Multiplier_format
    {
      get => _multiplier_format;
    }
    
    public PopupsPaymentPagecoins_free_pack_tooltipViewBase(Pulse.Scene.Node root):
      base(root.Game, root.ContentManager)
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
      _multiplier_format = _root.BfSearch<Pulse.Scene.BitmapTextNode>("multiplier_format");
      if (_multiplier_format == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _multiplier_format");
    }
  }
}
