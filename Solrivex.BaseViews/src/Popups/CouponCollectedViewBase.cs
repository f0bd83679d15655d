/*
 * Binds a coupon result layout to a view node: the constructor copies the layout's bounds, adopts
 * it as a child, then finds sixteen named parts by breadth-first search and stores them in
 * protected fields for derived classes. Clicks on the collect and close buttons pass through
 * virtual handlers that raise CollectBtnClicked and CloseBtnClicked. Dispose detaches those two
 * handlers before base disposal.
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
  /// <summary>
  /// Wraps the coupon result layout. BtnName is looked up inside CollectBtn, and the nine
  /// multiplier texts plus both coin texts inside resultStates, so those parts must sit under those
  /// nodes.
  /// </summary>
  public class CouponCollectedViewBase : Node
  {
    protected Node _root;
    
    protected ButtonNode _collectBtn;

    protected BitmapTextNode _btnName;
    
    protected Node _tierStates;
    
    protected Node _resultStates;
    
    protected BitmapTextNode _multiplierText_1;
    
    protected BitmapTextNode _multiplierText_2;
    
    protected BitmapTextNode _multiplierText_3;
    
    protected BitmapTextNode _multiplierText_4;
    
    protected BitmapTextNode _multiplierText_5;
    
    protected BitmapTextNode _multiplierText_6;
    
    protected BitmapTextNode _multiplierText_7;
    
    protected BitmapTextNode _multiplierText_8;
    
    /// <summary>
    /// Searched after MultiplierText_8, so a layout missing both 0 and 1 is reported as missing
    /// _multiplierText_1.
    /// </summary>
    protected BitmapTextNode _multiplierText_0;
    
    protected BitmapTextNode _resultCoinsText;
    
    protected BitmapTextNode _coinsText;

    protected ButtonNode _closeBtn;



    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CouponCollectedViewBase");
    
    public event Action CollectBtnClicked;
    
    public event Action CloseBtnClicked;



    /// <summary>
    /// Throws ViewVerificationException naming the first part not found; parts are checked in field
    /// order.
    /// </summary>
    public CouponCollectedViewBase(Node root)
      : base(root.Game, root.ContentManager)
    {
      Log.Trace("Constructor");
      
      BoundingRect = root.BoundingRect;
      // The layout is attached before any lookup, so a missing part throws with the child already
      // added.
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
    /// Both click handlers are attached only after all sixteen lookups succeed, so a throw here
    /// leaves neither button subscribed.
    /// </summary>
    private void InitializeComponent(Node root)
    {
      _root = root;
      
      _collectBtn = _root.BfSearch<ButtonNode>("CollectBtn");
      
      if (_collectBtn == null)
      {
        throw new ViewVerificationException("Can not find field _collectBtn");
      }
      
      _btnName = _collectBtn.BfSearch<BitmapTextNode>("BtnName");
      
      if (_btnName == null)
      {
        throw new ViewVerificationException("Can not find field _btnName");
      }
      
      _tierStates = _root.BfSearch<Node>("tierStates");
      
      if (_tierStates == null)
      {
        throw new ViewVerificationException("Can not find field _tierStates");
      }
      
      _resultStates = _root.BfSearch<Node>("resultStates");
      
      if (_resultStates == null)
      {
        throw new ViewVerificationException("Can not find field _resultStates");
      }
      
      _multiplierText_1 = _resultStates.BfSearch<BitmapTextNode>("MultiplierText_1");
      
      if (_multiplierText_1 == null)
      {
        throw new ViewVerificationException("Can not find field _multiplierText_1");
      }
      
      _multiplierText_2 = _resultStates.BfSearch<BitmapTextNode>("MultiplierText_2");
      
      if (_multiplierText_2 == null)
      {
        throw new ViewVerificationException("Can not find field _multiplierText_2");
      }
      
      _multiplierText_3 = _resultStates.BfSearch<BitmapTextNode>("MultiplierText_3");
      
      if (_multiplierText_3 == null)
      {
        throw new ViewVerificationException("Can not find field _multiplierText_3");
      }
      
      _multiplierText_4 = _resultStates.BfSearch<BitmapTextNode>("MultiplierText_4");
      
      if (_multiplierText_4 == null)
      {
        throw new ViewVerificationException("Can not find field _multiplierText_4");
      }
      
      _multiplierText_5 = _resultStates.BfSearch<BitmapTextNode>("MultiplierText_5");
      
      if (_multiplierText_5 == null)
      {
        throw new ViewVerificationException("Can not find field _multiplierText_5");
      }
      
      _multiplierText_6 = _resultStates.BfSearch<BitmapTextNode>("MultiplierText_6");
      
      if (_multiplierText_6 == null)
      {
        throw new ViewVerificationException("Can not find field _multiplierText_6");
      }
      
      _multiplierText_7 = _resultStates.BfSearch<BitmapTextNode>("MultiplierText_7");
      
      if (_multiplierText_7 == null)
      {
        throw new ViewVerificationException("Can not find field _multiplierText_7");
      }
      
      _multiplierText_8 = _resultStates.BfSearch<BitmapTextNode>("MultiplierText_8");
      
      if (_multiplierText_8 == null)
      {
        throw new ViewVerificationException("Can not find field _multiplierText_8");
      }
      
      _multiplierText_0 = _resultStates.BfSearch<BitmapTextNode>("MultiplierText_0");
      
      if (_multiplierText_0 == null)
      {
        throw new ViewVerificationException("Can not find field _multiplierText_0");
      }
      
      _resultCoinsText = _resultStates.BfSearch<BitmapTextNode>("ResultCoinsText");
      
      if (_resultCoinsText == null)
      {
        throw new ViewVerificationException("Can not find field _resultCoinsText");
      }
      
      _coinsText = _resultStates.BfSearch<BitmapTextNode>("CoinsText");
      
      if (_coinsText == null)
      {
        throw new ViewVerificationException("Can not find field _coinsText");
      }
      
      _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
      
      if (_closeBtn == null)
      {
        throw new ViewVerificationException("Can not find field _closeBtn");
      }
      
      _collectBtn.Clicked += OnCollectBtnClicked;
      _closeBtn.Clicked += OnCloseBtnClicked;
    }
    
    /// <summary>
    /// Forwards a Collect click to CollectBtnClicked when a handler is attached.
    /// </summary>
    protected virtual void OnCollectBtnClicked()
    {
      Log.Info("CollectBtnClicked");
      
      if (CollectBtnClicked != null)
      {
        CollectBtnClicked();
      }
    }
    
    /// <summary>
    /// Forwards a Close click to CloseBtnClicked when a handler is attached.
    /// </summary>
    protected virtual void OnCloseBtnClicked()
    {
      Log.Info("CloseBtnClicked");
      
      if (CloseBtnClicked != null)
      {
        CloseBtnClicked();
      }
    }



    protected override void Dispose(bool disposing)
    {
      Log.Trace("Dispose");
      
      // Each button is unhooked separately because either may be null after a partial
      // initialization.
      if (_collectBtn != null)
      {
        _collectBtn.Clicked -= OnCollectBtnClicked;
      }
      
      if (_closeBtn != null)
      {
        _closeBtn.Clicked -= OnCloseBtnClicked;
      }
      
      // Runs after both unhooks, so neither button calls back into this view once base disposal
      // begins.
      base.Dispose(disposing);
    }


  }
}
