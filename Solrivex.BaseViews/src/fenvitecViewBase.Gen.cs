/*
 * Binds a view class to a scene subtree that already exists and exposes that subtree's named nodes
 * to callers. The constructor adopts the given root node. InitializeComponent then finds each
 * required child by name and throws ViewVerificationException at the first one that is missing.
 * The nodes it finds are exposed through getter-only properties. Four buttons have their Clicked
 * events routed through virtual On...Clicked methods to public Action events. The remaining public
 * methods each send one fixed string event to one node's StateMachine, as an async marshalled
 * call, a blocking marshalled call or a direct call, and Dispose detaches the click handlers
 * before the base class cleans up.
 */
using Pulse.Scene;
using Pulse.Events;
using Pulse;
using System;

namespace Solrivex.BaseViews
{
  /// <summary>
  /// Wraps one root node. Subclasses see the found nodes through protected fields and can override
  /// the four On...Clicked methods to change what a click does before, or instead of, raising the
  /// public event.
  /// </summary>
  public class VIPMainVIPViewBase : Pulse.Scene.Node
  {
    #region Constructor
    /// <summary>
    /// Game and ContentManager come from the root being wrapped, so the wrapper shares that root's
    /// context. Passing a null root fails at the base call, before anything is attached.
    /// </summary>
    public VIPMainVIPViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
    {
      Log.Trace("Constructor");

      // BoundingRect is copied from root, so the wrapper covers the same area as the subtree it
      // adopts.
      BoundingRect = root.BoundingRect;
      // Root is attached as a child before any lookup runs. If InitializeComponent then throws,
      // the exception leaves the constructor after the attachment has already happened.
      AddChild(root);
      // Every named node must exist under root. A layout that lacks even one of them makes
      // construction fail with ViewVerificationException instead of producing a partly wired view.
      InitializeComponent(root);
    }
    #endregion

    #region Members

    #region Protected
    /// <summary>
    /// Holds the constructor's root node. FAQBtn, ViewBenefitsBtn and CloseBtn are looked up from
    /// here, while every other node is looked up from _tiersStates or from one of that node's
    /// children.
    /// </summary>
    protected Pulse.Scene.Node _root;
    /// <summary>
    /// Serves as the search base for the lock node, the eight stone nodes, the unlock button, both
    /// points texts and the progress bar. It also receives the tier_0 to tier_8 events.
    /// </summary>
    protected Pulse.Scene.Node _tiersStates;
    /// <summary>
    /// Receives only the lock and unlock events sent by the LockStates_* methods.
    /// </summary>
    protected Pulse.Scene.Node _lockStates;
    /// <summary>
    /// The eight stone nodes are declared in the order 6, 1, 2, 4, 3, 8, 5, 7. Each is found by its
    /// own name, so the field order has no effect on which node lands in which field.
    /// </summary>
    protected Pulse.Scene.Node _stoneStatesTier_6;
    protected Pulse.Scene.Node _stoneStatesTier_1;
    protected Pulse.Scene.Node _stoneStatesTier_2;
    protected Pulse.Scene.Node _stoneStatesTier_4;
    protected Pulse.Scene.Node _stoneStatesTier_3;
    protected Pulse.Scene.Node _stoneStatesTier_8;
    protected Pulse.Scene.Node _stoneStatesTier_5;
    protected Pulse.Scene.Node _stoneStatesTier_7;
    /// <summary>
    /// Serves both as a clickable button, whose Clicked event feeds OnUnlockForBtnClicked, and as
    /// the search base for _btnName.
    /// </summary>
    protected Pulse.Scene.ButtonNode _unlockForBtn;
    /// <summary>
    /// Found by searching from _unlockForBtn, so this is the text node under that button and not
    /// one reached from _root.
    /// </summary>
    protected Pulse.Scene.BitmapTextNode _btnName;
    /// <summary>
    /// Both points texts are found from the same _tiersStates container in one block. PointsText is
    /// checked first, so a layout missing both reports _pointsText.
    /// </summary>
    protected Pulse.Scene.BitmapTextNode _pointsText;
    protected Pulse.Scene.BitmapTextNode _loyaltyPointsText;
    /// <summary>
    /// Serves as the search base for _light and _progressPercentText, which are looked up from this
    /// progress bar and not from _tiersStates.
    /// </summary>
    protected Pulse.Scene.ProgressBarNode _tierProgress;
    /// <summary>
    /// Receives the anim and default events sent by light_anim and light_default.
    /// </summary>
    protected Pulse.Scene.Node _light;
    protected Pulse.Scene.BitmapTextNode _progressPercentText;
    /// <summary>
    /// Looked up from _root, like _viewBenefitsBtn and _closeBtn, so these three buttons can sit
    /// anywhere under the root, outside _tiersStates.
    /// </summary>
    protected Pulse.Scene.ButtonNode _fAQBtn;
    protected Pulse.Scene.ButtonNode _viewBenefitsBtn;
    protected Pulse.Scene.ButtonNode _closeBtn;
    #endregion

    #region Public
    /// <summary>
    /// Getter-only properties give callers the found nodes without letting them replace the fields.
    /// The nodes themselves can still be changed through these references.
    /// </summary>
    public Pulse.Scene.Node SceneRoot => _root;
    public Pulse.Scene.Node TiersStates => _tiersStates;
    public Pulse.Scene.Node LockStates => _lockStates;
    public Pulse.Scene.Node StoneStatesTier_6 => _stoneStatesTier_6;
    public Pulse.Scene.Node StoneStatesTier_1 => _stoneStatesTier_1;
    public Pulse.Scene.Node StoneStatesTier_2 => _stoneStatesTier_2;
    public Pulse.Scene.Node StoneStatesTier_4 => _stoneStatesTier_4;
    public Pulse.Scene.Node StoneStatesTier_3 => _stoneStatesTier_3;
    public Pulse.Scene.Node StoneStatesTier_8 => _stoneStatesTier_8;
    public Pulse.Scene.Node StoneStatesTier_5 => _stoneStatesTier_5;
    public Pulse.Scene.Node StoneStatesTier_7 => _stoneStatesTier_7;
    public Pulse.Scene.ButtonNode UnlockForBtn => _unlockForBtn;
    public Pulse.Scene.BitmapTextNode BtnName => _btnName;
    public Pulse.Scene.BitmapTextNode PointsText => _pointsText;
    public Pulse.Scene.BitmapTextNode LoyaltyPointsText => _loyaltyPointsText;
    public Pulse.Scene.ProgressBarNode TierProgress => _tierProgress;
    public Pulse.Scene.Node Light => _light;
    public Pulse.Scene.BitmapTextNode ProgressPercentText => _progressPercentText;
    public Pulse.Scene.ButtonNode FAQBtn => _fAQBtn;
    public Pulse.Scene.ButtonNode ViewBenefitsBtn => _viewBenefitsBtn;
    public Pulse.Scene.ButtonNode CloseBtn => _closeBtn;
    #endregion

    #endregion

    #region Component methods

    #region Protected
    /// <summary>
    /// Adds a trace line and defers fully to the base class. No lookup or wiring happens here,
    /// because the constructor has already done it.
    /// </summary>
    protected override void OnInitialize()
    {
      Log.Trace("OnInitialize");
      base.OnInitialize();
    }

    /// <summary>
    /// Adds only a trace line. The click subscriptions stay in place here and are removed in
    /// Dispose.
    /// </summary>
    protected override void OnDeinitialize()
    {
      Log.Trace("OnDeinitialize");
      base.OnDeinitialize();
    }
    #endregion

    #endregion

    #region Node methods

    #region Protected

    #region InitializeComponent

    /// <summary>
    /// Runs once, from the constructor. It first stores root, then finds _tiersStates. Each nested
    /// block then searches from the node found just above it, for example _btnName from
    /// _unlockForBtn and _light from _tierProgress. Every lookup is followed at once by a null
    /// check that throws ViewVerificationException naming the field, so the first missing node
    /// stops the method and later fields stay null. The four Clicked subscriptions come only after
    /// all lookups have succeeded, so a failed lookup leaves no handler attached.
    /// </summary>
    private void InitializeComponent(Pulse.Scene.Node root)
    {
      _root = root;
      _tiersStates = _root.BfSearch<Pulse.Scene.Node>("tiersStates");
      if (_tiersStates == null)
        throw new Solrivex.Common.View.ViewVerificationException("Can not find field _tiersStates"); 
      {
        Pulse.Scene.Node container_0 = _tiersStates;
        _lockStates = container_0.BfSearch<Pulse.Scene.Node>("LockStates");
        if (_lockStates == null)
          throw new Solrivex.Common.View.ViewVerificationException("Can not find field _lockStates"); 
      }
      {
        Pulse.Scene.Node container_0 = _tiersStates;
        _stoneStatesTier_6 = container_0.BfSearch<Pulse.Scene.Node>("stoneStatesTier_6");
        if (_stoneStatesTier_6 == null)
          throw new Solrivex.Common.View.ViewVerificationException("Can not find field _stoneStatesTier_6"); 
      }
      {
        Pulse.Scene.Node container_0 = _tiersStates;
        _stoneStatesTier_1 = container_0.BfSearch<Pulse.Scene.Node>("stoneStatesTier_1");
        if (_stoneStatesTier_1 == null)
          throw new Solrivex.Common.View.ViewVerificationException("Can not find field _stoneStatesTier_1"); 
      }
      {
        Pulse.Scene.Node container_0 = _tiersStates;
        _stoneStatesTier_2 = container_0.BfSearch<Pulse.Scene.Node>("stoneStatesTier_2");
        if (_stoneStatesTier_2 == null)
          throw new Solrivex.Common.View.ViewVerificationException("Can not find field _stoneStatesTier_2"); 
      }
      {
        Pulse.Scene.Node container_0 = _tiersStates;
        _stoneStatesTier_4 = container_0.BfSearch<Pulse.Scene.Node>("stoneStatesTier_4");
        if (_stoneStatesTier_4 == null)
          throw new Solrivex.Common.View.ViewVerificationException("Can not find field _stoneStatesTier_4"); 
      }
      {
        Pulse.Scene.Node container_0 = _tiersStates;
        _stoneStatesTier_3 = container_0.BfSearch<Pulse.Scene.Node>("stoneStatesTier_3");
        if (_stoneStatesTier_3 == null)
          throw new Solrivex.Common.View.ViewVerificationException("Can not find field _stoneStatesTier_3"); 
      }
      {
        Pulse.Scene.Node container_0 = _tiersStates;
        _stoneStatesTier_8 = container_0.BfSearch<Pulse.Scene.Node>("stoneStatesTier_8");
        if (_stoneStatesTier_8 == null)
          throw new Solrivex.Common.View.ViewVerificationException("Can not find field _stoneStatesTier_8"); 
      }
      {
        Pulse.Scene.Node container_0 = _tiersStates;
        _stoneStatesTier_5 = container_0.BfSearch<Pulse.Scene.Node>("stoneStatesTier_5");
        if (_stoneStatesTier_5 == null)
          throw new Solrivex.Common.View.ViewVerificationException("Can not find field _stoneStatesTier_5"); 
      }
      {
        Pulse.Scene.Node container_0 = _tiersStates;
        _stoneStatesTier_7 = container_0.BfSearch<Pulse.Scene.Node>("stoneStatesTier_7");
        if (_stoneStatesTier_7 == null)
          throw new Solrivex.Common.View.ViewVerificationException("Can not find field _stoneStatesTier_7"); 
      }
      {
        Pulse.Scene.Node container_0 = _tiersStates;
        _unlockForBtn = container_0.BfSearch<Pulse.Scene.ButtonNode>("UnlockForBtn");
        if (_unlockForBtn == null)
          throw new Solrivex.Common.View.ViewVerificationException("Can not find field _unlockForBtn"); 
        {
          Pulse.Scene.Node container_1 = _unlockForBtn;
          _btnName = container_1.BfSearch<Pulse.Scene.BitmapTextNode>("BtnName");
          if (_btnName == null)
            throw new Solrivex.Common.View.ViewVerificationException("Can not find field _btnName"); 
        }
      }
      {
        Pulse.Scene.Node container_0 = _tiersStates;
        _pointsText = container_0.BfSearch<Pulse.Scene.BitmapTextNode>("PointsText");
        if (_pointsText == null)
          throw new Solrivex.Common.View.ViewVerificationException("Can not find field _pointsText"); 
        _loyaltyPointsText = container_0.BfSearch<Pulse.Scene.BitmapTextNode>("LoyaltyPointsText");
        if (_loyaltyPointsText == null)
          throw new Solrivex.Common.View.ViewVerificationException("Can not find field _loyaltyPointsText"); 
      }
      {
        Pulse.Scene.Node container_0 = _tiersStates;
        _tierProgress = container_0.BfSearch<Pulse.Scene.ProgressBarNode>("TierProgress");
        if (_tierProgress == null)
          throw new Solrivex.Common.View.ViewVerificationException("Can not find field _tierProgress"); 
        {
          Pulse.Scene.Node container_1 = _tierProgress;
          _light = container_1.BfSearch<Pulse.Scene.Node>("light");
          if (_light == null)
            throw new Solrivex.Common.View.ViewVerificationException("Can not find field _light"); 
        }
        {
          Pulse.Scene.Node container_1 = _tierProgress;
          _progressPercentText = container_1.BfSearch<Pulse.Scene.BitmapTextNode>("ProgressPercentText");
          if (_progressPercentText == null)
            throw new Solrivex.Common.View.ViewVerificationException("Can not find field _progressPercentText"); 
        }
      }
      _fAQBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("FAQBtn");
      if (_fAQBtn == null)
        throw new Solrivex.Common.View.ViewVerificationException("Can not find field _fAQBtn"); 
      _viewBenefitsBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("ViewBenefitsBtn");
      if (_viewBenefitsBtn == null)
        throw new Solrivex.Common.View.ViewVerificationException("Can not find field _viewBenefitsBtn"); 
      _closeBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("CloseBtn");
      if (_closeBtn == null)
        throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn"); 
      _unlockForBtn.Clicked += OnUnlockForBtnClicked;
      _fAQBtn.Clicked += OnFAQBtnClicked;
      _viewBenefitsBtn.Clicked += OnViewBenefitsBtnClicked;
      _closeBtn.Clicked += OnCloseBtnClicked;
    }
    #endregion
    

    /// <summary>
    /// Detaches the click handlers whatever the value of disposing, then calls the base Dispose.
    /// The order means no click can reach these handlers during or after base cleanup.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Uses Trace, like the lifecycle overrides, while the state-event methods and click handlers
      // log at Info level.
      Log.Trace("Dispose");

      
      {
        // The null checks cover buttons that were never assigned. For example, if the lookup of
        // _fAQBtn threw, _fAQBtn, _viewBenefitsBtn and _closeBtn are still null here.
        if (_unlockForBtn != null) _unlockForBtn.Clicked -= OnUnlockForBtnClicked;
        if (_fAQBtn != null) _fAQBtn.Clicked -= OnFAQBtnClicked;
        if (_viewBenefitsBtn != null) _viewBenefitsBtn.Clicked -= OnViewBenefitsBtnClicked;
        if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;

      }
      // Runs last, after all four handlers are removed.
      base.Dispose(disposing);
    }
    

    #endregion

    #region Public
    /// <summary>
    /// Queues the tier_7 event for _tiersStates through ContextMarshaller.MarshalAsync with this
    /// view's Game and does not wait. The method logs first and returns whatever the queued lambda
    /// later does. The lambda reads _tiersStates when it runs, not when it is queued.
    /// </summary>
    public void tiersStates_tier_7() 
    {
      Log.Info("Sending event tiersStates tier_7");

      Pulse.ContextMarshaller.MarshalAsync(
        Game, () => 
           _tiersStates.StateMachine.SendEvent(new ParamEvent<string>("tier_7")));
    }

    /// <summary>
    /// Passes the same tier_7 send through ContextMarshaller.Marshal when marshal is true, which is
    /// the default. With false it sends on the calling thread and writes no log line.
    /// </summary>
    public void tiersStates_tier_7_Sync(bool marshal = true) 
    {
      // Only this branch logs. The direct path below skips the Info line, so a direct send does
      // not show up in the log.
      if (marshal)
      {
        Log.Info("Sending event tiersStates tier_7");

        // Marshal is given the same lambda shape as the async variant; only the marshaller method
        // differs.
        Pulse.ContextMarshaller.Marshal(
          Game, () => 
             _tiersStates.StateMachine.SendEvent(new ParamEvent<string>("tier_7")));
      }
      else
      {
        // Sends at once on the current thread. Any exception from SendEvent then reaches the
        // caller directly.
        _tiersStates.StateMachine.SendEvent(new ParamEvent<string>("tier_7"));
      }
    }
    /// <summary>
    /// Same async pattern as tiersStates_tier_7, carrying the tier_6 string. The event name passed
    /// to ParamEvent must match one the _tiersStates state machine handles.
    /// </summary>
    public void tiersStates_tier_6() 
    {
      Log.Info("Sending event tiersStates tier_6");

      Pulse.ContextMarshaller.MarshalAsync(
        Game, () => 
           _tiersStates.StateMachine.SendEvent(new ParamEvent<string>("tier_6")));
    }

    /// <summary>
    /// Blocking or direct counterpart of tiersStates_tier_6. Only marshal=true writes the log line.
    /// </summary>
    public void tiersStates_tier_6_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event tiersStates tier_6");

        Pulse.ContextMarshaller.Marshal(
          Game, () => 
             _tiersStates.StateMachine.SendEvent(new ParamEvent<string>("tier_6")));
      }
      else
      {
        _tiersStates.StateMachine.SendEvent(new ParamEvent<string>("tier_6"));
      }
    }
    /// <summary>
    /// Async send of tier_5 to _tiersStates, queued through MarshalAsync.
    /// </summary>
    public void tiersStates_tier_5() 
    {
      Log.Info("Sending event tiersStates tier_5");

      Pulse.ContextMarshaller.MarshalAsync(
        Game, () => 
           _tiersStates.StateMachine.SendEvent(new ParamEvent<string>("tier_5")));
    }

    /// <summary>
    /// Blocking or direct send of tier_5. With false, the caller runs SendEvent itself and nothing
    /// is logged.
    /// </summary>
    public void tiersStates_tier_5_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event tiersStates tier_5");

        Pulse.ContextMarshaller.Marshal(
          Game, () => 
             _tiersStates.StateMachine.SendEvent(new ParamEvent<string>("tier_5")));
      }
      else
      {
        _tiersStates.StateMachine.SendEvent(new ParamEvent<string>("tier_5"));
      }
    }
    /// <summary>
    /// Async send of tier_4 to _tiersStates.
    /// </summary>
    public void tiersStates_tier_4() 
    {
      Log.Info("Sending event tiersStates tier_4");

      Pulse.ContextMarshaller.MarshalAsync(
        Game, () => 
           _tiersStates.StateMachine.SendEvent(new ParamEvent<string>("tier_4")));
    }

    /// <summary>
    /// Blocking or direct send of tier_4, chosen by marshal.
    /// </summary>
    public void tiersStates_tier_4_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event tiersStates tier_4");

        Pulse.ContextMarshaller.Marshal(
          Game, () => 
             _tiersStates.StateMachine.SendEvent(new ParamEvent<string>("tier_4")));
      }
      else
      {
        _tiersStates.StateMachine.SendEvent(new ParamEvent<string>("tier_4"));
      }
    }
    /// <summary>
    /// Async send of tier_3 to _tiersStates.
    /// </summary>
    public void tiersStates_tier_3() 
    {
      Log.Info("Sending event tiersStates tier_3");

      Pulse.ContextMarshaller.MarshalAsync(
        Game, () => 
           _tiersStates.StateMachine.SendEvent(new ParamEvent<string>("tier_3")));
    }

    /// <summary>
    /// Blocking or direct send of tier_3, chosen by marshal.
    /// </summary>
    public void tiersStates_tier_3_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event tiersStates tier_3");

        Pulse.ContextMarshaller.Marshal(
          Game, () => 
             _tiersStates.StateMachine.SendEvent(new ParamEvent<string>("tier_3")));
      }
      else
      {
        _tiersStates.StateMachine.SendEvent(new ParamEvent<string>("tier_3"));
      }
    }
    /// <summary>
    /// Async send of tier_2 to _tiersStates.
    /// </summary>
    public void tiersStates_tier_2() 
    {
      Log.Info("Sending event tiersStates tier_2");

      Pulse.ContextMarshaller.MarshalAsync(
        Game, () => 
           _tiersStates.StateMachine.SendEvent(new ParamEvent<string>("tier_2")));
    }

    /// <summary>
    /// Blocking or direct send of tier_2, chosen by marshal.
    /// </summary>
    public void tiersStates_tier_2_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event tiersStates tier_2");

        Pulse.ContextMarshaller.Marshal(
          Game, () => 
             _tiersStates.StateMachine.SendEvent(new ParamEvent<string>("tier_2")));
      }
      else
      {
        _tiersStates.StateMachine.SendEvent(new ParamEvent<string>("tier_2"));
      }
    }
    /// <summary>
    /// Async send of tier_1 to _tiersStates.
    /// </summary>
    public void tiersStates_tier_1() 
    {
      Log.Info("Sending event tiersStates tier_1");

      Pulse.ContextMarshaller.MarshalAsync(
        Game, () => 
           _tiersStates.StateMachine.SendEvent(new ParamEvent<string>("tier_1")));
    }

    /// <summary>
    /// Blocking or direct send of tier_1, chosen by marshal.
    /// </summary>
    public void tiersStates_tier_1_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event tiersStates tier_1");

        Pulse.ContextMarshaller.Marshal(
          Game, () => 
             _tiersStates.StateMachine.SendEvent(new ParamEvent<string>("tier_1")));
      }
      else
      {
        _tiersStates.StateMachine.SendEvent(new ParamEvent<string>("tier_1"));
      }
    }
    /// <summary>
    /// Async send of tier_8 to _tiersStates. The tier methods appear in the order 7, 6, 5, 4, 3, 2,
    /// 1, 8, 0, and that order has no effect at run time.
    /// </summary>
    public void tiersStates_tier_8() 
    {
      Log.Info("Sending event tiersStates tier_8");

      Pulse.ContextMarshaller.MarshalAsync(
        Game, () => 
           _tiersStates.StateMachine.SendEvent(new ParamEvent<string>("tier_8")));
    }

    /// <summary>
    /// Blocking or direct send of tier_8, chosen by marshal.
    /// </summary>
    public void tiersStates_tier_8_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event tiersStates tier_8");

        Pulse.ContextMarshaller.Marshal(
          Game, () => 
             _tiersStates.StateMachine.SendEvent(new ParamEvent<string>("tier_8")));
      }
      else
      {
        _tiersStates.StateMachine.SendEvent(new ParamEvent<string>("tier_8"));
      }
    }
    /// <summary>
    /// tier_0 has no matching stone node. The tier events run from tier_0 to tier_8, which makes
    /// nine, while only stoneStatesTier_1 to stoneStatesTier_8 exist.
    /// </summary>
    public void tiersStates_tier_0() 
    {
      Log.Info("Sending event tiersStates tier_0");

      Pulse.ContextMarshaller.MarshalAsync(
        Game, () => 
           _tiersStates.StateMachine.SendEvent(new ParamEvent<string>("tier_0")));
    }

    /// <summary>
    /// Blocking or direct send of tier_0, chosen by marshal.
    /// </summary>
    public void tiersStates_tier_0_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event tiersStates tier_0");

        Pulse.ContextMarshaller.Marshal(
          Game, () => 
             _tiersStates.StateMachine.SendEvent(new ParamEvent<string>("tier_0")));
      }
      else
      {
        _tiersStates.StateMachine.SendEvent(new ParamEvent<string>("tier_0"));
      }
    }
    /// <summary>
    /// Async send of unlock to _lockStates, which is a separate state machine from the stone nodes,
    /// even though they use the same event strings.
    /// </summary>
    public void LockStates_unlock() 
    {
      Log.Info("Sending event LockStates unlock");

      Pulse.ContextMarshaller.MarshalAsync(
        Game, () => 
           _lockStates.StateMachine.SendEvent(new ParamEvent<string>("unlock")));
    }

    /// <summary>
    /// Blocking or direct send of unlock to _lockStates. Only the marshalled branch logs.
    /// </summary>
    public void LockStates_unlock_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event LockStates unlock");

        Pulse.ContextMarshaller.Marshal(
          Game, () => 
             _lockStates.StateMachine.SendEvent(new ParamEvent<string>("unlock")));
      }
      else
      {
        _lockStates.StateMachine.SendEvent(new ParamEvent<string>("unlock"));
      }
    }
    /// <summary>
    /// Async send of lock to _lockStates.
    /// </summary>
    public void LockStates_lock() 
    {
      Log.Info("Sending event LockStates lock");

      Pulse.ContextMarshaller.MarshalAsync(
        Game, () => 
           _lockStates.StateMachine.SendEvent(new ParamEvent<string>("lock")));
    }

    /// <summary>
    /// Blocking or direct send of lock to _lockStates.
    /// </summary>
    public void LockStates_lock_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event LockStates lock");

        Pulse.ContextMarshaller.Marshal(
          Game, () => 
             _lockStates.StateMachine.SendEvent(new ParamEvent<string>("lock")));
      }
      else
      {
        _lockStates.StateMachine.SendEvent(new ParamEvent<string>("lock"));
      }
    }
    /// <summary>
    /// Async send of unlock to the stone node named stoneStatesTier_6. Each stone node has its own
    /// unlock/lock pair, so changing one tier's stone leaves the others untouched.
    /// </summary>
    public void stoneStatesTier_6_unlock() 
    {
      Log.Info("Sending event stoneStatesTier_6 unlock");

      Pulse.ContextMarshaller.MarshalAsync(
        Game, () => 
           _stoneStatesTier_6.StateMachine.SendEvent(new ParamEvent<string>("unlock")));
    }

    /// <summary>
    /// Blocking or direct send of unlock to stoneStatesTier_6.
    /// </summary>
    public void stoneStatesTier_6_unlock_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event stoneStatesTier_6 unlock");

        Pulse.ContextMarshaller.Marshal(
          Game, () => 
             _stoneStatesTier_6.StateMachine.SendEvent(new ParamEvent<string>("unlock")));
      }
      else
      {
        _stoneStatesTier_6.StateMachine.SendEvent(new ParamEvent<string>("unlock"));
      }
    }
    /// <summary>
    /// Async send of lock to stoneStatesTier_6.
    /// </summary>
    public void stoneStatesTier_6_lock() 
    {
      Log.Info("Sending event stoneStatesTier_6 lock");

      Pulse.ContextMarshaller.MarshalAsync(
        Game, () => 
           _stoneStatesTier_6.StateMachine.SendEvent(new ParamEvent<string>("lock")));
    }

    /// <summary>
    /// Blocking or direct send of lock to stoneStatesTier_6.
    /// </summary>
    public void stoneStatesTier_6_lock_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event stoneStatesTier_6 lock");

        Pulse.ContextMarshaller.Marshal(
          Game, () => 
             _stoneStatesTier_6.StateMachine.SendEvent(new ParamEvent<string>("lock")));
      }
      else
      {
        _stoneStatesTier_6.StateMachine.SendEvent(new ParamEvent<string>("lock"));
      }
    }
    /// <summary>
    /// Async send of unlock to stoneStatesTier_1.
    /// </summary>
    public void stoneStatesTier_1_unlock() 
    {
      Log.Info("Sending event stoneStatesTier_1 unlock");

      Pulse.ContextMarshaller.MarshalAsync(
        Game, () => 
           _stoneStatesTier_1.StateMachine.SendEvent(new ParamEvent<string>("unlock")));
    }

    /// <summary>
    /// Blocking or direct send of unlock to stoneStatesTier_1.
    /// </summary>
    public void stoneStatesTier_1_unlock_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event stoneStatesTier_1 unlock");

        Pulse.ContextMarshaller.Marshal(
          Game, () => 
             _stoneStatesTier_1.StateMachine.SendEvent(new ParamEvent<string>("unlock")));
      }
      else
      {
        _stoneStatesTier_1.StateMachine.SendEvent(new ParamEvent<string>("unlock"));
      }
    }
    /// <summary>
    /// Async send of lock to stoneStatesTier_1.
    /// </summary>
    public void stoneStatesTier_1_lock() 
    {
      Log.Info("Sending event stoneStatesTier_1 lock");

      Pulse.ContextMarshaller.MarshalAsync(
        Game, () => 
           _stoneStatesTier_1.StateMachine.SendEvent(new ParamEvent<string>("lock")));
    }

    /// <summary>
    /// Blocking or direct send of lock to stoneStatesTier_1.
    /// </summary>
    public void stoneStatesTier_1_lock_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event stoneStatesTier_1 lock");

        Pulse.ContextMarshaller.Marshal(
          Game, () => 
             _stoneStatesTier_1.StateMachine.SendEvent(new ParamEvent<string>("lock")));
      }
      else
      {
        _stoneStatesTier_1.StateMachine.SendEvent(new ParamEvent<string>("lock"));
      }
    }
    /// <summary>
    /// Async send of unlock to stoneStatesTier_2.
    /// </summary>
    public void stoneStatesTier_2_unlock() 
    {
      Log.Info("Sending event stoneStatesTier_2 unlock");

      Pulse.ContextMarshaller.MarshalAsync(
        Game, () => 
           _stoneStatesTier_2.StateMachine.SendEvent(new ParamEvent<string>("unlock")));
    }

    /// <summary>
    /// Blocking or direct send of unlock to stoneStatesTier_2.
    /// </summary>
    public void stoneStatesTier_2_unlock_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event stoneStatesTier_2 unlock");

        Pulse.ContextMarshaller.Marshal(
          Game, () => 
             _stoneStatesTier_2.StateMachine.SendEvent(new ParamEvent<string>("unlock")));
      }
      else
      {
        _stoneStatesTier_2.StateMachine.SendEvent(new ParamEvent<string>("unlock"));
      }
    }
    /// <summary>
    /// Async send of lock to stoneStatesTier_2.
    /// </summary>
    public void stoneStatesTier_2_lock() 
    {
      Log.Info("Sending event stoneStatesTier_2 lock");

      Pulse.ContextMarshaller.MarshalAsync(
        Game, () => 
           _stoneStatesTier_2.StateMachine.SendEvent(new ParamEvent<string>("lock")));
    }

    /// <summary>
    /// Blocking or direct send of lock to stoneStatesTier_2.
    /// </summary>
    public void stoneStatesTier_2_lock_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event stoneStatesTier_2 lock");

        Pulse.ContextMarshaller.Marshal(
          Game, () => 
             _stoneStatesTier_2.StateMachine.SendEvent(new ParamEvent<string>("lock")));
      }
      else
      {
        _stoneStatesTier_2.StateMachine.SendEvent(new ParamEvent<string>("lock"));
      }
    }
    /// <summary>
    /// Async send of unlock to stoneStatesTier_4.
    /// </summary>
    public void stoneStatesTier_4_unlock() 
    {
      Log.Info("Sending event stoneStatesTier_4 unlock");

      Pulse.ContextMarshaller.MarshalAsync(
        Game, () => 
           _stoneStatesTier_4.StateMachine.SendEvent(new ParamEvent<string>("unlock")));
    }

    /// <summary>
    /// Blocking or direct send of unlock to stoneStatesTier_4.
    /// </summary>
    public void stoneStatesTier_4_unlock_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event stoneStatesTier_4 unlock");

        Pulse.ContextMarshaller.Marshal(
          Game, () => 
             _stoneStatesTier_4.StateMachine.SendEvent(new ParamEvent<string>("unlock")));
      }
      else
      {
        _stoneStatesTier_4.StateMachine.SendEvent(new ParamEvent<string>("unlock"));
      }
    }
    /// <summary>
    /// Async send of lock to stoneStatesTier_4.
    /// </summary>
    public void stoneStatesTier_4_lock() 
    {
      Log.Info("Sending event stoneStatesTier_4 lock");

      Pulse.ContextMarshaller.MarshalAsync(
        Game, () => 
           _stoneStatesTier_4.StateMachine.SendEvent(new ParamEvent<string>("lock")));
    }

    /// <summary>
    /// Blocking or direct send of lock to stoneStatesTier_4.
    /// </summary>
    public void stoneStatesTier_4_lock_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event stoneStatesTier_4 lock");

        Pulse.ContextMarshaller.Marshal(
          Game, () => 
             _stoneStatesTier_4.StateMachine.SendEvent(new ParamEvent<string>("lock")));
      }
      else
      {
        _stoneStatesTier_4.StateMachine.SendEvent(new ParamEvent<string>("lock"));
      }
    }
    /// <summary>
    /// Async send of unlock to stoneStatesTier_3.
    /// </summary>
    public void stoneStatesTier_3_unlock() 
    {
      Log.Info("Sending event stoneStatesTier_3 unlock");

      Pulse.ContextMarshaller.MarshalAsync(
        Game, () => 
           _stoneStatesTier_3.StateMachine.SendEvent(new ParamEvent<string>("unlock")));
    }

    /// <summary>
    /// Blocking or direct send of unlock to stoneStatesTier_3.
    /// </summary>
    public void stoneStatesTier_3_unlock_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event stoneStatesTier_3 unlock");

        Pulse.ContextMarshaller.Marshal(
          Game, () => 
             _stoneStatesTier_3.StateMachine.SendEvent(new ParamEvent<string>("unlock")));
      }
      else
      {
        _stoneStatesTier_3.StateMachine.SendEvent(new ParamEvent<string>("unlock"));
      }
    }
    /// <summary>
    /// Async send of lock to stoneStatesTier_3.
    /// </summary>
    public void stoneStatesTier_3_lock() 
    {
      Log.Info("Sending event stoneStatesTier_3 lock");

      Pulse.ContextMarshaller.MarshalAsync(
        Game, () => 
           _stoneStatesTier_3.StateMachine.SendEvent(new ParamEvent<string>("lock")));
    }

    /// <summary>
    /// Blocking or direct send of lock to stoneStatesTier_3.
    /// </summary>
    public void stoneStatesTier_3_lock_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event stoneStatesTier_3 lock");

        Pulse.ContextMarshaller.Marshal(
          Game, () => 
             _stoneStatesTier_3.StateMachine.SendEvent(new ParamEvent<string>("lock")));
      }
      else
      {
        _stoneStatesTier_3.StateMachine.SendEvent(new ParamEvent<string>("lock"));
      }
    }
    /// <summary>
    /// Async send of unlock to stoneStatesTier_8.
    /// </summary>
    public void stoneStatesTier_8_unlock() 
    {
      Log.Info("Sending event stoneStatesTier_8 unlock");

      Pulse.ContextMarshaller.MarshalAsync(
        Game, () => 
           _stoneStatesTier_8.StateMachine.SendEvent(new ParamEvent<string>("unlock")));
    }

    /// <summary>
    /// Blocking or direct send of unlock to stoneStatesTier_8.
    /// </summary>
    public void stoneStatesTier_8_unlock_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event stoneStatesTier_8 unlock");

        Pulse.ContextMarshaller.Marshal(
          Game, () => 
             _stoneStatesTier_8.StateMachine.SendEvent(new ParamEvent<string>("unlock")));
      }
      else
      {
        _stoneStatesTier_8.StateMachine.SendEvent(new ParamEvent<string>("unlock"));
      }
    }
    /// <summary>
    /// Async send of lock to stoneStatesTier_8.
    /// </summary>
    public void stoneStatesTier_8_lock() 
    {
      Log.Info("Sending event stoneStatesTier_8 lock");

      Pulse.ContextMarshaller.MarshalAsync(
        Game, () => 
           _stoneStatesTier_8.StateMachine.SendEvent(new ParamEvent<string>("lock")));
    }

    /// <summary>
    /// Blocking or direct send of lock to stoneStatesTier_8.
    /// </summary>
    public void stoneStatesTier_8_lock_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event stoneStatesTier_8 lock");

        Pulse.ContextMarshaller.Marshal(
          Game, () => 
             _stoneStatesTier_8.StateMachine.SendEvent(new ParamEvent<string>("lock")));
      }
      else
      {
        _stoneStatesTier_8.StateMachine.SendEvent(new ParamEvent<string>("lock"));
      }
    }
    /// <summary>
    /// Async send of unlock to stoneStatesTier_5.
    /// </summary>
    public void stoneStatesTier_5_unlock() 
    {
      Log.Info("Sending event stoneStatesTier_5 unlock");

      Pulse.ContextMarshaller.MarshalAsync(
        Game, () => 
           _stoneStatesTier_5.StateMachine.SendEvent(new ParamEvent<string>("unlock")));
    }

    /// <summary>
    /// Blocking or direct send of unlock to stoneStatesTier_5.
    /// </summary>
    public void stoneStatesTier_5_unlock_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event stoneStatesTier_5 unlock");

        Pulse.ContextMarshaller.Marshal(
          Game, () => 
             _stoneStatesTier_5.StateMachine.SendEvent(new ParamEvent<string>("unlock")));
      }
      else
      {
        _stoneStatesTier_5.StateMachine.SendEvent(new ParamEvent<string>("unlock"));
      }
    }
    /// <summary>
    /// Async send of lock to stoneStatesTier_5.
    /// </summary>
    public void stoneStatesTier_5_lock() 
    {
      Log.Info("Sending event stoneStatesTier_5 lock");

      Pulse.ContextMarshaller.MarshalAsync(
        Game, () => 
           _stoneStatesTier_5.StateMachine.SendEvent(new ParamEvent<string>("lock")));
    }

    /// <summary>
    /// Blocking or direct send of lock to stoneStatesTier_5.
    /// </summary>
    public void stoneStatesTier_5_lock_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event stoneStatesTier_5 lock");

        Pulse.ContextMarshaller.Marshal(
          Game, () => 
             _stoneStatesTier_5.StateMachine.SendEvent(new ParamEvent<string>("lock")));
      }
      else
      {
        _stoneStatesTier_5.StateMachine.SendEvent(new ParamEvent<string>("lock"));
      }
    }
    /// <summary>
    /// Async send of unlock to stoneStatesTier_7.
    /// </summary>
    public void stoneStatesTier_7_unlock() 
    {
      Log.Info("Sending event stoneStatesTier_7 unlock");

      Pulse.ContextMarshaller.MarshalAsync(
        Game, () => 
           _stoneStatesTier_7.StateMachine.SendEvent(new ParamEvent<string>("unlock")));
    }

    /// <summary>
    /// Blocking or direct send of unlock to stoneStatesTier_7.
    /// </summary>
    public void stoneStatesTier_7_unlock_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event stoneStatesTier_7 unlock");

        Pulse.ContextMarshaller.Marshal(
          Game, () => 
             _stoneStatesTier_7.StateMachine.SendEvent(new ParamEvent<string>("unlock")));
      }
      else
      {
        _stoneStatesTier_7.StateMachine.SendEvent(new ParamEvent<string>("unlock"));
      }
    }
    /// <summary>
    /// Async send of lock to stoneStatesTier_7.
    /// </summary>
    public void stoneStatesTier_7_lock() 
    {
      Log.Info("Sending event stoneStatesTier_7 lock");

      Pulse.ContextMarshaller.MarshalAsync(
        Game, () => 
           _stoneStatesTier_7.StateMachine.SendEvent(new ParamEvent<string>("lock")));
    }

    /// <summary>
    /// Blocking or direct send of lock to stoneStatesTier_7.
    /// </summary>
    public void stoneStatesTier_7_lock_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event stoneStatesTier_7 lock");

        Pulse.ContextMarshaller.Marshal(
          Game, () => 
             _stoneStatesTier_7.StateMachine.SendEvent(new ParamEvent<string>("lock")));
      }
      else
      {
        _stoneStatesTier_7.StateMachine.SendEvent(new ParamEvent<string>("lock"));
      }
    }
    /// <summary>
    /// Sends hover to the button's own state machine. This only drives its visual state and does
    /// not raise Clicked or UnlockForBtnClicked.
    /// </summary>
    public void UnlockForBtn_hover() 
    {
      Log.Info("Sending event UnlockForBtn hover");

      Pulse.ContextMarshaller.MarshalAsync(
        Game, () => 
           _unlockForBtn.StateMachine.SendEvent(new ParamEvent<string>("hover")));
    }

    /// <summary>
    /// Blocking or direct send of hover to _unlockForBtn.
    /// </summary>
    public void UnlockForBtn_hover_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event UnlockForBtn hover");

        Pulse.ContextMarshaller.Marshal(
          Game, () => 
             _unlockForBtn.StateMachine.SendEvent(new ParamEvent<string>("hover")));
      }
      else
      {
        _unlockForBtn.StateMachine.SendEvent(new ParamEvent<string>("hover"));
      }
    }
    /// <summary>
    /// Async send of up to _unlockForBtn.
    /// </summary>
    public void UnlockForBtn_up() 
    {
      Log.Info("Sending event UnlockForBtn up");

      Pulse.ContextMarshaller.MarshalAsync(
        Game, () => 
           _unlockForBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
    }

    /// <summary>
    /// Blocking or direct send of up to _unlockForBtn.
    /// </summary>
    public void UnlockForBtn_up_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event UnlockForBtn up");

        Pulse.ContextMarshaller.Marshal(
          Game, () => 
             _unlockForBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
      }
      else
      {
        _unlockForBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
      }
    }
    /// <summary>
    /// Only _unlockForBtn gets a hide event here. The other three buttons expose just hover, up and
    /// the two click-sound events.
    /// </summary>
    public void UnlockForBtn_hide() 
    {
      Log.Info("Sending event UnlockForBtn hide");

      Pulse.ContextMarshaller.MarshalAsync(
        Game, () => 
           _unlockForBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
    }

    /// <summary>
    /// Blocking or direct send of hide to _unlockForBtn.
    /// </summary>
    public void UnlockForBtn_hide_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event UnlockForBtn hide");

        Pulse.ContextMarshaller.Marshal(
          Game, () => 
             _unlockForBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
      }
      else
      {
        _unlockForBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
      }
    }
    /// <summary>
    /// Async send of click_sound_play to _unlockForBtn. This event and click_sound_default below
    /// form a pair that every button here supports.
    /// </summary>
    public void UnlockForBtn_click_sound_play() 
    {
      Log.Info("Sending event UnlockForBtn click_sound_play");

      Pulse.ContextMarshaller.MarshalAsync(
        Game, () => 
           _unlockForBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
    }

    /// <summary>
    /// Blocking or direct send of click_sound_play to _unlockForBtn.
    /// </summary>
    public void UnlockForBtn_click_sound_play_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event UnlockForBtn click_sound_play");

        Pulse.ContextMarshaller.Marshal(
          Game, () => 
             _unlockForBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
      }
      else
      {
        _unlockForBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
      }
    }
    /// <summary>
    /// Async send of click_sound_default to _unlockForBtn.
    /// </summary>
    public void UnlockForBtn_click_sound_default() 
    {
      Log.Info("Sending event UnlockForBtn click_sound_default");

      Pulse.ContextMarshaller.MarshalAsync(
        Game, () => 
           _unlockForBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
    }

    /// <summary>
    /// Blocking or direct send of click_sound_default to _unlockForBtn.
    /// </summary>
    public void UnlockForBtn_click_sound_default_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event UnlockForBtn click_sound_default");

        Pulse.ContextMarshaller.Marshal(
          Game, () => 
             _unlockForBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
      }
      else
      {
        _unlockForBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
      }
    }
    /// <summary>
    /// Async send of anim to _light, the node found under _tierProgress.
    /// </summary>
    public void light_anim() 
    {
      Log.Info("Sending event light anim");

      Pulse.ContextMarshaller.MarshalAsync(
        Game, () => 
           _light.StateMachine.SendEvent(new ParamEvent<string>("anim")));
    }

    /// <summary>
    /// Blocking or direct send of anim to _light.
    /// </summary>
    public void light_anim_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event light anim");

        Pulse.ContextMarshaller.Marshal(
          Game, () => 
             _light.StateMachine.SendEvent(new ParamEvent<string>("anim")));
      }
      else
      {
        _light.StateMachine.SendEvent(new ParamEvent<string>("anim"));
      }
    }
    /// <summary>
    /// Async send of default to _light.
    /// </summary>
    public void light_default() 
    {
      Log.Info("Sending event light default");

      Pulse.ContextMarshaller.MarshalAsync(
        Game, () => 
           _light.StateMachine.SendEvent(new ParamEvent<string>("default")));
    }

    /// <summary>
    /// Blocking or direct send of default to _light.
    /// </summary>
    public void light_default_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event light default");

        Pulse.ContextMarshaller.Marshal(
          Game, () => 
             _light.StateMachine.SendEvent(new ParamEvent<string>("default")));
      }
      else
      {
        _light.StateMachine.SendEvent(new ParamEvent<string>("default"));
      }
    }
    /// <summary>
    /// Async send of hover to _fAQBtn. Like the other button methods, it only drives the state
    /// machine and never fires a click.
    /// </summary>
    public void FAQBtn_hover() 
    {
      Log.Info("Sending event FAQBtn hover");

      Pulse.ContextMarshaller.MarshalAsync(
        Game, () => 
           _fAQBtn.StateMachine.SendEvent(new ParamEvent<string>("hover")));
    }

    /// <summary>
    /// Blocking or direct send of hover to _fAQBtn.
    /// </summary>
    public void FAQBtn_hover_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event FAQBtn hover");

        Pulse.ContextMarshaller.Marshal(
          Game, () => 
             _fAQBtn.StateMachine.SendEvent(new ParamEvent<string>("hover")));
      }
      else
      {
        _fAQBtn.StateMachine.SendEvent(new ParamEvent<string>("hover"));
      }
    }
    /// <summary>
    /// Async send of up to _fAQBtn.
    /// </summary>
    public void FAQBtn_up() 
    {
      Log.Info("Sending event FAQBtn up");

      Pulse.ContextMarshaller.MarshalAsync(
        Game, () => 
           _fAQBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
    }

    /// <summary>
    /// Blocking or direct send of up to _fAQBtn.
    /// </summary>
    public void FAQBtn_up_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event FAQBtn up");

        Pulse.ContextMarshaller.Marshal(
          Game, () => 
             _fAQBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
      }
      else
      {
        _fAQBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
      }
    }
    /// <summary>
    /// Async send of click_sound_play to _fAQBtn.
    /// </summary>
    public void FAQBtn_click_sound_play() 
    {
      Log.Info("Sending event FAQBtn click_sound_play");

      Pulse.ContextMarshaller.MarshalAsync(
        Game, () => 
           _fAQBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
    }

    /// <summary>
    /// Blocking or direct send of click_sound_play to _fAQBtn.
    /// </summary>
    public void FAQBtn_click_sound_play_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event FAQBtn click_sound_play");

        Pulse.ContextMarshaller.Marshal(
          Game, () => 
             _fAQBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
      }
      else
      {
        _fAQBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
      }
    }
    /// <summary>
    /// Async send of click_sound_default to _fAQBtn.
    /// </summary>
    public void FAQBtn_click_sound_default() 
    {
      Log.Info("Sending event FAQBtn click_sound_default");

      Pulse.ContextMarshaller.MarshalAsync(
        Game, () => 
           _fAQBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
    }

    /// <summary>
    /// Blocking or direct send of click_sound_default to _fAQBtn.
    /// </summary>
    public void FAQBtn_click_sound_default_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event FAQBtn click_sound_default");

        Pulse.ContextMarshaller.Marshal(
          Game, () => 
             _fAQBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
      }
      else
      {
        _fAQBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
      }
    }
    /// <summary>
    /// Async send of hover to _viewBenefitsBtn.
    /// </summary>
    public void ViewBenefitsBtn_hover() 
    {
      Log.Info("Sending event ViewBenefitsBtn hover");

      Pulse.ContextMarshaller.MarshalAsync(
        Game, () => 
           _viewBenefitsBtn.StateMachine.SendEvent(new ParamEvent<string>("hover")));
    }

    /// <summary>
    /// Blocking or direct send of hover to _viewBenefitsBtn.
    /// </summary>
    public void ViewBenefitsBtn_hover_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event ViewBenefitsBtn hover");

        Pulse.ContextMarshaller.Marshal(
          Game, () => 
             _viewBenefitsBtn.StateMachine.SendEvent(new ParamEvent<string>("hover")));
      }
      else
      {
        _viewBenefitsBtn.StateMachine.SendEvent(new ParamEvent<string>("hover"));
      }
    }
    /// <summary>
    /// Async send of up to _viewBenefitsBtn.
    /// </summary>
    public void ViewBenefitsBtn_up() 
    {
      Log.Info("Sending event ViewBenefitsBtn up");

      Pulse.ContextMarshaller.MarshalAsync(
        Game, () => 
           _viewBenefitsBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
    }

    /// <summary>
    /// Blocking or direct send of up to _viewBenefitsBtn.
    /// </summary>
    public void ViewBenefitsBtn_up_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event ViewBenefitsBtn up");

        Pulse.ContextMarshaller.Marshal(
          Game, () => 
             _viewBenefitsBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
      }
      else
      {
        _viewBenefitsBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
      }
    }
    /// <summary>
    /// Async send of click_sound_play to _viewBenefitsBtn.
    /// </summary>
    public void ViewBenefitsBtn_click_sound_play() 
    {
      Log.Info("Sending event ViewBenefitsBtn click_sound_play");

      Pulse.ContextMarshaller.MarshalAsync(
        Game, () => 
           _viewBenefitsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
    }

    /// <summary>
    /// Blocking or direct send of click_sound_play to _viewBenefitsBtn.
    /// </summary>
    public void ViewBenefitsBtn_click_sound_play_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event ViewBenefitsBtn click_sound_play");

        Pulse.ContextMarshaller.Marshal(
          Game, () => 
             _viewBenefitsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
      }
      else
      {
        _viewBenefitsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
      }
    }
    /// <summary>
    /// Async send of click_sound_default to _viewBenefitsBtn.
    /// </summary>
    public void ViewBenefitsBtn_click_sound_default() 
    {
      Log.Info("Sending event ViewBenefitsBtn click_sound_default");

      Pulse.ContextMarshaller.MarshalAsync(
        Game, () => 
           _viewBenefitsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
    }

    /// <summary>
    /// Blocking or direct send of click_sound_default to _viewBenefitsBtn.
    /// </summary>
    public void ViewBenefitsBtn_click_sound_default_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event ViewBenefitsBtn click_sound_default");

        Pulse.ContextMarshaller.Marshal(
          Game, () => 
             _viewBenefitsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
      }
      else
      {
        _viewBenefitsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
      }
    }
    /// <summary>
    /// Async send of hover to _closeBtn.
    /// </summary>
    public void CloseBtn_hover() 
    {
      Log.Info("Sending event CloseBtn hover");

      Pulse.ContextMarshaller.MarshalAsync(
        Game, () => 
           _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hover")));
    }

    /// <summary>
    /// Blocking or direct send of hover to _closeBtn.
    /// </summary>
    public void CloseBtn_hover_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event CloseBtn hover");

        Pulse.ContextMarshaller.Marshal(
          Game, () => 
             _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hover")));
      }
      else
      {
        _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hover"));
      }
    }
    /// <summary>
    /// Async send of up to _closeBtn.
    /// </summary>
    public void CloseBtn_up() 
    {
      Log.Info("Sending event CloseBtn up");

      Pulse.ContextMarshaller.MarshalAsync(
        Game, () => 
           _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
    }

    /// <summary>
    /// Blocking or direct send of up to _closeBtn.
    /// </summary>
    public void CloseBtn_up_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event CloseBtn up");

        Pulse.ContextMarshaller.Marshal(
          Game, () => 
             _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
      }
      else
      {
        _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
      }
    }
    /// <summary>
    /// Async send of click_sound_play to _closeBtn.
    /// </summary>
    public void CloseBtn_click_sound_play() 
    {
      Log.Info("Sending event CloseBtn click_sound_play");

      Pulse.ContextMarshaller.MarshalAsync(
        Game, () => 
           _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
    }

    /// <summary>
    /// Blocking or direct send of click_sound_play to _closeBtn.
    /// </summary>
    public void CloseBtn_click_sound_play_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event CloseBtn click_sound_play");

        Pulse.ContextMarshaller.Marshal(
          Game, () => 
             _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
      }
      else
      {
        _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
      }
    }
    /// <summary>
    /// Async send of click_sound_default to _closeBtn.
    /// </summary>
    public void CloseBtn_click_sound_default() 
    {
      Log.Info("Sending event CloseBtn click_sound_default");

      Pulse.ContextMarshaller.MarshalAsync(
        Game, () => 
           _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
    }

    /// <summary>
    /// Blocking or direct send of click_sound_default to _closeBtn.
    /// </summary>
    public void CloseBtn_click_sound_default_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event CloseBtn click_sound_default");

        Pulse.ContextMarshaller.Marshal(
          Game, () => 
             _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
      }
      else
      {
        _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
      }
    }
    #endregion

    /// <summary>
    /// Raised only by OnUnlockForBtnClicked, which in turn runs only from _unlockForBtn.Clicked.
    /// Handlers take no arguments, so subscribers learn nothing beyond the fact that a click
    /// happened.
    /// </summary>
    public event Action UnlockForBtnClicked;

    /// <summary>
    /// Raised from OnFAQBtnClicked when _fAQBtn reports a click.
    /// </summary>
    public event Action FAQBtnClicked;

    /// <summary>
    /// Raised from OnViewBenefitsBtnClicked when _viewBenefitsBtn reports a click.
    /// </summary>
    public event Action ViewBenefitsBtnClicked;

    /// <summary>
    /// Raised from OnCloseBtnClicked when _closeBtn reports a click.
    /// </summary>
    public event Action CloseBtnClicked;

    /// <summary>
    /// Subscribed to _unlockForBtn.Clicked at the end of InitializeComponent and removed in
    /// Dispose. An override that skips the base call stops UnlockForBtnClicked from being raised.
    /// </summary>
    protected virtual void OnUnlockForBtnClicked()
    {
      Log.Info("UnlockForBtnClicked");

      // Invokes only when at least one handler is attached. With no subscriber, the click is
      // logged and then ignored.
      if (UnlockForBtnClicked != null)
      {
        UnlockForBtnClicked();
      }
    }
    /// <summary>
    /// Same relay pattern as OnUnlockForBtnClicked: log, then raise FAQBtnClicked if anyone
    /// listens.
    /// </summary>
    protected virtual void OnFAQBtnClicked()
    {
      Log.Info("FAQBtnClicked");

      if (FAQBtnClicked != null)
      {
        FAQBtnClicked();
      }
    }
    /// <summary>
    /// Relays _viewBenefitsBtn clicks to ViewBenefitsBtnClicked after logging.
    /// </summary>
    protected virtual void OnViewBenefitsBtnClicked()
    {
      Log.Info("ViewBenefitsBtnClicked");

      if (ViewBenefitsBtnClicked != null)
      {
        ViewBenefitsBtnClicked();
      }
    }
    /// <summary>
    /// Relays _closeBtn clicks to CloseBtnClicked after logging. Closing the view is left to
    /// whoever subscribes.
    /// </summary>
    protected virtual void OnCloseBtnClicked()
    {
      Log.Info("CloseBtnClicked");

      if (CloseBtnClicked != null)
      {
        CloseBtnClicked();
      }
    }
    #endregion
    
    #region Private
    /// <summary>
    /// A single static logger shared by every instance, named after the class by a fixed string. It
    /// is used for the trace lines, event sends and click notices above.
    /// </summary>
    private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("VIPMainVIPViewBase");
    #endregion
  }
}
