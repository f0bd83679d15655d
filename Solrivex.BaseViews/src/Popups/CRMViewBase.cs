/*
 * Wraps a loaded node tree as a popup view. The constructor takes the root's bounds, adds the root
 * as a child and resolves the Modes node plus its CloseBtn and OkBtn, throwing
 * ViewVerificationException if any is absent. Button clicks are logged and re-raised as
 * CloseBtnClicked and OkBtnClicked. Modes_show_Sync sends a "show" event to the Modes state
 * machine, and Dispose detaches the click handlers.
 */
using System;

using Pulse;

using Pulse.Components;
using Pulse.Content;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Graphics;
using Pulse.Input;

using MetroLog;




using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{  
  public class CRMViewBase : Node
  {
    protected Node _root;
    
    protected Node _modes;

    protected ButtonNode _closeBtn;
    
    protected ButtonNode _okBtn;



    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CRMViewBase");
    
    public event Action CloseBtnClicked;

    public event Action OkBtnClicked;



    public CRMViewBase(Node root)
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
    /// Both buttons are searched under _modes rather than _root, so the layout must nest CloseBtn
    /// and OkBtn beneath Modes.
    /// </summary>
    private void InitializeComponent(Node root)
    {
      _root = root;
      
      _modes = _root.BfSearch<Node>("Modes");
      
      if (_modes == null)
      {
        throw new ViewVerificationException("Can not find field _modes");
      }
      
      _closeBtn = _modes.BfSearch<ButtonNode>("CloseBtn");
      
      if (_closeBtn == null)
      {
        throw new ViewVerificationException("Can not find field _closeBtn");
      }
      
      _okBtn = _modes.BfSearch<ButtonNode>("OkBtn");
      
      if (_okBtn == null)
      {
        throw new ViewVerificationException("Can not find field _okBtn");
      }
      
      _closeBtn.Clicked += OnCloseBtnClicked;
      _okBtn.Clicked += OnOkBtnClicked;
    }
    
    /// <summary>
    /// Sends Modes show event.
    /// </summary>
    public void Modes_show_Sync(bool marshal = true)
    {
      // With marshal true (the default), the send is handed to ContextMarshaller.Marshal with
      // Game; with false, it runs at once in the caller's context.
      if (marshal)
      {
        Log.Info("Sending event Modes show");
        ContextMarshaller.Marshal(Game, () =>
        {
          _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
        });
      }
      else
      {
        _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
      }
    }
    
    protected virtual void OnCloseBtnClicked()
    {
      Log.Info("CloseBtnClicked");
      
      if (CloseBtnClicked != null)
      {
        CloseBtnClicked();
      }
    }
    
    protected virtual void OnOkBtnClicked()
    {
      Log.Info("OkBtnClicked");
      
      if (OkBtnClicked != null)
      {
        OkBtnClicked();
      }
    }



    protected override void Dispose(bool disposing)
    {
      Log.Trace("Dispose");
      
      if (_closeBtn != null)
      {
        _closeBtn.Clicked -= OnCloseBtnClicked;
      }
      
      if (_okBtn != null)
      {
        _okBtn.Clicked -= OnOkBtnClicked;
      }
      
      base.Dispose(disposing);
    }


  }
}
