/*
 * Wraps a scene subtree and exposes four text nodes found in it: formatMinutes, formatHours, count
 * and durationInSeconds. The constructor copies the subtree's game, content manager and bounding
 * rect, adds it as a child, and then resolves the four nodes in that order. The first missing node
 * stops construction with a ViewVerificationException that names the field, and the remaining
 * lookups are never attempted.
 */
namespace Solrivex.BaseViews.Popups
{
  public class PopupsPaymentPageexperience_boosterViewBase : Pulse.Scene.Node
  {
    private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PopupsPaymentPageexperience_boosterViewBase");

    protected Pulse.Scene.Node _root;
    protected Pulse.Scene.BitmapTextNode _formatMinutes;
    protected Pulse.Scene.BitmapTextNode _formatHours;
    protected Pulse.Scene.BitmapTextNode _count;
    protected Pulse.Scene.BitmapTextNode _durationInSeconds;
    
    public Pulse.Scene.Node SceneRoot
    {
      get => _root;
    }
    
    public Pulse.Scene.BitmapTextNode FormatMinutes
    {
      get => _formatMinutes;
    }
    
    public Pulse.Scene.BitmapTextNode FormatHours
    {
      get => _formatHours;
    }
    
    public Pulse.Scene.BitmapTextNode Count
    {
      get => _count;
    }
    
    public Pulse.Scene.BitmapTextNode DurationInSeconds
    {
      get => _durationInSeconds;
    }
    
    public PopupsPaymentPageexperience_boosterViewBase(Pulse.Scene.Node root):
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

    /// <summary>
    /// Every lookup starts at the root, so the four nodes may sit anywhere beneath it. Each result
    /// is checked right after it is fetched, before the next name is searched.
    /// </summary>
    private void InitializeComponent(Pulse.Scene.Node root) 
    {
      _root = root;
      _formatMinutes = _root.BfSearch<Pulse.Scene.BitmapTextNode>("formatMinutes");
      if (_formatMinutes == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _formatMinutes");
      _formatHours = _root.BfSearch<Pulse.Scene.BitmapTextNode>("formatHours");
      if (_formatHours == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _formatHours");
      _count = _root.BfSearch<Pulse.Scene.BitmapTextNode>("count");
      if (_count == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _count");
      _durationInSeconds = _root.BfSearch<Pulse.Scene.BitmapTextNode>("durationInSeconds");
      if (_durationInSeconds == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _durationInSeconds");
    }
  }
}
