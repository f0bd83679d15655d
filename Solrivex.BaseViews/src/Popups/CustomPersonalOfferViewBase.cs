/*
 * Wraps a loaded node tree as a paged offer popup. The constructor takes the root's bounds, adds
 * it as a child and resolves PageIndicatorPlace, the two scrolling buttons, CloseBtn and
 * ItemContainer, throwing ViewVerificationException at the first missing one. Each of the three
 * buttons maps to its own handler, which logs and re-raises a matching event, and Dispose detaches
 * all three handlers. The view itself does no paging; it only reports button presses to
 * subscribers.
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
  public class CustomPersonalOfferViewBase : Node
  {
    protected Node _root;
    
    protected Node _pageIndicatorPlace;

    protected ButtonNode _scrollingRightBtn;

    protected ButtonNode _scrollingLeftBtn;

    protected ButtonNode _closeBtn;

    /// <summary>
    /// Like _pageIndicatorPlace, this is resolved and verified at construction but otherwise left
    /// to subclasses, as no property exposes it.
    /// </summary>
    protected Node _itemContainer;



    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CustomPersonalOfferViewBase");
    
    public event Action ScrollingRightBtnClicked;
    
    public event Action ScrollingLeftBtnClicked;

    public event Action CloseBtnClicked;



    public CustomPersonalOfferViewBase(Node root)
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
      
      _pageIndicatorPlace = _root.BfSearch<Node>("PageIndicatorPlace");
      
      if (_pageIndicatorPlace == null)
      {
        throw new ViewVerificationException("Can not find field _pageIndicatorPlace");
      }
      
      _scrollingRightBtn = _root.BfSearch<ButtonNode>("ScrollingRightBtn");
      
      if (_scrollingRightBtn == null)
      {
        throw new ViewVerificationException("Can not find field _scrollingRightBtn");
      }
      
      _scrollingLeftBtn = _root.BfSearch<ButtonNode>("ScrollingLeftBtn");
      
      if (_scrollingLeftBtn == null)
      {
        throw new ViewVerificationException("Can not find field _scrollingLeftBtn");
      }
      
      _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
      
      if (_closeBtn == null)
      {
        throw new ViewVerificationException("Can not find field _closeBtn");
      }
      
      _itemContainer = _root.BfSearch<Node>("ItemContainer");
      
      if (_itemContainer == null)
      {
        throw new ViewVerificationException("Can not find field _itemContainer");
      }
      
      _scrollingRightBtn.Clicked += OnScrollingRightBtnClicked;
      _scrollingLeftBtn.Clicked += OnScrollingLeftBtnClicked;
      _closeBtn.Clicked += OnCloseBtnClicked;
    }
    
    protected virtual void OnScrollingRightBtnClicked()
    {
      Log.Info("ScrollingRightBtnClicked");
      
      if (ScrollingRightBtnClicked != null)
      {
        ScrollingRightBtnClicked();
      }
    }
    
    protected virtual void OnScrollingLeftBtnClicked()
    {
      Log.Info("ScrollingLeftBtnClicked");
      
      if (ScrollingLeftBtnClicked != null)
      {
        ScrollingLeftBtnClicked();
      }
    }
    
    protected virtual void OnCloseBtnClicked()
    {
      Log.Info("CloseBtnClicked");
      
      // Skips raising when there are no subscribers, avoiding a NullReferenceException.
      if (CloseBtnClicked != null)
      {
        CloseBtnClicked();
      }
    }



    protected override void Dispose(bool disposing)
    {
      Log.Trace("Dispose");
      
      if (_scrollingRightBtn != null)
      {
        _scrollingRightBtn.Clicked -= OnScrollingRightBtnClicked;
      }
      
      if (_scrollingLeftBtn != null)
      {
        _scrollingLeftBtn.Clicked -= OnScrollingLeftBtnClicked;
      }
      
      if (_closeBtn != null)
      {
        _closeBtn.Clicked -= OnCloseBtnClicked;
      }
      
      // Base disposal runs last, after the handlers are detached.
      base.Dispose(disposing);
    }


  }
}
