/*
 * Wraps a loaded scene tree for an album reward popup in a Node and gives typed access to its
 * parts. The constructor attaches the given root as a child and copies its bounds. It then finds
 * Modes under the root, and under Modes a share checkbox, a collect button, two bitmap text nodes
 * and an album holder. Public methods send fixed string events to the state machines of Modes, the
 * checkbox and the button, and clicks on the two controls are re-raised as this class's own
 * events. Dispose detaches those click handlers.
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
    /// AlbumHlPopupsAlbumRewardGen Base Generated View class
    /// </summary>
    public class AlbumHlPopupsAlbumRewardViewBase : Node
    {
        #region Constants

        
        #endregion        

        #region Variables

        /// <summary>
        /// One logger is shared by every instance, under a fixed name.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AlbumHlPopupsAlbumRewardViewBase");

		/// <summary>
		/// Assigned once, in InitializeComponent, to the node passed to the constructor; the other
		/// protected fields are filled in the same pass and read through get-only properties.
		/// </summary>
		protected Node _root;
        /// <summary>
        /// Root
        /// </summary>        
		public Node SceneRoot => _root;        				
		/// <summary>
		/// Every later lookup searches under this node, not under _root, so those nodes must sit
		/// inside Modes even where their summaries show a root path.
		/// </summary>
		protected Node _modes;
        /// <summary>
        /// root/Modes		
        /// </summary>        
		public Node Modes => _modes;        				
		protected CheckBoxNode _shareChb;
        /// <summary>
        /// root/shareChb		
        /// </summary>        
		public CheckBoxNode ShareChb => _shareChb;        						
		protected ButtonNode _collectBtn;
        /// <summary>
        /// root/collectBtn		
        /// </summary>        
		public ButtonNode CollectBtn => _collectBtn;        				
		protected BitmapTextNode _prizeTxt;
        /// <summary>
        /// root/prizeTxt		
        /// </summary>        
		public BitmapTextNode PrizeTxt => _prizeTxt;        				
		protected BitmapTextNode _mergeTest;
        /// <summary>
        /// root/mergeTest		
        /// </summary>        
		public BitmapTextNode MergeTest => _mergeTest;        				
		protected Node _albumHolder;
        /// <summary>
        /// root/albumHolder		
        /// </summary>        
		public Node AlbumHolder => _albumHolder;        				        			
        #endregion

        #region Constructor

        /// <summary>
        /// The base gets the root's Game and ContentManager. The root is added as a child before
        /// the lookups run, so if one lookup fails with ViewVerificationException the root is
        /// already attached to this partly built node, and no click handler has been hooked yet.
        /// </summary>
        public AlbumHlPopupsAlbumRewardViewBase(Node root) : base(root.Game, root.ContentManager)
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

            // Keeps Node's own initialization; a subclass override should call this base in turn.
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
            _shareChb = _modes.BfSearch<CheckBoxNode>("ShareChb");
			if (_shareChb == null) throw new ViewVerificationException("Can not find field _shareChb");
            _collectBtn = _modes.BfSearch<ButtonNode>("collectBtn");
			if (_collectBtn == null) throw new ViewVerificationException("Can not find field _collectBtn");
            _prizeTxt = _modes.BfSearch<BitmapTextNode>("prizeTxt");
			if (_prizeTxt == null) throw new ViewVerificationException("Can not find field _prizeTxt");
            _mergeTest = _modes.BfSearch<BitmapTextNode>("mergeTest");
			if (_mergeTest == null) throw new ViewVerificationException("Can not find field _mergeTest");
            _albumHolder = _modes.BfSearch<Node>("albumHolder");
			if (_albumHolder == null) throw new ViewVerificationException("Can not find field _albumHolder");
            		
			_shareChb.Clicked += OnShareChbClicked;
			_collectBtn.Clicked += OncollectBtnClicked;
        }

        /// <summary>
        /// Queues the "show" send through ContextMarshaller.MarshalAsync with Game; the log line is
        /// written on the calling side before the hand-off.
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
        /// With marshal true the send goes through ContextMarshaller.Marshal; with false it runs
        /// directly on the calling thread and is not logged.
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
        /// Same pattern as Modes_show, sending "default" to Modes.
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
        /// Sends "up" to the checkbox's state machine, not to Modes.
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
        /// Sends "hide" to the checkbox's state machine through MarshalAsync.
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
        /// Sound events go to the collect button's own state machine.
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
        /// Counterpart of collectBtn_play_sound, sending "stop_sound".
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
        #endregion

        #region State Changed       
        #endregion

        #region Signals

        /// <summary>
        /// Raised when the checkbox fires Clicked; it carries no arguments, so handlers must read
        /// the checkbox state through ShareChb.
        /// </summary>
        public event Action ShareChbClicked;

        public event Action collectBtnClicked;

        /// <summary>
        /// Virtual so subclasses can react to the click; an override that skips the base call stops
        /// ShareChbClicked from being raised.
        /// </summary>
        protected virtual void OnShareChbClicked()
        {
            Log.Info("ShareChbClicked");

            // With no subscribers a click is only logged.
            if (ShareChbClicked != null)
	        {			
		        ShareChbClicked();
	        }
        }
        /// <summary>
        /// Same forwarding for the collect button; an override has to call the base to keep
        /// collectBtnClicked raised.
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
            
			// The null checks cover a constructor that threw partway, where later fields were
			// never assigned.
			if (_shareChb != null) _shareChb.Clicked -= OnShareChbClicked;
			if (_collectBtn != null) _collectBtn.Clicked -= OncollectBtnClicked;
			
            // Handlers are detached before the base Node disposal runs.
            base.Dispose(disposing);
        }

        #endregion
    }
}
