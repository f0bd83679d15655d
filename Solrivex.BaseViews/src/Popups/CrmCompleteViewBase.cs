/*
 * Wraps a loaded node tree as a completion popup. The constructor takes the root's bounds, adds it
 * as a child and resolves eight named nodes, throwing ViewVerificationException at the first
 * missing one. All but BeginChaseBtn are exposed through read-only properties. ShareChb clicks go
 * to the private ShareChbClicked delegate and BeginChaseBtn clicks to the public
 * BeginChaseBtnClicked event, each after logging, and Dispose detaches both handlers.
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
  public class CrmCompleteViewBase : Node
  {
    protected Node _root;
    
    protected CheckBoxNode _shareChb;

    protected Node _logo;

    protected ButtonNode _beginChaseBtn;

    protected BitmapTextNode _winTxt;
    
    protected Node _pepperStates;
    
    protected Node _indicator_2;
    
    protected Node _indicator_1;
    
    protected Node _indicator_0;



    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CrmCompleteViewBase");
    
    /// <summary>
    /// A plain delegate field rather than an event, so only this class can assign it;
    /// OnShareChbClicked calls it when it is non-null.
    /// </summary>
    private Action ShareChbClicked;
    
    public CheckBoxNode ShareChb
    {
      get
      {
        return _shareChb;
      }
    }
    
    public Node Logo
    {
      get
      {
        return _logo;
      }
    }
    
    public BitmapTextNode WinTxt
    {
      get
      {
        return _winTxt;
      }
    }
    
    public Node PepperStates
    {
      get
      {
        return _pepperStates;
      }
    }
    
    public Node Indicator_2
    {
      get
      {
        return _indicator_2;
      }
    }
    
    public Node Indicator_1
    {
      get
      {
        return _indicator_1;
      }
    }
    
    public Node Indicator_0
    {
      get
      {
        return _indicator_0;
      }
    }
    
    public event Action BeginChaseBtnClicked;

    public CrmCompleteViewBase(Node root)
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
    /// Handlers are attached only after all eight lookups succeed, so a failed lookup leaves both
    /// controls unsubscribed.
    /// </summary>
    private void InitializeComponent(Node root)
    {
      _root = root;
      
      _shareChb = _root.BfSearch<CheckBoxNode>("ShareChb");
      
      if (_shareChb == null)
      {
        throw new ViewVerificationException("Can not find field _shareChb");
      }
      
      _logo = _root.BfSearch<Node>("logo");
      
      if (_logo == null)
      {
        throw new ViewVerificationException("Can not find field _logo");
      }
      
      _beginChaseBtn = _root.BfSearch<ButtonNode>("BeginChaseBtn");
      
      if (_beginChaseBtn == null)
      {
        throw new ViewVerificationException("Can not find field _beginChaseBtn");
      }
      
      _winTxt = _root.BfSearch<BitmapTextNode>("WinTxt");
      
      if (_winTxt == null)
      {
        throw new ViewVerificationException("Can not find field _winTxt");
      }
      
      _pepperStates = _root.BfSearch<Node>("pepperStates");
      
      if (_pepperStates == null)
      {
        throw new ViewVerificationException("Can not find field _pepperStates");
      }
      
      _indicator_2 = _root.BfSearch<Node>("indicator_2");
      
      if (_indicator_2 == null)
      {
        throw new ViewVerificationException("Can not find field _indicator_2");
      }
      
      _indicator_1 = _root.BfSearch<Node>("indicator_1");
      
      if (_indicator_1 == null)
      {
        throw new ViewVerificationException("Can not find field _indicator_1");
      }
      
      _indicator_0 = _root.BfSearch<Node>("indicator_0");
      
      if (_indicator_0 == null)
      {
        throw new ViewVerificationException("Can not find field _indicator_0");
      }
      
      _shareChb.Clicked += OnShareChbClicked;
      _beginChaseBtn.Clicked += OnBeginChaseBtnClicked;
    }
    
    protected virtual void OnShareChbClicked()
    {
      Log.Info("ShareChbClicked");
      
      if (ShareChbClicked != null)
      {
        ShareChbClicked();
      }
    }
    
    protected virtual void OnBeginChaseBtnClicked()
    {
      Log.Info("BeginChaseBtnClicked");
      
      if (BeginChaseBtnClicked != null)
      {
        BeginChaseBtnClicked();
      }
    }



    protected override void Dispose(bool disposing)
    {
      Log.Trace("Dispose");
      
      // Each detach is null-guarded, so Dispose does not throw on an unassigned field.
      if (_shareChb != null)
      {
        _shareChb.Clicked -= OnShareChbClicked;
      }
      
      if (_beginChaseBtn != null)
      {
        _beginChaseBtn.Clicked -= OnBeginChaseBtnClicked;
      }
      
      base.Dispose(disposing);
    }


  }
}
