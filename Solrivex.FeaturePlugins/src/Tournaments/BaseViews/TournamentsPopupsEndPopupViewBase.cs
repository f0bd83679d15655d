/*
 * Wraps a loaded scene subtree as a popup view with an ok and a close button. The constructor
 * adopts the root, copies its bounds and resolves Modes, okBtn and closeBtn, throwing if any is
 * missing. Clicks travel from each button's Clicked event through the virtual handlers to the
 * public okBtnClicked and closeBtnClicked events. The other methods send named state-machine
 * events to Modes or to a button, through ContextMarshaller or, in a _Sync call with marshal
 * false, directly on the calling thread.
 */
using System;
using Solrivex.Common;
using Solrivex.Common.Network;
using Solrivex.Common.View;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Components;
using Autofac;
using Newtonsoft.Json;
using reelengine;
using MetroLog;

namespace Solrivex.FeaturePlugins.Tournaments.BaseViews
{
   	/// <summary>
   	/// Subclasses use the protected fields and can override the click handlers; outside code gets
   	/// the read-only properties and the public events.
   	/// </summary>
   	public class TournamentsPopupsEndPopupViewBase : Node
    {
        /// <summary>
       	/// _root
       	/// </summary>
		protected Node _root;

        /// <summary>
       	/// _modes
       	/// </summary>
		protected Node _modes;

        /// <summary>
       	/// _okBtn
       	/// </summary>
		protected ButtonNode _okBtn;

        /// <summary>
       	/// _closeBtn
       	/// </summary>
		protected ButtonNode _closeBtn;

		/// <summary>
		/// Each property returns the node stored by InitializeComponent, so it is non-null once the
		/// constructor has returned.
		/// </summary>
		public Node SceneRoot => _root; 

		public Node Modes => _modes; 

		public ButtonNode OkBtn => _okBtn; 

		public ButtonNode CloseBtn => _closeBtn; 

        /// <summary>
        /// Raised with no arguments each time okBtn's Clicked fires.
        /// </summary>
        public event Action okBtnClicked;

        public event Action closeBtnClicked;

         /// <summary>
         /// Order matters: the root is adopted and lends its bounds before the lookups run, and a
         /// failed lookup throws ViewVerificationException, so the caller never receives a partly
         /// wired view.
         /// </summary>
         public TournamentsPopupsEndPopupViewBase(Node root) : base(root.Game, root.ContentManager)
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
         /// Lookups chain: Modes is searched from the root, then both buttons are searched from
         /// Modes, so they must lie beneath it. Handlers are attached only after all three lookups
         /// succeed.
         /// </summary>
         private void InitializeComponent(Node root)
         {
    _root = root; 
    _modes = _root.BfSearch<Node>("Modes");
    if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
    _okBtn = _modes.BfSearch<ButtonNode>("okBtn");
    if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
    _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
    if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
    _okBtn.Clicked += OnokBtnClicked;
    _closeBtn.Clicked += OncloseBtnClicked;
         }
         
               /// <summary>
               /// Passes the send to ContextMarshaller.MarshalAsync with this view's Game; the
               /// lambda reads _modes when it runs, not when it is created.
               /// </summary>
               public void Modes_hide() 
               { 
                   Log.Info("Sending event Modes hide"); 
                   ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"))); 
               }
               /// <summary>
               /// With marshal true this uses ContextMarshaller.Marshal instead of MarshalAsync;
               /// with marshal false it sends on the calling thread and writes no log line. Every
               /// _Sync method below follows this pattern.
               /// </summary>
               public void Modes_hide_Sync(bool marshal = true) 
               { 
               
                   if(marshal)
                   {
                       Log.Info("Sending event Modes hide"); 
                       ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"))); 
                   }else
                   {
                        _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")); 
                   }
               } 
               /// <summary>
               /// Sends show the same way Modes_hide sends hide.
               /// </summary>
               public void Modes_show() 
               { 
                   Log.Info("Sending event Modes show"); 
                   ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show"))); 
               }
               public void Modes_show_Sync(bool marshal = true) 
               { 
               
                   if(marshal)
                   {
                       Log.Info("Sending event Modes show"); 
                       ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show"))); 
                   }else
                   {
                        _modes.StateMachine.SendEvent(new ParamEvent<string>("show")); 
                   }
               } 
               /// <summary>
               /// Sends empty to Modes on the same path as hide and show.
               /// </summary>
               public void Modes_empty() 
               { 
                   Log.Info("Sending event Modes empty"); 
                   ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("empty"))); 
               }
               public void Modes_empty_Sync(bool marshal = true) 
               { 
               
                   if(marshal)
                   {
                       Log.Info("Sending event Modes empty"); 
                       ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("empty"))); 
                   }else
                   {
                        _modes.StateMachine.SendEvent(new ParamEvent<string>("empty")); 
                   }
               } 

               /// <summary>
               /// The sound events go to okBtn's own state machine, not to Modes.
               /// </summary>
               public void okBtn_play_sound() 
               { 
                   Log.Info("Sending event okBtn play_sound"); 
                   ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"))); 
               }
               public void okBtn_play_sound_Sync(bool marshal = true) 
               { 
               
                   if(marshal)
                   {
                       Log.Info("Sending event okBtn play_sound"); 
                       ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"))); 
                   }else
                   {
                        _okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")); 
                   }
               } 
               public void okBtn_stop_sound() 
               { 
                   Log.Info("Sending event okBtn stop_sound"); 
                   ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"))); 
               }
               public void okBtn_stop_sound_Sync(bool marshal = true) 
               { 
               
                   if(marshal)
                   {
                       Log.Info("Sending event okBtn stop_sound"); 
                       ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"))); 
                   }else
                   {
                        _okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")); 
                   }
               } 

               /// <summary>
               /// closeBtn has its own play_sound and stop_sound pair aimed at its own state
               /// machine.
               /// </summary>
               public void closeBtn_play_sound() 
               { 
                   Log.Info("Sending event closeBtn play_sound"); 
                   ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"))); 
               }
               public void closeBtn_play_sound_Sync(bool marshal = true) 
               { 
               
                   if(marshal)
                   {
                       Log.Info("Sending event closeBtn play_sound"); 
                       ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"))); 
                   }else
                   {
                        _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")); 
                   }
               } 
               public void closeBtn_stop_sound() 
               { 
                   Log.Info("Sending event closeBtn stop_sound"); 
                   ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"))); 
               }
               public void closeBtn_stop_sound_Sync(bool marshal = true) 
               { 
               
                   if(marshal)
                   {
                       Log.Info("Sending event closeBtn stop_sound"); 
                       ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"))); 
                   }else
                   {
                        _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")); 
                   }
               } 

         /// <summary>
         /// An override that skips this base method stops okBtnClicked from being raised.
         /// </summary>
         protected virtual void OnokBtnClicked()
         {
             Log.Info("okBtnClicked");
             // With no subscribers the null-conditional call does nothing.
             okBtnClicked?.Invoke();
         }

         protected virtual void OncloseBtnClicked()
         {
             Log.Info("closeBtnClicked");
             closeBtnClicked?.Invoke();
         }

         /// <summary>
         /// Detaches both click handlers before base disposal so the buttons keep no delegates back
         /// to this view; the null checks skip fields that were never assigned.
         /// </summary>
         protected override void Dispose(bool disposing)
         {
             Log.Trace("Dispose"); 
             if(_okBtn!=null) _okBtn.Clicked -= OnokBtnClicked;
             if(_closeBtn!=null) _closeBtn.Clicked -= OncloseBtnClicked;
             base.Dispose(disposing);
         }

         /// <summary>
         /// One logger per class, shared by all instances: lifecycle calls log at Trace, event
         /// sends and clicks at Info.
         /// </summary>
         private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("TournamentsPopupsEndPopupViewBase", null);
    }
}
