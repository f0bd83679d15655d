using System;
using System.Linq.Expressions;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
    /// <summary>
    /// PopupsPopupsConnectToCollectViewBase
    /// </summary>
    public class PopupsPopupsConnectToCollectViewBase : Node 
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPopupsConnectToCollectViewBase");

        
        protected Node _root;
        protected ButtonNode _okBtn;
        protected BitmapTextNode _btnName;
        protected ButtonNode _closeBtn;
        
        /// <summary>
        /// Gets the scene root node.
        /// </summary>
        /// <value>The scene root node.</value>
        public Node SceneRoot { get { return _root; } }
        /// <summary>
        /// Gets the _okBtn node.
        /// </summary>
        /// <value>The _okBtn node.</value>
        public ButtonNode OkBtn { get { return _okBtn; } }
        /// <summary>
        /// Gets the _btnName node.
        /// </summary>
        /// <value>The _btnName node.</value>
        public BitmapTextNode BtnName { get { return _btnName; } }
        /// <summary>
        /// Gets the _closeBtn node.
        /// </summary>
        /// <value>The _closeBtn node.</value>
        public ButtonNode CloseBtn { get { return _closeBtn; } }
        
        /// <summary>
        /// Raised from OnOkBtnClicked each time the confirm button reports a click; it has no
        /// arguments.
        /// </summary>
        public event System.Action OkBtnClicked;
        /// <summary>
        /// Raised from OnCloseBtnClicked each time the close button reports a click.
        /// </summary>
        public event System.Action CloseBtnClicked;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="PopupsPopupsConnectToCollectViewBase"/> class.
        /// </summary>
        public PopupsPopupsConnectToCollectViewBase(Node root)
            : base( root.Game, root.ContentManager) 
        {
            Log.Trace("Constructor");
            
            // Takes the root's bounds so this wrapper covers the same area as the scene it hosts.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            
            // Runs after AddChild so the root is already parented and sized when the nodes are
            // looked up; a missing node throws here and the view is never returned.
            InitializeComponent(root);
        }
        
        protected override void OnInitialize()
        {
            Log.Trace( "OnInitialize" );
            
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace( "OnDeinitialize" );
            
            base.OnDeinitialize();
        }
        
        /// <summary>
        /// Resolves the popup's required nodes by breadth-first name search and fails construction
        /// with ViewVerificationException if any is missing, so later members can use the fields
        /// without null checks. BtnName is searched under OkBtn only, so the label must be a
        /// descendant of that button.
        /// </summary>
        private void InitializeComponent(Node root) 
        {
            _root = root;
            _okBtn = _root.BfSearch<ButtonNode>( "OkBtn" );
            if( _okBtn == null ) throw new ViewVerificationException("Can not find field _okBtn");
            _btnName = _okBtn.BfSearch<BitmapTextNode>( "BtnName" );
            if( _btnName == null ) throw new ViewVerificationException("Can not find field _btnName");
            _closeBtn = _root.BfSearch<ButtonNode>( "CloseBtn" );
            if( _closeBtn == null ) throw new ViewVerificationException("Can not find field _closeBtn");
            
            _okBtn.Clicked += OnOkBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
        }
        
        /// <summary>
        /// Send event click_sound_play to OkBtn.
        /// </summary>
        public void OkBtn_click_sound_play()
        {
            Log.Info("Sending event OkBtn click_sound_play");
            // Queues the event to the game's context thread and returns at once, so the state
            // change may not have happened yet when this method returns.
            ContextMarshaller.MarshalAsync( Game, () => { _okBtn.StateMachine.SendEvent( new ParamEvent<string>("click_sound_play") ); } );
        }

        /// <summary>
        /// Send event click_sound_play to OkBtn in the context thread.
        /// </summary>
        /// <param name="marshal">Optional parameter, default value is true. Marshals event to the context thread.</param>
        public void OkBtn_click_sound_play_Sync(bool marshal = true)
        {
            if( marshal )
            {
                Log.Info("Sending event OkBtn click_sound_play");
                // Blocks until the event has been sent on the context thread, so callers can rely
                // on the state having changed afterwards.
                ContextMarshaller.Marshal( Game, () => { _okBtn.StateMachine.SendEvent( new ParamEvent<string>("click_sound_play") ); } );
            }
            else
            {
                // Sends directly on the calling thread with no log entry; only pass marshal as
                // false when already on the context thread.
                _okBtn.StateMachine.SendEvent( new ParamEvent<string>("click_sound_play" ) );
            }
        }
        
        /// <summary>
        /// Send event click_sound_default to OkBtn.
        /// </summary>
        public void OkBtn_click_sound_default()
        {
            Log.Info("Sending event OkBtn click_sound_default");
            ContextMarshaller.MarshalAsync( Game, () => { _okBtn.StateMachine.SendEvent( new ParamEvent<string>("click_sound_default") ); } );
        }

        /// <summary>
        /// Send event click_sound_default to OkBtn in the context thread.
        /// </summary>
        /// <param name="marshal">Optional parameter, default value is true. Marshals event to the context thread.</param>
        public void OkBtn_click_sound_default_Sync(bool marshal = true)
        {
            if( marshal )
            {
                Log.Info("Sending event OkBtn click_sound_default");
                ContextMarshaller.Marshal( Game, () => { _okBtn.StateMachine.SendEvent( new ParamEvent<string>("click_sound_default") ); } );
            }
            else
            {
                _okBtn.StateMachine.SendEvent( new ParamEvent<string>("click_sound_default" ) );
            }
        }
        
        /// <summary>
        /// Send event hide to CloseBtn.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            // Same queued behaviour as the other non-Sync senders: the hide event reaches the
            // close button's state machine later on the context thread.
            ContextMarshaller.MarshalAsync( Game, () => { _closeBtn.StateMachine.SendEvent( new ParamEvent<string>("hide") ); } );
        }

        /// <summary>
        /// Send event hide to CloseBtn in the context thread.
        /// </summary>
        /// <param name="marshal">Optional parameter, default value is true. Marshals event to the context thread.</param>
        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if( marshal )
            {
                Log.Info("Sending event CloseBtn hide");
                ContextMarshaller.Marshal( Game, () => { _closeBtn.StateMachine.SendEvent( new ParamEvent<string>("hide") ); } );
            }
            else
            {
                _closeBtn.StateMachine.SendEvent( new ParamEvent<string>("hide" ) );
            }
        }
        
        /// <summary>
        /// Send event up to CloseBtn.
        /// </summary>
        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync( Game, () => { _closeBtn.StateMachine.SendEvent( new ParamEvent<string>("up") ); } );
        }

        /// <summary>
        /// Send event up to CloseBtn in the context thread.
        /// </summary>
        /// <param name="marshal">Optional parameter, default value is true. Marshals event to the context thread.</param>
        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if( marshal )
            {
                Log.Info("Sending event CloseBtn up");
                ContextMarshaller.Marshal( Game, () => { _closeBtn.StateMachine.SendEvent( new ParamEvent<string>("up") ); } );
            }
            else
            {
                _closeBtn.StateMachine.SendEvent( new ParamEvent<string>("up" ) );
            }
        }
        
        /// <summary>
        /// Send event click_sound_play to CloseBtn.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync( Game, () => { _closeBtn.StateMachine.SendEvent( new ParamEvent<string>("click_sound_play") ); } );
        }

        /// <summary>
        /// Send event click_sound_play to CloseBtn in the context thread.
        /// </summary>
        /// <param name="marshal">Optional parameter, default value is true. Marshals event to the context thread.</param>
        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if( marshal )
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal( Game, () => { _closeBtn.StateMachine.SendEvent( new ParamEvent<string>("click_sound_play") ); } );
            }
            else
            {
                _closeBtn.StateMachine.SendEvent( new ParamEvent<string>("click_sound_play" ) );
            }
        }
        
        /// <summary>
        /// Send event click_sound_default to CloseBtn.
        /// </summary>
        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync( Game, () => { _closeBtn.StateMachine.SendEvent( new ParamEvent<string>("click_sound_default") ); } );
        }

        /// <summary>
        /// Send event click_sound_default to CloseBtn in the context thread.
        /// </summary>
        /// <param name="marshal">Optional parameter, default value is true. Marshals event to the context thread.</param>
        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if( marshal )
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal( Game, () => { _closeBtn.StateMachine.SendEvent( new ParamEvent<string>("click_sound_default") ); } );
            }
            else
            {
                _closeBtn.StateMachine.SendEvent( new ParamEvent<string>("click_sound_default" ) );
            }
        }

        /// <summary>
        /// Override to react to the confirm button before or instead of raising OkBtnClicked;
        /// calling base keeps the log entry and the event.
        /// </summary>
        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");
            // Copying is not done here, so a handler removed on another thread between the check
            // and the call could leave a null delegate; raise only from the context thread.
            if( OkBtnClicked != null )
            {
                OkBtnClicked();
            }
        }
        /// <summary>
        /// Override to react to the close button; calling base keeps the log entry and raises
        /// CloseBtnClicked.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            if( CloseBtnClicked != null )
            {
                CloseBtnClicked();
            }
        }

        /// <summary>
        /// Unhooks the button handlers before the base dispose so the buttons no longer call into a
        /// disposed view. The null checks cover a construction that threw before all fields were
        /// set.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            
            if( _okBtn != null ) _okBtn.Clicked -= OnOkBtnClicked;
            if( _closeBtn != null ) _closeBtn.Clicked -= OnCloseBtnClicked;
            
            base.Dispose(disposing);
        }
    }
}
