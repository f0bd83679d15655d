/*
 * Wraps a ready-made scene subtree as a popup view with an OK button, a close button and an icon
 * state node holding a slot name text and a machine icon holder. The constructor parents and sizes
 * the root, then resolves each named node in turn and throws on the first one it cannot find.
 * Clicks pass from each ButtonNode's Clicked event to public events. Public methods send named
 * string events to the iconStates and CloseBtn state machines, and Dispose removes the click
 * handlers again.
 */
using Pulse.Scene;
using Pulse.Components;
using Pulse;
using System;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsOpenGamesItemsopen_games_compensation_inboxViewBase : Node
    {
        /// <summary>
        /// Set in InitializeComponent; OkBtn, iconStates and CloseBtn are searched from this node.
        /// </summary>
        protected Pulse.Scene.Node _root;
        /// <summary>
        /// Static, so all instances share one logger, named after the class.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PopupsOpenGamesItemsopen_games_compensation_inboxViewBase", null);
                                  
        /// <summary>
        /// Resolved first of the five nodes, so a missing OkBtn is reported before any other miss.
        /// </summary>
        protected Pulse.Scene.ButtonNode _okBtn;
        
        public Pulse.Scene.Node SceneRoot { get { return _root; } }
        
        
        /// <summary>
        /// slot_name and MachineIconHolder are searched from this node, so it must be found before
        /// them.
        /// </summary>
        protected Pulse.Scene.Node _iconStates;
        
        public Pulse.Scene.ButtonNode OkBtn { get { return _okBtn; } }
        
        protected Pulse.Scene.BitmapTextNode _slot_name;
        
        public Pulse.Scene.Node IconStates { get { return _iconStates; } }
        
        protected Pulse.Scene.Node _machineIconHolder;
        
        public Pulse.Scene.BitmapTextNode Slot_name { get { return _slot_name; } }
        
        protected Pulse.Scene.ButtonNode _closeBtn;
        
        public Pulse.Scene.Node MachineIconHolder { get { return _machineIconHolder; } }
        
        public Pulse.Scene.ButtonNode CloseBtn { get { return _closeBtn; } }
        
        
        public event System.Action OkBtnClicked;
        
        
        public event System.Action CloseBtnClicked;
        
        
        
        /// <summary>
        /// Copies root's bounds, adds root as a child and then resolves the controls, in that
        /// order. If a lookup throws, the constructor fails after root has already been added.
        /// </summary>
        public PopupsOpenGamesItemsopen_games_compensation_inboxViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager){
            Log.Trace("Constructor");
            // NOTE: Rect property must be set manually.
            // It is left that way because in most cases it does not affect childrens' positions and thus not required for razmetka.
            // It is also impossible to generate code to set it for each type of Node, since each Node has different constructors but usually has some Width and Height constructor arguments.
            BoundingRect = root.BoundingRect;


            AddChild(root);

            InitializeComponent(root);
        }
        #region Overrides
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
        #endregion

        #region Controls query
        /// <summary>
        /// Each lookup throws ViewVerificationException on a miss. The two Clicked subscriptions
        /// come last, so they exist only when all five nodes were found.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
              
              
              
              
            _root = root;
            
            _okBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("OkBtn");
              
            if(_okBtn == null)
              
               throw new ViewVerificationException("Can not find field _okBtn");
            
              
            _iconStates = _root.BfSearch<Pulse.Scene.Node>("iconStates");
              
            if(_iconStates == null)
              
               throw new ViewVerificationException("Can not find field _iconStates");
            
              
            _slot_name = _iconStates.BfSearch<Pulse.Scene.BitmapTextNode>("slot_name");
              
            if(_slot_name == null)
              
               throw new ViewVerificationException("Can not find field _slot_name");
            
              
            _machineIconHolder = _iconStates.BfSearch<Pulse.Scene.Node>("MachineIconHolder");
              
            if(_machineIconHolder == null)
              
               throw new ViewVerificationException("Can not find field _machineIconHolder");
            
              
            _closeBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("CloseBtn");
              
            if(_closeBtn == null)
              
               throw new ViewVerificationException("Can not find field _closeBtn");
            
              
            _okBtn.Clicked += OnOkBtnClicked;
              
            _closeBtn.Clicked += OnCloseBtnClicked;
              
        }
        #endregion
        
        #region Input events
              
        /// <summary>
        /// Logs, then queues the SendEvent call through ContextMarshaller.MarshalAsync and keeps no
        /// result. The lambda reads _iconStates when it runs.
        /// </summary>
        public void iconStates_custom_icon()
        {
            Log.Info("Sending event iconStates custom_icon");
            ContextMarshaller.MarshalAsync(Game, () => _iconStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("custom_icon")));
        }

        /// <summary>
        /// The default marshal=true logs and uses ContextMarshaller.Marshal. Passing false skips
        /// both the log and the marshalling and calls SendEvent on the calling thread.
        /// </summary>
        public void iconStates_custom_icon_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event iconStates custom_icon");
                ContextMarshaller.Marshal(Game, () => _iconStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("custom_icon")));
            }
            else
            {
                _iconStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("custom_icon"));
              
            }
        }
              
        public void iconStates_default_icon()
        {
            Log.Info("Sending event iconStates default_icon");
            ContextMarshaller.MarshalAsync(Game, () => _iconStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default_icon")));
        }

        public void iconStates_default_icon_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event iconStates default_icon");
                ContextMarshaller.Marshal(Game, () => _iconStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default_icon")));
            }
            else
            {
                _iconStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default_icon"));
              
            }
        }
              
        /// <summary>
        /// The close button is the only button here with input methods; the OK button takes no
        /// events.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }

        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
              
            }
        }
              
        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
        }

        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
              
            }
        }
              
        /// <summary>
        /// Sends "hide" to the close button's state machine.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
        }

        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event CloseBtn hide");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
              
            }
        }
              
        /// <summary>
        /// Sends "up" to the close button's state machine. As with the other methods, the Sync form
        /// with marshal false skips ContextMarshaller.
        /// </summary>
        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
        }

        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event CloseBtn up");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
              
            }
        }
        #endregion
        #region OutputEvents
        
        /// <summary>
        /// The null check skips the call when nothing has subscribed. A subclass override must call
        /// base, or OkBtnClicked never fires.
        /// </summary>
        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");
            if(OkBtnClicked != null)
            {
                OkBtnClicked();
            }
        }
        
        
        /// <summary>
        /// Runs from _closeBtn.Clicked and forwards to any CloseBtnClicked subscribers.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            if(CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }
        #endregion
        #region IDisposable
        /// <summary>
        /// Removes both Clicked handlers before base disposal. The null checks cover a button field
        /// that was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if(_okBtn != null)
                _okBtn.Clicked -= OnOkBtnClicked;
            
            if(_closeBtn != null)
                _closeBtn.Clicked -= OnCloseBtnClicked;
            
            
            base.Dispose(disposing);
        }
        #endregion
    }     
}
