/*
 * Wraps a loaded scene tree for a completed-albums popup in a Node and exposes its parts through
 * read-only properties. The constructor attaches the given root as a child, copies its bounds, and
 * finds Modes, then under Modes a prize text, a share checkbox, a collect button and a background
 * node. A missing node throws ViewVerificationException. Public methods send fixed string events
 * to the state machines of Modes, the checkbox, the button and the background, each with a queued
 * form and a _Sync form. Checkbox and button clicks are re-raised as public events, and Dispose
 * unhooks them.
 */
using System;

using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Input;

using Solrivex.Common.View;

using MetroLog;

namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
    /// <summary>
    /// AlbumHlPopupsCompleteAlbumsGen Base Generated View class
    /// </summary>
    public class AlbumHlPopupsCompleteAlbumsViewBase : Node
    {
        #region Constants

        
        #endregion        

        #region Variables

        /// <summary>
        /// A static logger under a fixed name, shared across all instances.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AlbumHlPopupsCompleteAlbumsViewBase");

		protected Node _root;
        /// <summary>
        /// Root
        /// </summary>        
		public Node SceneRoot => _root;        				
		/// <summary>
		/// The root for every later lookup; prizeTxt, ShareChb, collectBtn and bg are searched for
		/// under this node, not under _root.
		/// </summary>
		protected Node _modes;
        /// <summary>
        /// root/Modes		
        /// </summary>        
		public Node Modes => _modes;        				
		protected BitmapTextNode _prizeTxt;
        /// <summary>
        /// root/prizeTxt		
        /// </summary>        
		public BitmapTextNode PrizeTxt => _prizeTxt;        				
		protected CheckBoxNode _shareChb;
        /// <summary>
        /// root/ShareChb		
        /// </summary>        
		public CheckBoxNode ShareChb => _shareChb;        						
		protected ButtonNode _collectBtn;
        /// <summary>
        /// root/collectBtn		
        /// </summary>        
		public ButtonNode CollectBtn => _collectBtn;        				
		/// <summary>
		/// Target of the bg_gold and bg_default events.
		/// </summary>
		protected Node _bg;
        /// <summary>
        /// root/bg		
        /// </summary>        
		public Node Bg => _bg;        				        			
        #endregion

        #region Constructor

        /// <summary>
        /// Bounds are copied and the root added as a child before lookups run. A failed lookup
        /// therefore throws with the root already attached, and before any Clicked handler is
        /// hooked.
        /// </summary>
        public AlbumHlPopupsCompleteAlbumsViewBase(Node root) : base(root.Game, root.ContentManager)
        {
			Log.Trace("Constructor");
			
			// Add the Node to this Node
			BoundingRect = root.BoundingRect;
            this.AddChild(root);

			// Initialize Variables
            InitializeComponent(root);
        }

        /// <summary>
        /// OnInitialize
        /// </summary>
        protected override void OnInitialize()
        {			               
			Log.Trace("OnInitialize");

            // Keeps Node's initialization; subclass overrides should chain to this.
            base.OnInitialize();                       
        }

        protected override void OnDeinitialize()
        {
			Log.Trace("OnDeinitialize");
            
            // Runs Node's own teardown after the trace line.
            base.OnDeinitialize();
        }

        /// <summary>
        /// Initialize Components
        /// </summary>
        /// <param name="root">Root</param>
        private void InitializeComponent(Node root)
        {                        
            _root = root;                                    
            _modes = _root.BfSearch<Node>("Modes");
			if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _prizeTxt = _modes.BfSearch<BitmapTextNode>("prizeTxt");
			if (_prizeTxt == null) throw new ViewVerificationException("Can not find field _prizeTxt");
            _shareChb = _modes.BfSearch<CheckBoxNode>("ShareChb");
			if (_shareChb == null) throw new ViewVerificationException("Can not find field _shareChb");
            _collectBtn = _modes.BfSearch<ButtonNode>("collectBtn");
			if (_collectBtn == null) throw new ViewVerificationException("Can not find field _collectBtn");
            _bg = _modes.BfSearch<Node>("bg");
			if (_bg == null) throw new ViewVerificationException("Can not find field _bg");
            		
			_shareChb.Clicked += OnShareChbClicked;
			_collectBtn.Clicked += OncollectBtnClicked;
        }

        /// <summary>
        /// Hands the "show" send to ContextMarshaller.MarshalAsync; logging happens on the calling
        /// side, before the hand-off.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");

            ContextMarshaller.MarshalAsync(Game, () =>
            { 
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            });
        }
		
        /// <summary>
        /// marshal true routes through ContextMarshaller.Marshal; false sends on the calling thread
        /// with no log line.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event Modes show");

				ContextMarshaller.Marshal(Game, () =>
				{ 
					_modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
				});
			}
			else
			{
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
			
        }

        /// <summary>
        /// Same pattern, sending "default" to Modes.
        /// </summary>
        public void Modes_default()
        {
            Log.Info("Sending event Modes default");

            ContextMarshaller.MarshalAsync(Game, () =>
            { 
                _modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
            });
        }
		
        public void Modes_default_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event Modes default");

				ContextMarshaller.Marshal(Game, () =>
				{ 
					_modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
				});
			}
			else
			{
                _modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
			
        }

        /// <summary>
        /// Sends "up" to the checkbox's state machine.
        /// </summary>
        public void ShareChb_up()
        {
            Log.Info("Sending event ShareChb up");

            ContextMarshaller.MarshalAsync(Game, () =>
            { 
                _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up"));
            });
        }
		
        public void ShareChb_up_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event ShareChb up");

				ContextMarshaller.Marshal(Game, () =>
				{ 
					_shareChb.StateMachine.SendEvent(new ParamEvent<string>("up"));
				});
			}
			else
			{
                _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
			
        }

        /// <summary>
        /// Sends "hide" to the checkbox's state machine.
        /// </summary>
        public void ShareChb_hide()
        {
            Log.Info("Sending event ShareChb hide");

            ContextMarshaller.MarshalAsync(Game, () =>
            { 
                _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            });
        }
		
        public void ShareChb_hide_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event ShareChb hide");

				ContextMarshaller.Marshal(Game, () =>
				{ 
					_shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide"));
				});
			}
			else
			{
                _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
			
        }

        /// <summary>
        /// Sends "play_sound" to the collect button's state machine.
        /// </summary>
        public void collectBtn_play_sound()
        {
            Log.Info("Sending event collectBtn play_sound");

            ContextMarshaller.MarshalAsync(Game, () =>
            { 
                _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            });
        }
		
        public void collectBtn_play_sound_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event collectBtn play_sound");

				ContextMarshaller.Marshal(Game, () =>
				{ 
					_collectBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
				});
			}
			else
			{
                _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
			}
			
        }

        /// <summary>
        /// Sends "stop_sound" to the collect button.
        /// </summary>
        public void collectBtn_stop_sound()
        {
            Log.Info("Sending event collectBtn stop_sound");

            ContextMarshaller.MarshalAsync(Game, () =>
            { 
                _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            });
        }
		
        public void collectBtn_stop_sound_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event collectBtn stop_sound");

				ContextMarshaller.Marshal(Game, () =>
				{ 
					_collectBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
				});
			}
			else
			{
                _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
			}
			
        }

        /// <summary>
        /// The event name is "bg_gold", with the node name as a prefix in the method name, so this
        /// targets the bg node's state machine.
        /// </summary>
        public void bg_bg_gold()
        {
            Log.Info("Sending event bg bg_gold");

            ContextMarshaller.MarshalAsync(Game, () =>
            { 
                _bg.StateMachine.SendEvent(new ParamEvent<string>("bg_gold"));
            });
        }
		
        /// <summary>
        /// Same marshal switch as the other _Sync methods, for "bg_gold".
        /// </summary>
        public void bg_bg_gold_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event bg bg_gold");

				ContextMarshaller.Marshal(Game, () =>
				{ 
					_bg.StateMachine.SendEvent(new ParamEvent<string>("bg_gold"));
				});
			}
			else
			{
                _bg.StateMachine.SendEvent(new ParamEvent<string>("bg_gold"));
			}
			
        }

        /// <summary>
        /// Sends "bg_default" to the bg node, the counterpart of bg_bg_gold.
        /// </summary>
        public void bg_bg_default()
        {
            Log.Info("Sending event bg bg_default");

            ContextMarshaller.MarshalAsync(Game, () =>
            { 
                _bg.StateMachine.SendEvent(new ParamEvent<string>("bg_default"));
            });
        }
		
        /// <summary>
        /// Same marshal switch as the other _Sync methods, for "bg_default".
        /// </summary>
        public void bg_bg_default_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event bg bg_default");

				ContextMarshaller.Marshal(Game, () =>
				{ 
					_bg.StateMachine.SendEvent(new ParamEvent<string>("bg_default"));
				});
			}
			else
			{
                _bg.StateMachine.SendEvent(new ParamEvent<string>("bg_default"));
			}
			
        }        
        #endregion

        #region State Changed       
        #endregion

        #region Signals

        /// <summary>
        /// Raised from OnShareChbClicked with no arguments; handlers read the checkbox through
        /// ShareChb.
        /// </summary>
        public event Action ShareChbClicked;

        public event Action collectBtnClicked;

        /// <summary>
        /// Virtual; an override that doesn't call this base keeps ShareChbClicked from being
        /// raised.
        /// </summary>
        protected virtual void OnShareChbClicked()
        {
            Log.Info("ShareChbClicked");

            // Clicks with no subscribers are only logged.
            if (ShareChbClicked != null)
	        {			
		        ShareChbClicked();
	        }
        }
        /// <summary>
        /// Same forwarding for the collect button's Clicked.
        /// </summary>
        protected virtual void OncollectBtnClicked()
        {
            Log.Info("collectBtnClicked");

            if (collectBtnClicked != null)
	        {			
		        collectBtnClicked();
	        }
        }

        #endregion

        #region Behaviors
				
				
        #endregion

        #region Dispose

        /// <summary>
        /// Dispose
        /// </summary>
        protected override void Dispose(bool disposing)
        {	
			Log.Trace("Dispose");
            
			// Null checks allow disposal after a constructor that failed before these fields were
			// assigned.
			if (_shareChb != null) _shareChb.Clicked -= OnShareChbClicked;
			if (_collectBtn != null) _collectBtn.Clicked -= OncollectBtnClicked;
			
            // Called only after both handlers are detached.
            base.Dispose(disposing);
        }

        #endregion
    }
}
