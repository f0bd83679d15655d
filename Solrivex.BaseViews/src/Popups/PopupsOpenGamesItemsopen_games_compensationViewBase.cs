/*
 * Wraps a ready-made scene subtree as a popup view. The constructor adds the given root node as a
 * child and copies its bounds. It then looks up, by name, the icon state node, its slot name text,
 * its machine icon holder and the OK and close buttons, and throws if any is missing. A button
 * click goes from the ButtonNode's Clicked event through a protected virtual handler to a public
 * event. Public methods send named string events into the state machines of the icon node and both
 * buttons, either through ContextMarshaller or directly. Dispose removes the click handlers that
 * InitializeComponent attached.
 */
using Pulse.Scene;
using Pulse.Components;
using Pulse;
using System;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsOpenGamesItemsopen_games_compensationViewBase : Node
    {
        /// <summary>
        /// Root of the wrapped subtree, assigned in InitializeComponent; every lookup starts here,
        /// either directly or through _iconStates.
        /// </summary>
        protected Pulse.Scene.Node _root;
        /// <summary>
        /// Static, so all instances share one logger, named after the class.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PopupsOpenGamesItemsopen_games_compensationViewBase", null);
                                  
        /// <summary>
        /// Search scope for slot_name and MachineIconHolder, and the state machine that receives
        /// custom_icon and default_icon.
        /// </summary>
        protected Pulse.Scene.Node _iconStates;
        
        public Pulse.Scene.Node SceneRoot { get { return _root; } }
        
        
        protected Pulse.Scene.BitmapTextNode _slot_name;
        
        public Pulse.Scene.Node IconStates { get { return _iconStates; } }
        
        protected Pulse.Scene.Node _machineIconHolder;
        
        public Pulse.Scene.BitmapTextNode Slot_name { get { return _slot_name; } }
        
        protected Pulse.Scene.ButtonNode _okBtn;
        
        public Pulse.Scene.Node MachineIconHolder { get { return _machineIconHolder; } }
        
        protected Pulse.Scene.ButtonNode _closeBtn;
        
        public Pulse.Scene.ButtonNode OkBtn { get { return _okBtn; } }
        
        public Pulse.Scene.ButtonNode CloseBtn { get { return _closeBtn; } }
        
        
        
        public event System.Action OkBtnClicked;
        
        
        public event System.Action CloseBtnClicked;
        
        
        
        /// <summary>
        /// The base node is given root's Game and ContentManager. The bounds are copied and root is
        /// parented before the lookups run, so if a lookup throws, the constructor fails with root
        /// already added as a child.
        /// </summary>
        public PopupsOpenGamesItemsopen_games_compensationViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager){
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
        /// The lookups run in a fixed order, and a miss throws ViewVerificationException naming the
        /// field. The Clicked handlers are attached only after all five lookups succeed, so a
        /// layout without CloseBtn fails here and OkBtn gets no handler either. The slot_name and
        /// MachineIconHolder searches start at _iconStates rather than at root.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
              
              
              
              
            _root = root;
            
            _iconStates = _root.BfSearch<Pulse.Scene.Node>("iconStates");
              
            if(_iconStates == null)
              
               throw new ViewVerificationException("Can not find field _iconStates");
            
              
            _slot_name = _iconStates.BfSearch<Pulse.Scene.BitmapTextNode>("slot_name");
              
            if(_slot_name == null)
              
               throw new ViewVerificationException("Can not find field _slot_name");
            
              
            _machineIconHolder = _iconStates.BfSearch<Pulse.Scene.Node>("MachineIconHolder");
              
            if(_machineIconHolder == null)
              
               throw new ViewVerificationException("Can not find field _machineIconHolder");
            
              
            _okBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("OkBtn");
              
            if(_okBtn == null)
              
               throw new ViewVerificationException("Can not find field _okBtn");
            
              
            _closeBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("CloseBtn");
              
            if(_closeBtn == null)
              
               throw new ViewVerificationException("Can not find field _closeBtn");
            
              
            _okBtn.Clicked += OnOkBtnClicked;
              
            _closeBtn.Clicked += OnCloseBtnClicked;
              
        }
        #endregion
        
        #region Input events
              
        /// <summary>
        /// Logs, then passes the SendEvent call to ContextMarshaller.MarshalAsync with this view's
        /// Game and keeps no result. The lambda reads _iconStates when it runs. Every input method
        /// below follows this pattern, each with its own node and event name.
        /// </summary>
        public void iconStates_custom_icon()
        {
            Log.Info("Sending event iconStates custom_icon");
            ContextMarshaller.MarshalAsync(Game, () => _iconStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("custom_icon")));
        }

        /// <summary>
        /// With marshal true (the default), this logs and goes through ContextMarshaller.Marshal
        /// instead of MarshalAsync. With marshal false it writes no log line and calls SendEvent
        /// directly on the calling thread; for example, passing false sends "custom_icon" before
        /// this method returns.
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
              
        /// <summary>
        /// Sends "default_icon" to the same iconStates state machine that custom_icon targets.
        /// </summary>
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
        /// These sound events go to the OK button's own state machine, not to iconStates.
        /// </summary>
        public void OkBtn_click_sound_play()
        {
            Log.Info("Sending event OkBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }

        public void OkBtn_click_sound_play_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event OkBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
              
            }
        }
              
        public void OkBtn_click_sound_default()
        {
            Log.Info("Sending event OkBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
        }

        public void OkBtn_click_sound_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event OkBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
              
            }
        }
              
        /// <summary>
        /// The close button takes four events: hide, up, click_sound_play and click_sound_default.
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
        #endregion
        #region OutputEvents
        
        /// <summary>
        /// Called from _okBtn.Clicked. The null check skips the call when nothing has subscribed to
        /// OkBtnClicked. A subclass that overrides this without calling base stops the public event
        /// from firing.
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
        /// The close button follows the same path: _closeBtn.Clicked, then this handler, then any
        /// CloseBtnClicked subscribers.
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
        /// Removes the handlers before base disposal, so the buttons stop calling into this view.
        /// The null checks let this run even if a button field was never assigned.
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
