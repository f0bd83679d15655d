/*
 * Wraps a loader scene node in a view node. The constructor copies the root's bounding rectangle,
 * adds the root as a child and uses BfSearch to find "Mode", throwing ViewVerificationException if
 * it is missing. Mode_show and Mode_hide send the string events "show" and "hide" to Mode's state
 * machine through ContextMarshaller.MarshalAsync on Game. Their _Sync variants use
 * ContextMarshaller.Marshal, or send directly when marshal is false.
 */
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;
using System;
using Solrivex.Common.View;
using Solrivex.Common.Controllers;

namespace Solrivex.BaseViews
{
	public class CommonGenericLoaderViewBase : Node
	{
		protected Node _root;
		protected Node _mode;
		
		public Node SceneRoot
		{
			get { return _root; }
		}
	
		public Node Mode
		{
			get { return _mode; }
		}
		
		
		public CommonGenericLoaderViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor", null);
			
			BoundingRect = root.BoundingRect;
			AddChild(root);
			
			InitializeComponent(root);
		}
		
		
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize", null);
			base.OnInitialize();
		}
		
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize", null);
			base.OnDeinitialize();
		}
		
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CommonGenericLoaderViewBase");
		
		
		/// <summary>
		/// This is the only lookup, so a missing "Mode" node is the only way construction fails
		/// here.
		/// </summary>
		void InitializeComponent(Node root)
		{
			_root = root;
			
			_mode = _root.BfSearch<Node>("Mode");
			if (_mode == null)
				throw new ViewVerificationException("Can not find field _mode");
		}
		
		public void Mode_show()
		{
			Log.Info("Sending event Mode show", null);
			ContextMarshaller.MarshalAsync(Game, () => _mode.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}
		
		/// <summary>
		/// With marshal false the event goes straight to the state machine on the caller's thread,
		/// and the log line is skipped.
		/// </summary>
		public void Mode_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Mode show", null);
				ContextMarshaller.Marshal(Game, () => _mode.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
				_mode.StateMachine.SendEvent(new ParamEvent<string>("show"));
		}
		
		public void Mode_hide()
		{
			Log.Info("Sending event Mode hide", null);
			ContextMarshaller.MarshalAsync(Game, () => _mode.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		
		public void Mode_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Mode hide", null);
				ContextMarshaller.Marshal(Game, () => _mode.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
				_mode.StateMachine.SendEvent(new ParamEvent<string>("hide"));
		}
	}
}
