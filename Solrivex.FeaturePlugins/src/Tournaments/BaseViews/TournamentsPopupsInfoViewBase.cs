/*
 * Wraps a loaded scene subtree as an information popup with a close button and a multiline text
 * node. The constructor adopts the root, copies its bounds and resolves modes, closeBtn and
 * exchangeRateText, throwing if any is missing. A close click flows from the button's Clicked
 * event through OncloseBtnClicked to the public closeBtnClicked event. The remaining methods send
 * idle, hide, show, empty or the sound events to a state machine, marshalled through
 * ContextMarshaller or sent directly when a _Sync call passes false.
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
   	/// Exposes the resolved nodes to subclasses through protected fields and to other code through
   	/// read-only properties.
   	/// </summary>
   	public class TournamentsPopupsInfoViewBase : Node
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
       	/// _closeBtn
       	/// </summary>
		protected ButtonNode _closeBtn;

        /// <summary>
       	/// _exchangeRateText
       	/// </summary>
		protected MultilineBitmapTextNode _exchangeRateText;

		public Node SceneRoot => _root; 

		public Node Modes => _modes; 

		public ButtonNode CloseBtn => _closeBtn; 

		/// <summary>
		/// The text node gets no methods here; callers change it through this property or the
		/// protected field.
		/// </summary>
		public MultilineBitmapTextNode ExchangeRateText => _exchangeRateText; 

        /// <summary>
        /// Raised each time closeBtn's Clicked fires; with no subscribers the click goes no
        /// further.
        /// </summary>
        public event Action closeBtnClicked;

         /// <summary>
         /// The root becomes a child before lookups start, and a missing node makes the constructor
         /// throw ViewVerificationException instead of returning.
         /// </summary>
         public TournamentsPopupsInfoViewBase(Node root) : base(root.Game, root.ContentManager)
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
         /// The first lookup uses the lowercase name modes; closeBtn and exchangeRateText are then
         /// searched beneath that node, not from the root. Only closeBtn gets a click handler.
         /// </summary>
         private void InitializeComponent(Node root)
         {
    _root = root; 
    _modes = _root.BfSearch<Node>("modes");
    if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
    _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
    if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
    _exchangeRateText = _modes.BfSearch<MultilineBitmapTextNode>("exchangeRateText");
    if (_exchangeRateText == null) throw new ViewVerificationException("Can not find field _exchangeRateText");
    _closeBtn.Clicked += OncloseBtnClicked;
         }
         
               /// <summary>
               /// This popup's modes node also takes an idle event. It is sent through
               /// ContextMarshaller.MarshalAsync with this view's Game.
               /// </summary>
               public void modes_idle() 
               { 
                   Log.Info("Sending event modes idle"); 
                   ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("idle"))); 
               }
               /// <summary>
               /// marshal true routes through ContextMarshaller.Marshal; marshal false calls
               /// SendEvent on the calling thread without logging. All _Sync methods here share
               /// this shape.
               /// </summary>
               public void modes_idle_Sync(bool marshal = true) 
               { 
               
                   if(marshal)
                   {
                       Log.Info("Sending event modes idle"); 
                       ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("idle"))); 
                   }else
                   {
                        _modes.StateMachine.SendEvent(new ParamEvent<string>("idle")); 
                   }
               } 
               /// <summary>
               /// Sends hide the same way modes_idle sends idle.
               /// </summary>
               public void modes_hide() 
               { 
                   Log.Info("Sending event modes hide"); 
                   ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"))); 
               }
               public void modes_hide_Sync(bool marshal = true) 
               { 
               
                   if(marshal)
                   {
                       Log.Info("Sending event modes hide"); 
                       ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"))); 
                   }else
                   {
                        _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")); 
                   }
               } 
               public void modes_show() 
               { 
                   Log.Info("Sending event modes show"); 
                   ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show"))); 
               }
               public void modes_show_Sync(bool marshal = true) 
               { 
               
                   if(marshal)
                   {
                       Log.Info("Sending event modes show"); 
                       ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show"))); 
                   }else
                   {
                        _modes.StateMachine.SendEvent(new ParamEvent<string>("show")); 
                   }
               } 
               /// <summary>
               /// Sends empty to modes on the same path as the other mode events.
               /// </summary>
               public void modes_empty() 
               { 
                   Log.Info("Sending event modes empty"); 
                   ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("empty"))); 
               }
               public void modes_empty_Sync(bool marshal = true) 
               { 
               
                   if(marshal)
                   {
                       Log.Info("Sending event modes empty"); 
                       ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("empty"))); 
                   }else
                   {
                        _modes.StateMachine.SendEvent(new ParamEvent<string>("empty")); 
                   }
               } 

               /// <summary>
               /// The sound events go to the close button's own state machine rather than to modes.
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
         /// Overrides must call this base method, or closeBtnClicked is not raised.
         /// </summary>
         protected virtual void OncloseBtnClicked()
         {
             Log.Info("closeBtnClicked");
             closeBtnClicked?.Invoke();
         }

         /// <summary>
         /// Removes the click handler before base disposal; the null check covers a field that was
         /// never set.
         /// </summary>
         protected override void Dispose(bool disposing)
         {
             Log.Trace("Dispose"); 
             if(_closeBtn!=null) _closeBtn.Clicked -= OncloseBtnClicked;
             base.Dispose(disposing);
         }

         /// <summary>
         /// Static logger named after the class: Trace for lifecycle calls, Info for event sends
         /// and clicks.
         /// </summary>
         private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("TournamentsPopupsInfoViewBase", null);
    }
}
