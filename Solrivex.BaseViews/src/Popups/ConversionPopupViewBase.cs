/*
 * Wraps a loaded node tree as a popup with an OK button, two text nodes and a particles node. The
 * constructor takes the root's bounds, adds it as a child and resolves btnOk, sumPack, sumCoins
 * and particles, throwing ViewVerificationException at the first one missing. OK clicks are logged
 * and re-raised as btnOkClicked, and Dispose detaches that handler.
 */
using System;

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
  public class ConversionPopupViewBase : Node
  {
    protected Node _root;
    
    protected ButtonNode _btnOk;
    
    protected BitmapTextNode _sumPack;
    
    protected BitmapTextNode _sumCoins;
    
    protected Node _particles;



    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ConversionPopupViewBase");
    
    public event Action btnOkClicked;



    public ConversionPopupViewBase(Node root)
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
    
    /// <summary>
    /// The click handler is attached only after every lookup succeeds, so a failed lookup leaves no
    /// subscription on btnOk.
    /// </summary>
    private void InitializeComponent(Node root)
    {
      _root = root;
      
      _btnOk = _root.BfSearch<ButtonNode>("btnOk");
      
      if (_btnOk == null)
      {
        throw new ViewVerificationException("Can not find field _btnOk");
      }
      
      _sumPack = _root.BfSearch<BitmapTextNode>("sumPack");
      
      if (_sumPack == null)
      {
        throw new ViewVerificationException("Can not find field _sumPack");
      }
      
      _sumCoins = _root.BfSearch<BitmapTextNode>("sumCoins");
      
      if (_sumCoins == null)
      {
        throw new ViewVerificationException("Can not find field _sumCoins");
      }
      
      _particles = _root.BfSearch<Node>("particles");
      
      if (_particles == null)
      {
        throw new ViewVerificationException("Can not find field _particles");
      }
      
      _btnOk.Clicked += OnbtnOkClicked;
    }
    
    protected virtual void OnbtnOkClicked()
    {
      Log.Info("btnOkClicked");
      
      if (btnOkClicked != null)
      {
        btnOkClicked();
      }
    }



    protected override void Dispose(bool disposing)
    {
      Log.Trace("Dispose");
      
      if (_btnOk != null)
      {
        _btnOk.Clicked -= OnbtnOkClicked;
      }
      
      base.Dispose(disposing);
    }


  }
}
