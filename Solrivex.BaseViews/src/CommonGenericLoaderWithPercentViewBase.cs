/*
 * Wraps a loader scene node that also shows a percentage text. The constructor copies the root's
 * bounding rectangle, adds the root as a child and resolves "Mode" under the root. It then
 * resolves the BitmapTextNode "PercentText" under Mode, throwing ViewVerificationException on the
 * first one missing. The Mode_* methods send "show" and "hide" to Mode's state machine, through
 * ContextMarshaller.MarshalAsync or Marshal, or directly.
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
	public class CommonGenericLoaderWithPercentViewBase : Node
	{
		protected Node _root;
		protected Node _mode;
		protected BitmapTextNode _percentText;
		
		public Node SceneRoot
		{
			get { return _root; }
		}
	
		public Node Mode
		{
			get { return _mode; }
		}
		
		public BitmapTextNode PercentText
		{
			get { return _percentText; }
		}
		
		
		public CommonGenericLoaderWithPercentViewBase(Node root) : base(root.Game, root.ContentManager)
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
		
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CommonGenericLoaderWithPercentViewBase");
		
		
		/// <summary>
		/// PercentText is searched from _mode, so it must be a descendant of Mode and is looked up
		/// only after Mode is found.
		/// </summary>
		void InitializeComponent(Node root)
		{
			_root = root;
			
			_mode = _root.BfSearch<Node>("Mode");
			if (_mode == null)
				throw new ViewVerificationException("Can not find field _mode");
			
			_percentText = _mode.BfSearch<BitmapTextNode>("PercentText");
			if (_percentText == null)
				throw new ViewVerificationException("Can not find field _percentText");
		}
		
		public void Mode_show()
		{
			Log.Info("Sending event Mode show", null);
			ContextMarshaller.MarshalAsync(Game, () => _mode.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}
		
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
		
		/// <summary>
		/// Passing marshal false sends "hide" on the caller's thread with no log entry.
		/// </summary>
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
