/*
 * Has the same shape as the contest booster view: it takes a scene subtree, adopts its game,
 * content manager and bounding rect, adds it as a child and resolves the count text node. A
 * missing count node makes the constructor throw ViewVerificationException, so no instance exists
 * without it.
 */
namespace Solrivex.BaseViews.Popups
{
  public class PopupsPaymentPagecontest_booster_tooltipViewBase : Pulse.Scene.Node
  {
    private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PopupsPaymentPagecontest_booster_tooltipViewBase");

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
    
    public PopupsPaymentPagecontest_booster_tooltipViewBase(Pulse.Scene.Node root):
      base(root.Game, root.ContentManager)
    {
      Log.Trace("Constructor");
      
      // The wrapper copies the subtree's bounds before adopting it, so both report the same
      // rectangle.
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
