/*
 * Wraps a loaded scene subtree as an end popup that exposes just the Modes node and a close
 * button. The constructor adds the given root as a child and finds Modes under it and closeBtn
 * under Modes, throwing ViewVerificationException when either is missing. A close-button click is
 * logged and re-raised as closeBtnClicked, and Dispose unhooks it. The other methods send the
 * string events show, default, sound_play or sound_stop to the state machine of Modes or closeBtn,
 * via Pulse.ContextMarshaller or, for the _Sync variants with marshal false, directly.
 */
using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.XmasMagic.BaseViews
{
	public class ChristmasMagicPopupsPopupEndViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(ChristmasMagicPopupsPopupEndViewBase));
	
		protected Node _root;
		protected Node _modes;
		protected ButtonNode _closeBtn;
	
		public Node SceneRoot => _root;
		public Node Modes => _modes;
		public ButtonNode CloseBtn => _closeBtn;
		public event Action closeBtnClicked;
	
		public ChristmasMagicPopupsPopupEndViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// closeBtn is searched from Modes, not from root, so it must lie beneath the Modes node;
		/// the Clicked handler is attached only once both lookups have succeeded.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null) throw new ViewVerificationException($"Can not find field {nameof(_modes)}" );
			_closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
			if (_closeBtn == null) throw new ViewVerificationException($"Can not find field {nameof(_closeBtn)}" );
	
			_closeBtn.Clicked += OncloseBtnClicked;
		}
	
		public void Modes_show()
		{
			Log.Info("Sending event Modes show");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}
	
		/// <summary>
		/// With marshal true, the send goes through ContextMarshaller.Marshal; with false, it runs
		/// on the calling thread without logging. The method above uses MarshalAsync instead.
		/// </summary>
		public void Modes_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes show");
				Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
		
		public void Modes_default()
		{
			Log.Info("Sending event Modes default");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}
	
		public void Modes_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes default");
				Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}
		
		public void closeBtn_sound_play()
		{
			Log.Info("Sending event closeBtn sound_play");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
		}
	
		public void closeBtn_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event closeBtn sound_play");
				Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
			}
		}
		
		public void closeBtn_sound_stop()
		{
			Log.Info("Sending event closeBtn sound_stop");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
		}
	
		public void closeBtn_sound_stop_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event closeBtn sound_stop");
				Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
			}
		}
		

		/// <summary>
		/// An override that skips the base call stops closeBtnClicked from firing, since only this
		/// class can raise it.
		/// </summary>
		protected virtual void OncloseBtnClicked()
		{
			Log.Info("closeBtnClicked");
			if (closeBtnClicked != null)
			{
				closeBtnClicked();
			}
		}

		/// <summary>
		/// Unhooks the click handler before base disposal, skipping the step if _closeBtn is null.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
	
			if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
	
			base.Dispose(disposing);
		}
	}
}
