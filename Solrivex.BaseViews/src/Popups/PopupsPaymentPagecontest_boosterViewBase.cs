/*
 * Wraps a loaded scene subtree in a node and exposes the text node named count inside it.
 * Construction copies the subtree's game, content manager and bounding rect, adds the subtree as a
 * child and then looks up count. A null lookup throws ViewVerificationException, so a constructed
 * instance always has both of its fields set.
 */
namespace Solrivex.BaseViews.Popups
{
  public class PopupsPaymentPagecontest_boosterViewBase : Pulse.Scene.Node
  {
    /// <summary>
    /// A single static logger, named after the class, traces construction and lifecycle calls.
    /// </summary>
    private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PopupsPaymentPagecontest_boosterViewBase");

    protected Pulse.Scene.Node _root;
    protected Pulse.Scene.BitmapTextNode _count;
    
    public Pulse.Scene.Node SceneRoot
    {
      get => _root;
    }
    
    public Pulse.Scene.BitmapTextNode Count
    {
      get => _count;
    }
    
    public PopupsPaymentPagecontest_boosterViewBase(Pulse.Scene.Node root):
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
      _count = _root.BfSearch<Pulse.Scene.BitmapTextNode>("count");
      if (_count == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _count");
    }
  }
}
