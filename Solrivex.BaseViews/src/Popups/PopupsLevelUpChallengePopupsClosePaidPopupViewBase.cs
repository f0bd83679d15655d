/*
 * Wraps a loaded popup scene tree in a node, looks up its named child nodes when constructed, and
 * exposes them as read-only properties. The constructor copies the root's bounds, adds the root as
 * a child and resolves every named node, throwing ViewVerificationException if any is missing.
 * Each public command method sends one fixed string event to one node's state machine. It goes
 * through ContextMarshaller (MarshalAsync, or Marshal in the _Sync form), or calls the state
 * machine directly when marshal is false. Clicks on the two buttons are forwarded through virtual
 * handlers to the public buyBtnClicked and closeBtnClicked events.
 */
using System;
using MetroLog;
using MetroLog.Targets;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Components;
using Pulse.Platform;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
    /// <summary>
    /// Subclasses reach the resolved nodes through the protected fields and can override the click
    /// handlers to change what a click does.
    /// </summary>
    public class PopupsLevelUpChallengePopupsClosePaidPopupViewBase: Node
    {
      
      /// <summary>
      /// The logger name is a fixed string; lifecycle steps log at Trace, while sent events and
      /// clicks log at Info.
      /// </summary>
      private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsLevelUpChallengePopupsClosePaidPopupViewBase");

            /// <summary>
            /// Holds the node passed to the constructor, which is also added as this node's child,
            /// so SceneRoot returns that same attached tree.
            /// </summary>
            protected Node _root;
      public Node SceneRoot
      {
         get { return _root; }
      }

      /// <summary>
      /// Search root for buyBtn, multiplierTxt, priceTxt and closeBtn, and the target of the hide
      /// and show events.
      /// </summary>
      protected Node _modes;
      public Node Modes
      {
         get { return _modes; }
      }

      /// <summary>
      /// Found under Modes; it is the search root for boosterCount, boosterHolder and winTxt, and
      /// it receives the one_booster and regular events.
      /// </summary>
      protected Node _winController;
      public Node WinController
      {
         get { return _winController; }
      }

      protected BitmapTextNode _boosterCount;
      public BitmapTextNode BoosterCount
      {
         get { return _boosterCount; }
      }

      protected Node _boosterHolder;
      public Node BoosterHolder
      {
         get { return _boosterHolder; }
      }

      protected BitmapTextNode _winTxt;
      public BitmapTextNode WinTxt
      {
         get { return _winTxt; }
      }

      protected ButtonNode _buyBtn;
      public ButtonNode BuyBtn
      {
         get { return _buyBtn; }
      }

      protected BitmapTextNode _multiplierTxt;
      public BitmapTextNode MultiplierTxt
      {
         get { return _multiplierTxt; }
      }

      protected BitmapTextNode _priceTxt;
      public BitmapTextNode PriceTxt
      {
         get { return _priceTxt; }
      }

      protected ButtonNode _closeBtn;
      public ButtonNode CloseBtn
      {
         get { return _closeBtn; }
      }

      /// <summary>
      /// Raised with no arguments after the matching button's Clicked fires; when no handler is
      /// attached, a click only writes the log line.
      /// </summary>
      public event Action buyBtnClicked;
      public event Action closeBtnClicked;

      /// <summary>
      /// Order is bounds copied, root attached, then nodes resolved and clicks wired; a failed
      /// lookup throws out of the constructor, so no half-built view is returned.
      /// </summary>
      public PopupsLevelUpChallengePopupsClosePaidPopupViewBase(Node root): base(root.Game, root.ContentManager)
      {
         Log.Trace("Constructor");

         BoundingRect = root.BoundingRect;
         this.AddChild(root);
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
      /// Each lookup starts from an already resolved parent, so _modes must be found before
      /// _winController, and _winController before the three nodes under it. Handlers are attached
      /// only after all nine lookups pass, so a failed lookup leaves no subscriptions behind.
      /// </summary>
      private void InitializeComponent(Node root)
      {
         _root = root;

         _modes = _root.BfSearch<Node>("Modes");
         if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
         
         _winController = _modes.BfSearch<Node>("winController");
         if (_winController == null) throw new ViewVerificationException("Can not find field _winController");
         
         _boosterCount = _winController.BfSearch<BitmapTextNode>("boosterCount");
         if (_boosterCount == null) throw new ViewVerificationException("Can not find field _boosterCount");
         
         _boosterHolder = _winController.BfSearch<Node>("boosterHolder");
         if (_boosterHolder == null) throw new ViewVerificationException("Can not find field _boosterHolder");
         
         _winTxt = _winController.BfSearch<BitmapTextNode>("winTxt");
         if (_winTxt == null) throw new ViewVerificationException("Can not find field _winTxt");
         
         _buyBtn = _modes.BfSearch<ButtonNode>("buyBtn");
         if (_buyBtn == null) throw new ViewVerificationException("Can not find field _buyBtn");
         
         _multiplierTxt = _modes.BfSearch<BitmapTextNode>("multiplierTxt");
         if (_multiplierTxt == null) throw new ViewVerificationException("Can not find field _multiplierTxt");
         
         _priceTxt = _modes.BfSearch<BitmapTextNode>("priceTxt");
         if (_priceTxt == null) throw new ViewVerificationException("Can not find field _priceTxt");
         
         _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
         if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
         _buyBtn.Clicked += OnbuyBtnClicked;
         _closeBtn.Clicked += OncloseBtnClicked;
      }

      /// <summary>
      /// Passes ContextMarshaller.MarshalAsync this node's Game and a lambda that sends hide to
      /// Modes' state machine; the send itself happens inside that lambda.
      /// </summary>
      public void Modes_hide()
      {
         Log.Info("Sending event Modes hide");
         ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
      }

      /// <summary>
      /// With marshal true the same send goes through ContextMarshaller.Marshal; with false
      /// SendEvent runs directly on the calling thread and no log line is written.
      /// </summary>
      public void Modes_hide_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event Modes hide");
            ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
         }
         else
         {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
         }
      }

      public void Modes_show()
      {
         Log.Info("Sending event Modes show");
         ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
      }

      public void Modes_show_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event Modes show");
            ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
         }
         else
         {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
         }
      }

      /// <summary>
      /// Same pattern as the Modes pair, aimed at winController's state machine; one_booster and
      /// regular are the only two events this view sends it.
      /// </summary>
      public void winController_one_booster()
      {
         Log.Info("Sending event winController one_booster");
         ContextMarshaller.MarshalAsync(this.Game, () => _winController.StateMachine.SendEvent(new ParamEvent<string>("one_booster")));
      }

      public void winController_one_booster_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event winController one_booster");
            ContextMarshaller.Marshal(this.Game, () => _winController.StateMachine.SendEvent(new ParamEvent<string>("one_booster")));
         }
         else
         {
            _winController.StateMachine.SendEvent(new ParamEvent<string>("one_booster"));
         }
      }

      public void winController_regular()
      {
         Log.Info("Sending event winController regular");
         ContextMarshaller.MarshalAsync(this.Game, () => _winController.StateMachine.SendEvent(new ParamEvent<string>("regular")));
      }

      public void winController_regular_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event winController regular");
            ContextMarshaller.Marshal(this.Game, () => _winController.StateMachine.SendEvent(new ParamEvent<string>("regular")));
         }
         else
         {
            _winController.StateMachine.SendEvent(new ParamEvent<string>("regular"));
         }
      }

      /// <summary>
      /// Sends play_sound to the buy button's own state machine; this is separate from the Clicked
      /// handler attached in InitializeComponent.
      /// </summary>
      public void buyBtn_play_sound()
      {
         Log.Info("Sending event buyBtn play_sound");
         ContextMarshaller.MarshalAsync(this.Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
      }

      public void buyBtn_play_sound_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event buyBtn play_sound");
            ContextMarshaller.Marshal(this.Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
         }
         else
         {
            _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
         }
      }

      public void buyBtn_stop_sound()
      {
         Log.Info("Sending event buyBtn stop_sound");
         ContextMarshaller.MarshalAsync(this.Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
      }

      public void buyBtn_stop_sound_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event buyBtn stop_sound");
            ContextMarshaller.Marshal(this.Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
         }
         else
         {
            _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
         }
      }

      public void closeBtn_play_sound()
      {
         Log.Info("Sending event closeBtn play_sound");
         ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
      }

      public void closeBtn_play_sound_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event closeBtn play_sound");
            ContextMarshaller.Marshal(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
         }
         else
         {
            _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
         }
      }

      public void closeBtn_stop_sound()
      {
         Log.Info("Sending event closeBtn stop_sound");
         ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
      }

      public void closeBtn_stop_sound_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event closeBtn stop_sound");
            ContextMarshaller.Marshal(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
         }
         else
         {
            _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
         }
      }

      /// <summary>
      /// Attached to _buyBtn.Clicked; an override that skips the base call stops buyBtnClicked from
      /// being raised.
      /// </summary>
      protected virtual void OnbuyBtnClicked()
      {
         Log.Info("buyBtnClicked");
         if (buyBtnClicked != null)
         {
            buyBtnClicked();
         }
      }

      protected virtual void OncloseBtnClicked()
      {
         Log.Info("closeBtnClicked");
         if (closeBtnClicked != null)
         {
            closeBtnClicked();
         }
      }

      /// <summary>
      /// Detaches the two handlers attached in InitializeComponent before Node's own disposal; the
      /// null checks skip any button field that was never set.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         Log.Trace("Dispose");
         if (_buyBtn != null) _buyBtn.Clicked -= OnbuyBtnClicked;
         if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;

         base.Dispose(disposing);
      }
    }

}
