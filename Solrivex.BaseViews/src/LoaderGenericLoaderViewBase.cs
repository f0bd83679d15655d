/*
 * Wraps a scene node as a loader view. The constructor takes the root's bounds, adds the root as a
 * child and binds the Mode node under it, throwing ViewVerificationException if Mode is absent.
 * The show and hide methods send those string events to Mode's state machine, through
 * ContextMarshaller or directly. There are no button events, so Dispose only logs.
 */
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Input;
using Pulse.Scene;
using View = Solrivex.Common.View;

namespace Solrivex.BaseViews
{
    public class LoaderGenericLoaderViewBase : Node 
    {
		private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger(nameof(LoaderGenericLoaderViewBase));

		protected Node _root;
		protected Node _mode;
		

        public LoaderGenericLoaderViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// Only Mode is required; when its lookup returns null the constructor throws and the view
		/// is never returned.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			// bind node sceneRoot as _root
			_root = root;
			// bind node mode as _mode
			_mode = _root.BfSearch<Node>("Mode");
			if (_mode == null) throw new View.ViewVerificationException("Can not find field _mode");
		
        }
		
		
		

		
		
		// Expose node sceneRoot
		public Node SceneRoot => _root;
		// Expose node mode
		public Node Mode => _mode;
		

		

		
        
			public void Mode_show()
			{
				Log.Info("Sending event Mode show");
				ContextMarshaller.MarshalAsync(Game, () => _mode.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			
			/// <summary>
			/// Passing false skips both marshalling and the log line and sends show at once on the
			/// caller's thread.
			/// </summary>
			public void Mode_show_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event Mode show");
					ContextMarshaller.Marshal(Game, () => _mode.StateMachine.SendEvent(new ParamEvent<string>("show")));
				}
				else
				{
					_mode.StateMachine.SendEvent(new ParamEvent<string>("show"));
				}
			}
				
			public void Mode_hide()
			{
				Log.Info("Sending event Mode hide");
				ContextMarshaller.MarshalAsync(Game, () => _mode.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			
			public void Mode_hide_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event Mode hide");
					ContextMarshaller.Marshal(Game, () => _mode.StateMachine.SendEvent(new ParamEvent<string>("hide")));
				}
				else
				{
					_mode.StateMachine.SendEvent(new ParamEvent<string>("hide"));
				}
			}
			
        
		

		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			base.Dispose(disposing);
		}
    }

   
}
