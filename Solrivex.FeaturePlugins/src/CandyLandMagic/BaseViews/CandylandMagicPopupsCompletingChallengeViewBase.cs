/*
 * Wraps a loaded popup scene subtree: it finds the Modes node and, under it, an OK button and a
 * prize text, and exposes them as properties. Clicks on the button are passed on to the
 * okBtnClicked event through OnokBtnClicked. Each public method sends one fixed string event to
 * the state machine of Modes or the button, through ContextMarshaller or directly. Dispose
 * detaches the click handler.
 */
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Utils;
using Solrivex.Common.Logging;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews
{
	public class CandylandMagicPopupsCompletingChallengeViewBase : Node
	{
		protected Node _root;
		protected Node _modes;
		protected ButtonNode _okBtn;
		protected BitmapTextNode _prizeText;
		
		
		public Node SceneRoot
		{
			get { return _root; }
		}
		public Node Modes
		{
			get { return _modes; }
		}
		public ButtonNode OkBtn
		{
			get { return _okBtn; }
		}
		public BitmapTextNode PrizeText
		{
			get { return _prizeText; }
		}
		
		public event System.Action okBtnClicked;

		/// <summary>
		/// root must be non-null because its Game and ContentManager feed the base call. The root
		/// is attached as a child before the lookups, so a missing node throws
		/// ViewVerificationException from here.
		/// </summary>
		public CandylandMagicPopupsCompletingChallengeViewBase(Node root)
			: base(root.Game, root.ContentManager)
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
		/// okBtn and prizeText are searched only beneath Modes, not the whole root. The click
		/// handler is attached only after all three lookups succeed, so a failed lookup leaves no
		/// subscription.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
			_okBtn = _modes.BfSearch<ButtonNode>("okBtn");
			if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
			_prizeText = _modes.BfSearch<BitmapTextNode>("prizeText");
			if (_prizeText == null) throw new ViewVerificationException("Can not find field _prizeText");
			_okBtn.Clicked += new System.Action(OnokBtnClicked);
		}
		
		public void Modes_show()
		{
			Log.Info("Sending event Modes show");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}
		/// <summary>
		/// With marshal false the event is sent directly on the calling thread without a log line;
		/// the other _Sync methods behave the same way.
		/// </summary>
		public void Modes_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes show");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
		public void Modes_default()
		{
			Log.Info("Sending event Modes default");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}
		public void Modes_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes default");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}
		public void okBtn_sound_play()
		{
			Log.Info("Sending event okBtn sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
		}
		public void okBtn_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event okBtn sound_play");
				ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
			}
			else
			{
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
			}
		}
		public void okBtn_sound_stop()
		{
			Log.Info("Sending event okBtn sound_stop");
			ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
		}
		public void okBtn_sound_stop_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event okBtn sound_stop");
				ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
			}
			else
			{
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
			}
		}
		
		/// <summary>
		/// The only place okBtnClicked is raised; with no subscribers a click is only logged.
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
		/// Removing a new delegate for the same method and instance detaches the one added in
		/// InitializeComponent. The null check covers a button that was never assigned.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_okBtn != null)
				_okBtn.Clicked -= new System.Action(OnokBtnClicked);
			base.Dispose(disposing);
		}

		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagicPopupsCompletingChallengeViewBase");
	}
}
