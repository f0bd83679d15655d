/*
 * Wraps a sound-effect scene node in a view node. The constructor copies the root's bounding
 * rectangle, adds the root as a child and keeps it in _root. Root_play and Root_stop send the
 * string events "play" and "stop" to the root's own state machine through
 * ContextMarshaller.MarshalAsync on Game. Their _Sync variants use ContextMarshaller.Marshal, or
 * send directly when marshal is false.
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
	public class CommonSFX_PickItemsViewBase : Node
	{
		protected Node _root;
		
		public Node SceneRoot
		{
			get { return _root; }
		}
	
		
		public CommonSFX_PickItemsViewBase(Node root) : base(root.Game, root.ContentManager)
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
		
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CommonSFX_PickItemsViewBase");
		
		
		/// <summary>
		/// No child lookups are made, so unlike views with named children this constructor never
		/// throws ViewVerificationException.
		/// </summary>
		void InitializeComponent(Node root)
		{
			_root = root;
		}
		
		public void Root_play()
		{
			Log.Info("Sending event Root play", null);
			ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("play")));
		}
		
		/// <summary>
		/// With marshal false the event is sent without marshalling and without logging.
		/// </summary>
		public void Root_play_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Root play", null);
				ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("play")));
			}
			else
				_root.StateMachine.SendEvent(new ParamEvent<string>("play"));
		}
		
		public void Root_stop()
		{
			Log.Info("Sending event Root stop", null);
			ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("stop")));
		}
		
		public void Root_stop_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Root stop", null);
				ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("stop")));
			}
			else
				_root.StateMachine.SendEvent(new ParamEvent<string>("stop"));
		}
	}
}
