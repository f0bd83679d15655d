/*
 * Wraps a loaded popup scene tree in a node and looks up Modes, then closeBtn, collectBtn and
 * currentLvlTxt beneath it when constructed. If any of these is missing, it throws
 * ViewVerificationException. Public methods send fixed string events (hide, show, play_sound,
 * stop_sound) to one node's state machine. Each goes through ContextMarshaller.MarshalAsync,
 * through ContextMarshaller.Marshal in the _Sync form, or directly when marshal is false. Clicks
 * on the two buttons pass through virtual handlers to the public closeBtnClicked and
 * collectBtnClicked events.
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
    /// Subclasses read the resolved nodes through the protected fields and may override the two
    /// click handlers.
    /// </summary>
    public class PopupsLevelUpChallengePopupsLevelCompletePopupViewBase: Node
    {
      
      private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsLevelUpChallengePopupsLevelCompletePopupViewBase");

            /// <summary>
            /// Holds the constructor's node, which is also attached as this node's child and
            /// returned by SceneRoot.
            /// </summary>
            protected Node _root;
      public Node SceneRoot
      {
         get { return _root; }
      }

      /// <summary>
      /// Parent of all three other looked-up nodes and the target of the hide and show events.
      /// </summary>
      protected Node _modes;
      public Node Modes
      {
         get { return _modes; }
      }

      protected ButtonNode _closeBtn;
      public ButtonNode CloseBtn
      {
         get { return _closeBtn; }
      }

      protected ButtonNode _collectBtn;
      public ButtonNode CollectBtn
      {
         get { return _collectBtn; }
      }

      protected BitmapTextNode _currentLvlTxt;
      public BitmapTextNode CurrentLvlTxt
      {
         get { return _currentLvlTxt; }
      }

      /// <summary>
      /// Raised with no arguments after the matching button's Clicked fires; with no handler
      /// attached, a click only logs.
      /// </summary>
      public event Action closeBtnClicked;
      public event Action collectBtnClicked;

      /// <summary>
      /// Bounds are copied and the root attached before lookups run; a missing node throws out of
      /// the constructor.
      /// </summary>
      public PopupsLevelUpChallengePopupsLevelCompletePopupViewBase(Node root): base(root.Game, root.ContentManager)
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
      /// All three button and text lookups start from _modes, so it must resolve first. Clicked
      /// handlers are attached only after all four lookups succeed, so a failed lookup leaves no
      /// subscriptions.
      /// </summary>
      private void InitializeComponent(Node root)
      {
         _root = root;

         _modes = _root.BfSearch<Node>("Modes");
         if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
         
         _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
         if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
         
         _collectBtn = _modes.BfSearch<ButtonNode>("collectBtn");
         if (_collectBtn == null) throw new ViewVerificationException("Can not find field _collectBtn");
         
         _currentLvlTxt = _modes.BfSearch<BitmapTextNode>("currentLvlTxt");
         if (_currentLvlTxt == null) throw new ViewVerificationException("Can not find field _currentLvlTxt");
         _closeBtn.Clicked += OncloseBtnClicked;
         _collectBtn.Clicked += OncollectBtnClicked;
      }

      /// <summary>
      /// Hands ContextMarshaller.MarshalAsync this node's Game and a lambda that sends hide to
      /// Modes' state machine.
      /// </summary>
      public void Modes_hide()
      {
         Log.Info("Sending event Modes hide");
         ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
      }

      /// <summary>
      /// With marshal true the send goes through ContextMarshaller.Marshal; with false SendEvent is
      /// called directly on the calling thread and nothing is logged.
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
      /// Sends play_sound to the close button's own state machine, separately from its Clicked
      /// handler.
      /// </summary>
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
      /// Same pair of sound events as the close button, sent to the collect button's state machine.
      /// </summary>
      public void collectBtn_play_sound()
      {
         Log.Info("Sending event collectBtn play_sound");
         ContextMarshaller.MarshalAsync(this.Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
      }

      public void collectBtn_play_sound_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event collectBtn play_sound");
            ContextMarshaller.Marshal(this.Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
         }
         else
         {
            _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
         }
      }

      public void collectBtn_stop_sound()
      {
         Log.Info("Sending event collectBtn stop_sound");
         ContextMarshaller.MarshalAsync(this.Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
      }

      public void collectBtn_stop_sound_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event collectBtn stop_sound");
            ContextMarshaller.Marshal(this.Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
         }
         else
         {
            _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
         }
      }

      /// <summary>
      /// Attached to _closeBtn.Clicked; an override that does not call the base method stops
      /// closeBtnClicked from being raised.
      /// </summary>
      protected virtual void OncloseBtnClicked()
      {
         Log.Info("closeBtnClicked");
         if (closeBtnClicked != null)
         {
            closeBtnClicked();
         }
      }

      /// <summary>
      /// Attached to _collectBtn.Clicked; the event is raised only when at least one handler is
      /// attached.
      /// </summary>
      protected virtual void OncollectBtnClicked()
      {
         Log.Info("collectBtnClicked");
         if (collectBtnClicked != null)
         {
            collectBtnClicked();
         }
      }

      /// <summary>
      /// Detaches both handlers attached in InitializeComponent before Node's own disposal; the
      /// null checks skip unset button fields.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         Log.Trace("Dispose");
         if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
         if (_collectBtn != null) _collectBtn.Clicked -= OncollectBtnClicked;

         base.Dispose(disposing);
      }
    }

}
