/*
 * Wraps a loaded scene subtree as a tournament-over popup with ok and close buttons. Construction
 * adopts the root, takes its bounds and resolves Modes and the two buttons beneath it, throwing
 * ViewVerificationException on any miss. Each button's Clicked event reaches a virtual handler,
 * which raises the matching public event. The other methods send hide, show, empty and sound
 * events to state machines, through ContextMarshaller or, when a _Sync call passes false, on the
 * calling thread.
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
   	/// Subclasses work through the protected fields and overridable click handlers, while other
   	/// code uses the properties and public events.
   	/// </summary>
   	public class TournamentsPopupsTournamentOverPopupViewBase : Node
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
		/// These return the fields set during construction and are non-null once the constructor
		/// has completed.
		/// </summary>
		public Node SceneRoot => _root; 

		public Node Modes => _modes; 

		public ButtonNode OkBtn => _okBtn; 

		public ButtonNode CloseBtn => _closeBtn; 

        /// <summary>
        /// Fires with no arguments after okBtn is clicked.
        /// </summary>
        public event Action okBtnClicked;

        public event Action closeBtnClicked;

         /// <summary>
         /// The root is added as a child and its bounds copied before InitializeComponent, which
         /// throws if the layout lacks a required node, so the constructor never returns a partly
         /// wired view.
         /// </summary>
         public TournamentsPopupsTournamentOverPopupViewBase(Node root) : base(root.Game, root.ContentManager)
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
         /// Modes (capitalised) is found from the root, then okBtn and closeBtn from Modes, so both
         /// buttons must lie under it. The click handlers are hooked only once every lookup has
         /// succeeded.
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
               /// Hands the send to ContextMarshaller.MarshalAsync with this view's Game; _modes is
               /// read when the lambda executes.
               /// </summary>
               public void Modes_hide() 
               { 
                   Log.Info("Sending event Modes hide"); 
                   ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"))); 
               }
               /// <summary>
               /// marshal true uses ContextMarshaller.Marshal; marshal false sends on the calling
               /// thread and skips the log line. Each _Sync method below has this form.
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
               /// Sends show as Modes_hide sends hide.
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
               /// Sends empty to Modes on the same path.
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
               /// Sound events target okBtn's own state machine instead of Modes.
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
               /// The close button gets a matching sound pair, sent to its own state machine.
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
         /// An override that leaves out the base call stops okBtnClicked from firing.
         /// </summary>
         protected virtual void OnokBtnClicked()
         {
             Log.Info("okBtnClicked");
             okBtnClicked?.Invoke();
         }

         /// <summary>
         /// Same rule for closeBtnClicked: overrides must call the base method for the event to be
         /// raised.
         /// </summary>
         protected virtual void OncloseBtnClicked()
         {
             Log.Info("closeBtnClicked");
             closeBtnClicked?.Invoke();
         }

         /// <summary>
         /// Unhooks both handlers before base disposal so neither button keeps a delegate to this
         /// view; null checks skip unassigned fields.
         /// </summary>
         protected override void Dispose(bool disposing)
         {
             Log.Trace("Dispose"); 
             if(_okBtn!=null) _okBtn.Clicked -= OnokBtnClicked;
             if(_closeBtn!=null) _closeBtn.Clicked -= OncloseBtnClicked;
             base.Dispose(disposing);
         }

         /// <summary>
         /// Class-wide logger: Trace for lifecycle calls, Info for event sends and clicks.
         /// </summary>
         private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("TournamentsPopupsTournamentOverPopupViewBase", null);
    }
}
