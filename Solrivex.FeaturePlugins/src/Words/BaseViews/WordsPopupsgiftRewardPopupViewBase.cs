/*
 * Adopts a loaded popup subtree as a view node. It finds Modes under the root, then the PrizeTxt
 * text node and the okBtn and closeBtn buttons under Modes. Clicks on the two buttons are relayed
 * through protected virtual handlers to the okBtnClicked and closeBtnClicked events. Paired
 * methods send "show" and "hide" to the Modes state machine and sound events to each button's
 * state machine. Dispose detaches both click handlers before the base node is disposed.
 */
using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Words.BaseViews
{
	public class WordsPopupsgiftRewardPopupViewBase : Node
	{
		protected Node _root;
		protected Node _modes;
		/// <summary>
		/// Exposed through PrizeTxt. This class only locates the node and never writes its text, so
		/// any prize text has to be set by other code.
		/// </summary>
		protected BitmapTextNode _prizeTxt;
		protected ButtonNode _okBtn;
		protected ButtonNode _closeBtn;

		/// <summary>
		/// Static logger shared by all instances, with Trace for lifecycle steps and Info for sends
		/// and clicks.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("WordsPopupsgiftRewardPopupViewBase");

		public Node SceneRoot => _root;

		public Node Modes => _modes;
		public BitmapTextNode PrizeTxt => _prizeTxt;
		public ButtonNode OkBtn => _okBtn;
		public ButtonNode CloseBtn => _closeBtn;

		public event Action okBtnClicked;
		public event Action closeBtnClicked;

		/// <summary>
		/// Inherits root's Game and ContentManager, matches its BoundingRect, adds it as a child,
		/// and then resolves and wires the named nodes.
		/// </summary>
		public WordsPopupsgiftRewardPopupViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// Lookups below Modes run only after Modes is found. Any missing node throws
		/// ViewVerificationException, and handlers are attached only once all four lookups have
		/// passed.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null) throw new ViewVerificationException($"Can not find field _modes");
			_prizeTxt = _modes.BfSearch<BitmapTextNode>("PrizeTxt");
			if (_prizeTxt == null) throw new ViewVerificationException($"Can not find field _prizeTxt");
			_okBtn = _modes.BfSearch<ButtonNode>("okBtn");
			if (_okBtn == null) throw new ViewVerificationException($"Can not find field _okBtn");
			_closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
			if (_closeBtn == null) throw new ViewVerificationException($"Can not find field _closeBtn");
			_okBtn.Clicked += OnokBtnClicked;
			_closeBtn.Clicked += OncloseBtnClicked;
		}

		//State machine events

		public void Modes_hide()
		{
			Log.Info("Sending event Modes hide");
			Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		/// <summary>
		/// With marshal true, the send is logged and passed to Game.Marshal. With marshal false,
		/// "hide" goes out on the calling thread without a log entry.
		/// </summary>
		public  void Modes_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes hide");
				Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		public void Modes_show()
		{
			Log.Info("Sending event Modes show");
			Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}

		public  void Modes_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes show");
				Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}

		/// <summary>
		/// okBtn and closeBtn are sent only play_sound and stop_sound, unlike Modes, which is sent
		/// show and hide.
		/// </summary>
		public void okBtn_play_sound()
		{
			Log.Info("Sending event okBtn play_sound");
			Game.MarshalAsync(() => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
		}

		public  void okBtn_play_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event okBtn play_sound");
				Game.Marshal(() => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
			}
			else
			{
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
			}
		}

		public void okBtn_stop_sound()
		{
			Log.Info("Sending event okBtn stop_sound");
			Game.MarshalAsync(() => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
		}

		public  void okBtn_stop_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event okBtn stop_sound");
				Game.Marshal(() => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
			}
			else
			{
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
			}
		}

		public void closeBtn_play_sound()
		{
			Log.Info("Sending event closeBtn play_sound");
			Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
		}

		public  void closeBtn_play_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event closeBtn play_sound");
				Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
			}
		}

		public void closeBtn_stop_sound()
		{
			Log.Info("Sending event closeBtn stop_sound");
			Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
		}

		public  void closeBtn_stop_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event closeBtn stop_sound");
				Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
			}
		}

		//Events

		protected virtual void OnokBtnClicked()
		{
			Log.Info("okBtnClicked");
			// Reached from _okBtn.Clicked. It returns without raising when there are no
			// subscribers, and an override that skips base suppresses the event.
			if(okBtnClicked != null)
			{
				okBtnClicked();
			}
		}

		protected virtual void OncloseBtnClicked()
		{
			Log.Info("closeBtnClicked");
			if(closeBtnClicked != null)
			{
				closeBtnClicked();
			}
		}

		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			// The null guards keep Dispose from throwing for a button that was never assigned.
			// Both handlers are removed before base.Dispose.
			if(_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;
			if(_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
			base.Dispose (disposing);
		}
	}
}
