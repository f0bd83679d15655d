/*
 * Wraps a loaded scene subtree as a reward popup view with close and OK buttons, a share checkbox
 * and two bitmap texts, all found under a node named "modes". The constructor adds the root as a
 * child, copies its bounds and resolves each node by name, throwing ViewVerificationException at
 * the first that is missing. Clicks on the two buttons and on the checkbox are relayed through
 * virtual handlers to three public events. The Api methods send string events to the node state
 * machines: show and hide to modes, play_sound and stop_sound to each button, and up and hide to
 * the checkbox. Dispose removes all three click handlers.
 */
using System;
using Solrivex.Common.View;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;

namespace Solrivex.FeaturePlugins.FantasticRace.BaseViews
{
	public class FantasticRacePopupsChallengeRewardViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FantasticRacePopupsChallengeRewardViewBase", null);
		
		public event Action	closeBtnClicked;
		public event Action	okBtnClicked;
		/// <summary>
		/// Capitalised, unlike the button events, and raised on every checkbox click; no checked
		/// state is passed, so subscribers read it from ShareChb if they need it.
		/// </summary>
		public event Action	ShareChbClicked;

		
		protected Node			_root;
		protected Node			_modes;
		protected ButtonNode	_closeBtn;
		protected ButtonNode	_okBtn;
		/// <summary>
		/// _shareChb and the two text fields are resolved by the capitalised names "ShareChb",
		/// "OldWinText" and "WinText", which differ from the field names.
		/// </summary>
		protected CheckBoxNode	_shareChb;
		/// <summary>
		/// Both texts are only exposed here; no method in this class writes their content.
		/// </summary>
		protected BitmapTextNode _oldWinText;
		protected BitmapTextNode _winText;
		
		public Node SceneRoot
		{
			get {
				return _root;
			}
		}

		public Node Modes
		{
			get {
				return _modes;
			}
		}

		public ButtonNode CloseBtn
		{
			get {
				return _closeBtn;
			}
		}

		public ButtonNode OkBtn
		{
			get {
				return _okBtn;
			}
		}

		public CheckBoxNode ShareChb
		{
			get {
				return _shareChb;
			}
		}

		public BitmapTextNode OldWinText
		{
			get {
				return _oldWinText;
			}
		}

		public BitmapTextNode WinText
		{
			get {
				return _winText;
			}
		}

		/// <summary>
		/// The base node takes the root's Game and ContentManager, so the root must be non-null and
		/// already attached to a game.
		/// </summary>
		public FantasticRacePopupsChallengeRewardViewBase(Node root)
			    : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			this.BoundingRect = root.BoundingRect;
			AddChild(root);
			// Called after AddChild, so a failed lookup throws from the constructor after root has
			// already become a child.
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
		/// All lookups after the first are made from _modes, so every control and text must lie
		/// inside the modes subtree; the checks run in order and the first missing name is the one
		/// reported.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("modes");
			if (_modes == default(Node)) throw new ViewVerificationException("Can not find field _modes");		
			_closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
			if (_closeBtn == default(ButtonNode)) throw new ViewVerificationException("Can not find field _closeBtn");		
			_okBtn = _modes.BfSearch<ButtonNode>("okBtn");
			if (_okBtn == default(ButtonNode)) throw new ViewVerificationException("Can not find field _okBtn");		
			_shareChb = _modes.BfSearch<CheckBoxNode>("ShareChb");
			if (_shareChb == default(CheckBoxNode)) throw new ViewVerificationException("Can not find field _shareChb");		
			_oldWinText = _modes.BfSearch<BitmapTextNode>("OldWinText");
			if (_oldWinText == default(BitmapTextNode)) throw new ViewVerificationException("Can not find field _oldWinText");		
			_winText = _modes.BfSearch<BitmapTextNode>("WinText");
			if (_winText == default(BitmapTextNode)) throw new ViewVerificationException("Can not find field _winText");		

			_closeBtn.Clicked += OncloseBtnClicked;
			_okBtn.Clicked += OnokBtnClicked;
			_shareChb.Clicked += OnShareChbClicked;
		}

		#region Api

		/// <summary>
		/// Hands the show event to Game.MarshalAsync rather than sending it in place; the _Sync
		/// variant below uses Game.Marshal.
		/// </summary>
		public void modes_show()
		{
			Log.Info("Sending event modes show");
			Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));		
		}
		
		/// <summary>
		/// With marshal false the event is sent directly on the calling thread and nothing is
		/// logged; the default true routes it through Game.Marshal.
		/// </summary>
		public void modes_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event modes show");
				Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));				
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
		
		public void modes_hide()
		{
			Log.Info("Sending event modes hide");
			Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));		
		}
		
		public void modes_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event modes hide");
				Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));				
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		/// <summary>
		/// Each button sound method follows the same split: MarshalAsync for the plain form, and
		/// Marshal or a direct send for _Sync.
		/// </summary>
		public void closeBtn_play_sound()
		{
			Log.Info("Sending event closeBtn play_sound");
			Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));		
		}
		
		public void closeBtn_play_sound_Sync(bool marshal = true)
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
		
		public void closeBtn_stop_sound_Sync(bool marshal = true)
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
		public void okBtn_play_sound()
		{
			Log.Info("Sending event okBtn play_sound");
			Game.MarshalAsync(() => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));		
		}
		
		public void okBtn_play_sound_Sync(bool marshal = true)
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
		
		public void okBtn_stop_sound_Sync(bool marshal = true)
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
		/// <summary>
		/// Sends "up" to the checkbox's own state machine; the name of the event is all this class
		/// decides about what it means.
		/// </summary>
		public void ShareChb_up()
		{
			Log.Info("Sending event ShareChb up");
			Game.MarshalAsync(() => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up")));		
		}
		
		public void ShareChb_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event ShareChb up");
				Game.Marshal(() => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up")));				
			}
			else
			{
				_shareChb.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		
		/// <summary>
		/// This "hide" goes only to the checkbox, separately from modes_hide, which targets the
		/// modes node.
		/// </summary>
		public void ShareChb_hide()
		{
			Log.Info("Sending event ShareChb hide");
			Game.MarshalAsync(() => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide")));		
		}
		
		public void ShareChb_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event ShareChb hide");
				Game.Marshal(() => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide")));				
			}
			else
			{
				_shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		#endregion

		#region ButtonCallbacks

		protected virtual void OncloseBtnClicked()
		{
			Log.Info("closeBtnClicked");
			if(closeBtnClicked != null)
			{
				closeBtnClicked();
			}
		}
		
		protected virtual void OnokBtnClicked()
		{
			Log.Info("okBtnClicked");
			if(okBtnClicked != null)
			{
				okBtnClicked();
			}
		}
		
		/// <summary>
		/// Virtual so a derived view can change what a checkbox click does; leaving out the base
		/// call in an override silences ShareChbClicked.
		/// </summary>
		protected virtual void OnShareChbClicked()
		{
			Log.Info("ShareChbClicked");
			if(ShareChbClicked != null)
			{
				ShareChbClicked();
			}
		}

		#endregion
        
		/// <summary>
		/// Each default check lets Dispose run even when a field was never assigned; all three
		/// handlers are removed before base.Dispose runs.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if(_closeBtn != default(ButtonNode)) _closeBtn.Clicked -= OncloseBtnClicked;
			if(_okBtn != default(ButtonNode)) _okBtn.Clicked -= OnokBtnClicked;
			if(_shareChb != default(CheckBoxNode)) _shareChb.Clicked -= OnShareChbClicked;
			base.Dispose(disposing);
		}
	}
}
