/*
 * Wraps a prebuilt scene tree for a country-edit popup, resolves six named nodes in it and relays
 * clicks from five of its buttons as plain C# events. The constructor adds the given root as a
 * child of this view and calls InitializeComponent, which first finds every node and then attaches
 * click handlers. The close button's state machine is driven through hover, hide and up helpers.
 * Each helper has a MarshalAsync form and a _Sync form. Dispose detaches the handlers before the
 * base class disposes.
 */
using System;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Components;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
public class PopupsProfileCountryEditViewBase : Node
{
   /// <summary>
   /// One static logger is shared by all instances: Trace records lifecycle steps, and Info records
   /// clicks and state events sent.
   /// </summary>
   private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger<PopupsProfileCountryEditViewBase>();

   // Component fields
   protected Node _root;
   /// <summary>
   /// These fields are set once in InitializeComponent and never reassigned in this class;
   /// subclasses can use them directly or through the read-only properties below.
   /// </summary>
   protected ButtonNode _closeBtn;
   protected ButtonNode _changeCountryDownBtn;
   protected ButtonNode _changeCountryUpBtn;
   protected Node _countryScrollingArea;
   protected ButtonNode _cancelBtn;
   protected ButtonNode _confirmBtn;

   // Component properties
   public Node SceneRoot { get { return _root; } }
   public ButtonNode CloseBtn { get { return _closeBtn; } }
   public ButtonNode ChangeCountryDownBtn { get { return _changeCountryDownBtn; } }
   public ButtonNode ChangeCountryUpBtn { get { return _changeCountryUpBtn; } }
   public Node CountryScrollingArea { get { return _countryScrollingArea; } }
   public ButtonNode CancelBtn { get { return _cancelBtn; } }
   public ButtonNode ConfirmBtn { get { return _confirmBtn; } }

   /// <summary>
   /// Raised from the matching OnXxxBtnClicked handler, inside the button's Clicked callback; no
   /// arguments are passed, so the event a subscriber joined is the only thing that identifies the
   /// button.
   /// </summary>
   public event Action CloseBtnClicked;
   public event Action ChangeCountryDownBtnClicked;
   public event Action ChangeCountryUpBtnClicked;
   public event Action CancelBtnClicked;
   public event Action ConfirmBtnClicked;

   /// <summary>
   /// Create component instance and initialize parameters.
   /// </summary>
   public PopupsProfileCountryEditViewBase(Node root) : base(root.Game, root.ContentManager)
   {
      Log.Trace("Constructor");

      // Bounds come from root before it is attached; because AddChild runs before node lookup,
      // root is already a child when a lookup throws, and a null root fails earlier, in the base
      // constructor arguments.
      BoundingRect = root.BoundingRect;
      AddChild(root);
      InitializeComponent(root);
   }

   /// <summary>
   /// Initialize component. (Auto-generated code).
   /// </summary>
   protected override void OnInitialize()
   {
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
   /// All lookups run before any handler is attached, so a missing or null node throws
   /// ViewVerificationException with nothing subscribed; the message names the field, not the node
   /// name searched.
   /// </summary>
   void InitializeComponent(Node root)
   {
      _root = root;
      
      _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn") ?? throw new ViewVerificationException("Can not find field _closeBtn");
      _changeCountryDownBtn = _root.BfSearch<ButtonNode>("ChangeCountryDownBtn") ?? throw new ViewVerificationException("Can not find field _changeCountryDownBtn");
      _changeCountryUpBtn = _root.BfSearch<ButtonNode>("ChangeCountryUpBtn") ?? throw new ViewVerificationException("Can not find field _changeCountryUpBtn");
      _countryScrollingArea = _root.BfSearch<Node>("CountryScrollingArea") ?? throw new ViewVerificationException("Can not find field _countryScrollingArea");
      _cancelBtn = _root.BfSearch<ButtonNode>("CancelBtn") ?? throw new ViewVerificationException("Can not find field _cancelBtn");
      _confirmBtn = _root.BfSearch<ButtonNode>("ConfirmBtn") ?? throw new ViewVerificationException("Can not find field _confirmBtn");

      _closeBtn.Clicked += OnCloseBtnClicked;
      _changeCountryDownBtn.Clicked += OnChangeCountryDownBtnClicked;
      _changeCountryUpBtn.Clicked += OnChangeCountryUpBtnClicked;
      _cancelBtn.Clicked += OnCancelBtnClicked;
      _confirmBtn.Clicked += OnConfirmBtnClicked;
   }

   public void CloseBtn_hover()
   {
      Log.Info("Sending event CloseBtn hover");
      ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("hover")));
   }

   /// <summary>
   /// With marshal false the event is sent straight on the calling thread and nothing is logged;
   /// with true it goes through ContextMarshaller.Marshal instead of the MarshalAsync call used
   /// above.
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
   /// An override that skips the base call stops the public event; when there are no subscribers
   /// only the log line runs.
   /// </summary>
   protected virtual void OnCloseBtnClicked()
   {
      Log.Info("CloseBtnClicked");
      if (CloseBtnClicked != null) CloseBtnClicked();
   }

   protected virtual void OnChangeCountryDownBtnClicked()
   {
      Log.Info("ChangeCountryDownBtnClicked");
      if (ChangeCountryDownBtnClicked != null) ChangeCountryDownBtnClicked();
   }

   protected virtual void OnChangeCountryUpBtnClicked()
   {
      Log.Info("ChangeCountryUpBtnClicked");
      if (ChangeCountryUpBtnClicked != null) ChangeCountryUpBtnClicked();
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
   /// Unsubscribes before base disposal; the null checks let Dispose run even when a field was
   /// never assigned.
   /// </summary>
   protected override void Dispose(bool disposing)
   {
      Log.Trace("Dispose");
      if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
      if (_changeCountryDownBtn != null) _changeCountryDownBtn.Clicked -= OnChangeCountryDownBtnClicked;
      if (_changeCountryUpBtn != null) _changeCountryUpBtn.Clicked -= OnChangeCountryUpBtnClicked;
      if (_cancelBtn != null) _cancelBtn.Clicked -= OnCancelBtnClicked;
      if (_confirmBtn != null) _confirmBtn.Clicked -= OnConfirmBtnClicked;
      base.Dispose(disposing);
   }
}
}
