/*
 * Wraps a loaded scene subtree as a start popup with a Modes node and one OK button. The
 * constructor adds the given root as a child, then finds Modes under it and okBtn under Modes,
 * throwing ViewVerificationException if either is absent. An OK click is logged and re-raised as
 * okBtnClicked, and Dispose removes that handler. The other methods send show, hide, sound_play or
 * sound_stop to the state machine of Modes or okBtn; the info and end popups send default where
 * this one sends hide.
 */
using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.XmasMagic.BaseViews
{
	public class ChristmasMagicPopupsPopupStart_0ViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(ChristmasMagicPopupsPopupStart_0ViewBase));
	
		protected Node _root;
		protected Node _modes;
		protected ButtonNode _okBtn;
	
		public Node SceneRoot => _root;
		public Node Modes => _modes;
		public ButtonNode OkBtn => _okBtn;
		public event Action okBtnClicked;
	
		public ChristmasMagicPopupsPopupStart_0ViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// okBtn must sit beneath Modes, because it is searched from there; the handler is attached
		/// only after both lookups succeed.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null) throw new ViewVerificationException($"Can not find field {nameof(_modes)}" );
			_okBtn = _modes.BfSearch<ButtonNode>("okBtn");
			if (_okBtn == null) throw new ViewVerificationException($"Can not find field {nameof(_okBtn)}" );
	
			_okBtn.Clicked += OnokBtnClicked;
		}
	
		public void Modes_show()
		{
			Log.Info("Sending event Modes show");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}
	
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
		
		/// <summary>
		/// Sends hide, which this view offers in place of the default event the other popups use;
		/// the _Sync variant below skips marshalling and logging when passed false.
		/// </summary>
		public void Modes_hide()
		{
			Log.Info("Sending event Modes hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
	
		public void Modes_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes hide");
				Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		
		public void okBtn_sound_play()
		{
			Log.Info("Sending event okBtn sound_play");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
		}
	
		public void okBtn_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event okBtn sound_play");
				Pulse.ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
			}
			else
			{
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
			}
		}
		
		public void okBtn_sound_stop()
		{
			Log.Info("Sending event okBtn sound_stop");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
		}
	
		public void okBtn_sound_stop_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event okBtn sound_stop");
				Pulse.ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
			}
			else
			{
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
			}
		}
		

		/// <summary>
		/// Logs every click and raises okBtnClicked only when it has subscribers; an override
		/// without the base call silences the event.
		/// </summary>
		protected virtual void OnokBtnClicked()
		{
			Log.Info("okBtnClicked");
			if (okBtnClicked != null)
			{
				okBtnClicked();
			}
		}

		/// <summary>
		/// Unhooks OnokBtnClicked from the button before base disposal, skipping the step if _okBtn
		/// is null.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
	
			if (_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;
	
			base.Dispose(disposing);
		}
	}
}
