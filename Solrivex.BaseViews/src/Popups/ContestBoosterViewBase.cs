/*
 * Wraps a loaded node tree as a view that exposes one text node. The constructor takes the root's
 * bounds, adds the root as a child and resolves ContestBoostersCount, throwing
 * ViewVerificationException if the root has no such node.
 */
using Pulse;

using Pulse.Components;
using Pulse.Content;
using Pulse.Scene;
using Pulse.Graphics;
using Pulse.Input;

using MetroLog;




using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{  
  public class ContestBoosterViewBase : Node
  {
    protected Node _root;
    
    protected BitmapTextNode _contestBoostersCount;



    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ContestBoosterViewBase");
    
    /// <summary>
    /// Never null after construction, since a missing node makes the constructor throw.
    /// </summary>
    public BitmapTextNode ContestBoostersCount
    {
      get
      {
        return _contestBoostersCount;
      }
    }



    public ContestBoosterViewBase(Node root)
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
    
    private void InitializeComponent(Node root)
    {
      _root = root;
      
      _contestBoostersCount = _root.BfSearch<BitmapTextNode>("ContestBoostersCount");
      
      if (_contestBoostersCount == null)
      {
        throw new ViewVerificationException("Can not find field _contestBoostersCount");
      }
      
    }




  }
}
