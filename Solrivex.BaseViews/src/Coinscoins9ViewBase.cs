/*
 * Wraps a scene node in a view node. The constructor copies the root's bounding rectangle, adds
 * the root as its child, then uses BfSearch to find "main" under the root and "end" and "start"
 * under "main". It throws ViewVerificationException at the first lookup that returns null. The
 * Root_* methods send the string events "anim" and "default" to the root's state machine, either
 * through ContextMarshaller or directly.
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
	public class Coinscoins9ViewBase : Node
	{
		protected Node _root;
		protected Node _main;
		protected Node _end;
		protected Node _start;
		
		public Node SceneRoot
		{
			get { return _root; }
		}
	
		public Node Main
		{
			get { return _main; }
		}
		
		public Node End
		{
			get { return _end; }
		}
		
		public Node Start
		{
			get { return _start; }
		}
		
		
		/// <summary>
		/// root must not be null, because root.Game and root.ContentManager are read for the base
		/// constructor before any other step.
		/// </summary>
		public Coinscoins9ViewBase(Node root) : base(root.Game, root.ContentManager)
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
		
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("Coinscoins9ViewBase");
		
		
		/// <summary>
		/// end and start are searched from _main rather than _root, so _main must be resolved first
		/// and both must sit under it.
		/// </summary>
		void InitializeComponent(Node root)
		{
			_root = root;
			
			_main = _root.BfSearch<Node>("main");
			if (_main == null)
				throw new ViewVerificationException("Can not find field _main");
			
			_end = _main.BfSearch<Node>("end");
			if (_end == null)
				throw new ViewVerificationException("Can not find field _end");
			
			_start = _main.BfSearch<Node>("start");
			if (_start == null)
				throw new ViewVerificationException("Can not find field _start");
		}
		
		public void Root_anim()
		{
			Log.Info("Sending event Root anim", null);
			ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("anim")));
		}
		
		/// <summary>
		/// With marshal false the event is sent on the calling thread and nothing is logged.
		/// </summary>
		public void Root_anim_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Root anim", null);
				ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("anim")));
			}
			else
				_root.StateMachine.SendEvent(new ParamEvent<string>("anim"));
		}
		
		public void Root_default()
		{
			Log.Info("Sending event Root default", null);
			ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}
		
		public void Root_default_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Root default", null);
				ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("default")));
			}
			else
				_root.StateMachine.SendEvent(new ParamEvent<string>("default"));
		}
	}
}
