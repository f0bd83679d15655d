/*
 * Wraps a prebuilt scene tree for a date-edit popup with separate year, month and day pickers. It
 * resolves twelve named nodes, nine buttons and three scrolling areas, and relays each button's
 * click as its own C# event. Construction adds the root as a child of this view, finds every node,
 * and only then attaches handlers. Close-button state helpers send hover, hide or up to its state
 * machine, either through ContextMarshaller or directly. Dispose removes the nine handlers before
 * the base class disposes.
 */
using System;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Components;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
public class PopupsProfileDateEditViewBase : Node
{
   /// <summary>
   /// One static logger is shared by all instances of this popup; Trace records lifecycle steps and
   /// Info records clicks and state events.
   /// </summary>
   private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger<PopupsProfileDateEditViewBase>();

   // Component fields
   protected Node _root;
   /// <summary>
   /// These fields are set once in InitializeComponent and never reassigned in this class, so the
   /// properties below always return the nodes found at construction.
   /// </summary>
   protected ButtonNode _closeBtn;
   protected ButtonNode _changeYearDownBtn;
   protected ButtonNode _changeMonthDownBtn;
   protected ButtonNode _changeDayDownBtn;
   protected ButtonNode _changeYearUpBtn;
   protected ButtonNode _changeMonthUpBtn;
   protected ButtonNode _changeDayUpBtn;
   /// <summary>
   /// The three scrolling areas are only located and exposed; this class attaches no handlers to
   /// them.
   /// </summary>
   protected Node _yearScrollingArea;
   protected Node _dayScrollingArea;
   protected Node _monthScrollingArea;
   protected ButtonNode _cancelBtn;
   protected ButtonNode _confirmBtn;

   // Component properties
   public Node SceneRoot { get { return _root; } }
   public ButtonNode CloseBtn { get { return _closeBtn; } }
   public ButtonNode ChangeYearDownBtn { get { return _changeYearDownBtn; } }
   public ButtonNode ChangeMonthDownBtn { get { return _changeMonthDownBtn; } }
   public ButtonNode ChangeDayDownBtn { get { return _changeDayDownBtn; } }
   public ButtonNode ChangeYearUpBtn { get { return _changeYearUpBtn; } }
   public ButtonNode ChangeMonthUpBtn { get { return _changeMonthUpBtn; } }
   public ButtonNode ChangeDayUpBtn { get { return _changeDayUpBtn; } }
   public Node YearScrollingArea { get { return _yearScrollingArea; } }
   public Node DayScrollingArea { get { return _dayScrollingArea; } }
   public Node MonthScrollingArea { get { return _monthScrollingArea; } }
   public ButtonNode CancelBtn { get { return _cancelBtn; } }
   public ButtonNode ConfirmBtn { get { return _confirmBtn; } }

   /// <summary>
   /// There is one event per button and none carries arguments, so year, month or day and the
   /// direction are known only from which event a subscriber joined.
   /// </summary>
   public event Action CloseBtnClicked;
   public event Action ChangeYearDownBtnClicked;
   public event Action ChangeMonthDownBtnClicked;
   public event Action ChangeDayDownBtnClicked;
   public event Action ChangeYearUpBtnClicked;
   public event Action ChangeMonthUpBtnClicked;
   public event Action ChangeDayUpBtnClicked;
   public event Action CancelBtnClicked;
   public event Action ConfirmBtnClicked;

   /// <summary>
   /// Create component instance and initialize parameters.
   /// </summary>
   public PopupsProfileDateEditViewBase(Node root) : base(root.Game, root.ContentManager)
   {
      Log.Trace("Constructor");

      // Copies root's bounds, then attaches root before node lookup, so a failed lookup leaves
      // root already added; a null root throws in the base constructor arguments first.
      BoundingRect = root.BoundingRect;
      AddChild(root);
      InitializeComponent(root);
   }

   /// <summary>
   /// Initialize component. (Auto-generated code).
   /// </summary>
   protected override void OnInitialize()
   {
      // Adds only a trace line to the base behaviour; node lookup and handler wiring already
      // happened in the constructor.
      Log.Trace("OnInitialize");
      base.OnInitialize();
   }

    /// <summary>
   /// De-initialize component.
   /// </summary>
   protected override void OnDeinitialize()
   {
      Log.Trace("OnDeinitialize");
      base.OnDeinitialize();
   }


   /// <summary>
   /// Lookups run in the order written (note day before month), and the first missing node throws
   /// ViewVerificationException, so only that field is reported and no handler has been attached
   /// yet.
   /// </summary>
   void InitializeComponent(Node root)
   {
      _root = root;
      
      _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn") ?? throw new ViewVerificationException("Can not find field _closeBtn");
      _changeYearDownBtn = _root.BfSearch<ButtonNode>("ChangeYearDownBtn") ?? throw new ViewVerificationException("Can not find field _changeYearDownBtn");
      _changeMonthDownBtn = _root.BfSearch<ButtonNode>("ChangeMonthDownBtn") ?? throw new ViewVerificationException("Can not find field _changeMonthDownBtn");
      _changeDayDownBtn = _root.BfSearch<ButtonNode>("ChangeDayDownBtn") ?? throw new ViewVerificationException("Can not find field _changeDayDownBtn");
      _changeYearUpBtn = _root.BfSearch<ButtonNode>("ChangeYearUpBtn") ?? throw new ViewVerificationException("Can not find field _changeYearUpBtn");
      _changeMonthUpBtn = _root.BfSearch<ButtonNode>("ChangeMonthUpBtn") ?? throw new ViewVerificationException("Can not find field _changeMonthUpBtn");
      _changeDayUpBtn = _root.BfSearch<ButtonNode>("ChangeDayUpBtn") ?? throw new ViewVerificationException("Can not find field _changeDayUpBtn");
      _yearScrollingArea = _root.BfSearch<Node>("YearScrollingArea") ?? throw new ViewVerificationException("Can not find field _yearScrollingArea");
      _dayScrollingArea = _root.BfSearch<Node>("DayScrollingArea") ?? throw new ViewVerificationException("Can not find field _dayScrollingArea");
      _monthScrollingArea = _root.BfSearch<Node>("MonthScrollingArea") ?? throw new ViewVerificationException("Can not find field _monthScrollingArea");
      _cancelBtn = _root.BfSearch<ButtonNode>("CancelBtn") ?? throw new ViewVerificationException("Can not find field _cancelBtn");
      _confirmBtn = _root.BfSearch<ButtonNode>("ConfirmBtn") ?? throw new ViewVerificationException("Can not find field _confirmBtn");

      _closeBtn.Clicked += OnCloseBtnClicked;
      _changeYearDownBtn.Clicked += OnChangeYearDownBtnClicked;
      _changeMonthDownBtn.Clicked += OnChangeMonthDownBtnClicked;
      _changeDayDownBtn.Clicked += OnChangeDayDownBtnClicked;
      _changeYearUpBtn.Clicked += OnChangeYearUpBtnClicked;
      _changeMonthUpBtn.Clicked += OnChangeMonthUpBtnClicked;
      _changeDayUpBtn.Clicked += OnChangeDayUpBtnClicked;
      _cancelBtn.Clicked += OnCancelBtnClicked;
      _confirmBtn.Clicked += OnConfirmBtnClicked;
   }

   public void CloseBtn_hover()
   {
      Log.Info("Sending event CloseBtn hover");
      ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("hover")));
   }

   /// <summary>
   /// Passing false skips both the log and ContextMarshaller and sends on the calling thread; the
   /// default uses ContextMarshaller.Marshal rather than MarshalAsync.
   /// </summary>
   public void CloseBtn_hover_Sync(bool marshal = true)
   {
      if (marshal) { 
        Log.Info("Sending event CloseBtn hover"); 
        ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("hover"))); 
      }
      else {
        _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("hover"));
      }
   }
   /// <summary>
   /// Only the close button has state helpers here; other buttons' state machines are reached
   /// through the ButtonNode properties.
   /// </summary>
   public void CloseBtn_hide()
   {
      Log.Info("Sending event CloseBtn hide");
      ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("hide")));
   }

   public void CloseBtn_hide_Sync(bool marshal = true)
   {
      if (marshal) { 
        Log.Info("Sending event CloseBtn hide"); 
        ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("hide"))); 
      }
      else {
        _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("hide"));
      }
   }
   public void CloseBtn_up()
   {
      Log.Info("Sending event CloseBtn up");
      ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("up")));
   }

   public void CloseBtn_up_Sync(bool marshal = true)
   {
      if (marshal) { 
        Log.Info("Sending event CloseBtn up"); 
        ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("up"))); 
      }
      else {
        _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("up"));
      }
   }

   /// <summary>
   /// Each handler logs, then raises its event if anyone subscribed; an override must call base to
   /// keep the public event firing.
   /// </summary>
   protected virtual void OnCloseBtnClicked()
   {
      Log.Info("CloseBtnClicked");
      if (CloseBtnClicked != null) CloseBtnClicked();
   }

   protected virtual void OnChangeYearDownBtnClicked()
   {
      Log.Info("ChangeYearDownBtnClicked");
      if (ChangeYearDownBtnClicked != null) ChangeYearDownBtnClicked();
   }

   protected virtual void OnChangeMonthDownBtnClicked()
   {
      Log.Info("ChangeMonthDownBtnClicked");
      if (ChangeMonthDownBtnClicked != null) ChangeMonthDownBtnClicked();
   }

   protected virtual void OnChangeDayDownBtnClicked()
   {
      Log.Info("ChangeDayDownBtnClicked");
      if (ChangeDayDownBtnClicked != null) ChangeDayDownBtnClicked();
   }

   protected virtual void OnChangeYearUpBtnClicked()
   {
      Log.Info("ChangeYearUpBtnClicked");
      if (ChangeYearUpBtnClicked != null) ChangeYearUpBtnClicked();
   }

   protected virtual void OnChangeMonthUpBtnClicked()
   {
      Log.Info("ChangeMonthUpBtnClicked");
      if (ChangeMonthUpBtnClicked != null) ChangeMonthUpBtnClicked();
   }

   protected virtual void OnChangeDayUpBtnClicked()
   {
      Log.Info("ChangeDayUpBtnClicked");
      if (ChangeDayUpBtnClicked != null) ChangeDayUpBtnClicked();
   }

   protected virtual void OnCancelBtnClicked()
   {
      Log.Info("CancelBtnClicked");
      if (CancelBtnClicked != null) CancelBtnClicked();
   }

   protected virtual void OnConfirmBtnClicked()
   {
      Log.Info("ConfirmBtnClicked");
      if (ConfirmBtnClicked != null) ConfirmBtnClicked();
   }

   /// <summary>
   /// Detaches handlers before base disposal so the buttons hold no callbacks into this view; the
   /// null checks let it run even if a field was never set.
   /// </summary>
   protected override void Dispose(bool disposing)
   {
      Log.Trace("Dispose");
      if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
      if (_changeYearDownBtn != null) _changeYearDownBtn.Clicked -= OnChangeYearDownBtnClicked;
      if (_changeMonthDownBtn != null) _changeMonthDownBtn.Clicked -= OnChangeMonthDownBtnClicked;
      if (_changeDayDownBtn != null) _changeDayDownBtn.Clicked -= OnChangeDayDownBtnClicked;
      if (_changeYearUpBtn != null) _changeYearUpBtn.Clicked -= OnChangeYearUpBtnClicked;
      if (_changeMonthUpBtn != null) _changeMonthUpBtn.Clicked -= OnChangeMonthUpBtnClicked;
      if (_changeDayUpBtn != null) _changeDayUpBtn.Clicked -= OnChangeDayUpBtnClicked;
      if (_cancelBtn != null) _cancelBtn.Clicked -= OnCancelBtnClicked;
      if (_confirmBtn != null) _confirmBtn.Clicked -= OnConfirmBtnClicked;
      base.Dispose(disposing);
   }
}
}
