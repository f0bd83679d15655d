/*
 * Wraps a loaded node tree as a rules popup. The constructor takes the root's bounds, adds it as a
 * child and resolves RulesScrollingArea and CloseBtn, throwing ViewVerificationException if either
 * is missing. CloseBtn clicks are logged and re-raised as CloseBtnClicked, and Dispose detaches
 * that handler.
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
  public class ContestRulesViewBase : Node
  {
    protected Node _root;
    
    protected Node _rulesScrollingArea;

    protected ButtonNode _closeBtn;



    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ContestRulesViewBase");
    
    public event Action CloseBtnClicked;



    public ContestRulesViewBase(Node root)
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
      
      _rulesScrollingArea = _root.BfSearch<Node>("RulesScrollingArea");
      
      if (_rulesScrollingArea == null)
      {
        throw new ViewVerificationException("Can not find field _rulesScrollingArea");
      }
      
      _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
      
      if (_closeBtn == null)
      {
        throw new ViewVerificationException("Can not find field _closeBtn");
      }
      
      _closeBtn.Clicked += OnCloseBtnClicked;
    }
    
    protected virtual void OnCloseBtnClicked()
    {
      Log.Info("CloseBtnClicked");
      
      // The null check skips raising when nothing has subscribed, which would otherwise throw
      // NullReferenceException.
      if (CloseBtnClicked != null)
      {
        CloseBtnClicked();
      }
    }



    protected override void Dispose(bool disposing)
    {
      Log.Trace("Dispose");
      
      // Detaching stops the button from calling back into a disposed view.
      if (_closeBtn != null)
      {
        _closeBtn.Clicked -= OnCloseBtnClicked;
      }
      
      base.Dispose(disposing);
    }


  }
}
