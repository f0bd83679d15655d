/*
 * Wraps a sound scene node in a view node. The constructor copies the root's bounding rectangle,
 * adds the root as a child and uses BfSearch to find "BtnClickedSound", throwing
 * ViewVerificationException if it is missing. The BtnClickedSound_* methods send the string events
 * "play" and "stop" to that child's state machine, not to the root's. They go through
 * ContextMarshaller.MarshalAsync or Marshal on Game, or are sent directly.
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
	public class CommonSoundsViewBase : Node
	{
		protected Node _root;
		protected Node _btnClickedSound;
		
		public Node SceneRoot
		{
			get { return _root; }
		}
	
		public Node BtnClickedSound
		{
			get { return _btnClickedSound; }
		}
		
		
		public CommonSoundsViewBase(Node root) : base(root.Game, root.ContentManager)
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
		
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CommonSoundsViewBase");
		
		
		/// <summary>
		/// The lookup runs once during construction, and later event calls reuse the stored
		/// _btnClickedSound.
		/// </summary>
		void InitializeComponent(Node root)
		{
			_root = root;
			
			_btnClickedSound = _root.BfSearch<Node>("BtnClickedSound");
			if (_btnClickedSound == null)
				throw new ViewVerificationException("Can not find field _btnClickedSound");
		}
		
		public void BtnClickedSound_play()
		{
			Log.Info("Sending event BtnClickedSound play", null);
			ContextMarshaller.MarshalAsync(Game, () => _btnClickedSound.StateMachine.SendEvent(new ParamEvent<string>("play")));
		}
		
		/// <summary>
		/// marshal false sends "play" on the calling thread and skips the log line.
		/// </summary>
		public void BtnClickedSound_play_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BtnClickedSound play", null);
				ContextMarshaller.Marshal(Game, () => _btnClickedSound.StateMachine.SendEvent(new ParamEvent<string>("play")));
			}
			else
				_btnClickedSound.StateMachine.SendEvent(new ParamEvent<string>("play"));
		}
		
		public void BtnClickedSound_stop()
		{
			Log.Info("Sending event BtnClickedSound stop", null);
			ContextMarshaller.MarshalAsync(Game, () => _btnClickedSound.StateMachine.SendEvent(new ParamEvent<string>("stop")));
		}
		
		/// <summary>
		/// marshal false sends "stop" on the calling thread and skips the log line.
		/// </summary>
		public void BtnClickedSound_stop_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BtnClickedSound stop", null);
				ContextMarshaller.Marshal(Game, () => _btnClickedSound.StateMachine.SendEvent(new ParamEvent<string>("stop")));
			}
			else
				_btnClickedSound.StateMachine.SendEvent(new ParamEvent<string>("stop"));
		}
	}
}
