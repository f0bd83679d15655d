/*
 * Wraps a prebuilt popup node as a view. It finds a "Modes" node under the root, then the
 * "grandPrizeText" text, "okBtn" button and "ShareChb" checkbox under Modes, and fails
 * construction if any is missing. State-machine events are sent to Modes (show, default), the
 * button (play_sound, stop_sound) and the checkbox (up, hide). Each event has a plain MarshalAsync
 * method and a _Sync variant. Clicks on the button and checkbox are forwarded as the okBtnClicked
 * and ShareChbClicked events, and Dispose detaches those forwarders.
 */
using System;
using Autofac;
using Solrivex.Common.View;
using Solrivex.Features;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.PuzzleHl.BaseViews
{
	public class PuzzleHlPopupsGrandRewardViewBase : Node
	{
		private readonly static ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger (nameof(PuzzleHlPopupsGrandRewardViewBase));

		protected Node _root;
		protected Node _modes;
		protected BitmapTextNode _grandPrizeText;
		protected ButtonNode _okBtn;
		protected CheckBoxNode _shareChb;

		public Node SceneRoot {
			get { return _root; }
		}

		public Node Modes {
			get { return _modes; }
		}

		public BitmapTextNode GrandPrizeText {
			get { return _grandPrizeText; }
		}

		public ButtonNode OkBtn {
			get { return _okBtn; }
		}

		public CheckBoxNode ShareChb {
			get { return _shareChb; }
		}

		/// <summary>
		/// root provides Game and ContentManager to the base Node. The root is added as a child
		/// before the lookups and event wiring run.
		/// </summary>
		public PuzzleHlPopupsGrandRewardViewBase (Node root) :
			base (root.Game, root.ContentManager)
		{
			Log.Trace ("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild (root);
			InitializeComponent (root);
		}

		protected override void OnInitialize ()
		{
			Log.Trace ("OnInitialize");
			base.OnInitialize ();
		}

		protected override void OnDeinitialize ()
		{
			Log.Trace ("OnDeinitialize");
			base.OnDeinitialize ();
		}

		private void InitializeComponent (Node root)
		{
			this._root = root;
			// Modes is searched from the root and the three controls from Modes, so the controls
			// must sit under the Modes node.
			this._modes = this._root.BfSearch<Node> ("Modes");
			if (this._modes == null) throw new ViewVerificationException ("Can not find field _modes");
			this._grandPrizeText = this._modes.BfSearch<BitmapTextNode> ("grandPrizeText");
			if (this._grandPrizeText == null) throw new ViewVerificationException ("Can not find field _grandPrizeText");
			this._okBtn = this._modes.BfSearch<ButtonNode> ("okBtn");
			if (this._okBtn == null) throw new ViewVerificationException ("Can not find field _okBtn");
			this._shareChb = this._modes.BfSearch<CheckBoxNode> ("ShareChb");
			if (this._shareChb == null) throw new ViewVerificationException ("Can not find field _shareChb");
			// Handlers are attached only after all four lookups succeed, so a failed lookup leaves
			// neither the button nor the checkbox subscribed to this view.
			this._okBtn.Clicked += OnokBtnClicked;
			this._shareChb.Clicked += OnShareChbClicked;
		}

		/// <summary>
		/// The lambda reads _modes when it runs, so the node used is whatever the field holds at
		/// that point.
		/// </summary>
		public void Modes_show ()
		{
			Log.Info ("Sending event Modes show");
			ContextMarshaller.MarshalAsync (Game, () => _modes.StateMachine.SendEvent (new ParamEvent<string> ("show")));
		}

		/// <summary>
		/// With marshal false the event is sent on the calling thread, without ContextMarshaller
		/// and without logging. The default goes through ContextMarshaller.Marshal with the Game.
		/// The other _Sync methods below follow the same pattern.
		/// </summary>
		public void Modes_show_Sync (bool marshal = true)
		{
			if (marshal) {
				Log.Info ("Sending event Modes show");
				ContextMarshaller.Marshal (Game, () => _modes.StateMachine.SendEvent (new ParamEvent<string> ("show")));
			} else {
				_modes.StateMachine.SendEvent (new ParamEvent<string> ("show"));
			}
		}

		public void Modes_default ()
		{
			Log.Info ("Sending event Modes default");
			ContextMarshaller.MarshalAsync (Game, () => _modes.StateMachine.SendEvent (new ParamEvent<string> ("default")));
		}

		public void Modes_default_Sync (bool marshal = true)
		{
			if (marshal) {
				Log.Info ("Sending event Modes default");
				ContextMarshaller.Marshal (Game, () => _modes.StateMachine.SendEvent (new ParamEvent<string> ("default")));
			} else {
				_modes.StateMachine.SendEvent (new ParamEvent<string> ("default"));
			}
		}

		public void okBtn_play_sound ()
		{
			Log.Info ("Sending event okBtn play_sound");
			ContextMarshaller.MarshalAsync (Game, () => _okBtn.StateMachine.SendEvent (new ParamEvent<string> ("play_sound")));
		}

		public void okBtn_play_sound_Sync (bool marshal = true)
		{
			if (marshal) {
				Log.Info ("Sending event okBtn play_sound");
				ContextMarshaller.Marshal (Game, () => _okBtn.StateMachine.SendEvent (new ParamEvent<string> ("play_sound")));
			} else {
				_okBtn.StateMachine.SendEvent (new ParamEvent<string> ("play_sound"));
			}
		}

		public void okBtn_stop_sound ()
		{
			Log.Info ("Sending event okBtn stop_sound");
			ContextMarshaller.MarshalAsync (Game, () => _okBtn.StateMachine.SendEvent (new ParamEvent<string> ("stop_sound")));
		}

		public void okBtn_stop_sound_Sync (bool marshal = true)
		{
			if (marshal) {
				Log.Info ("Sending event okBtn stop_sound");
				ContextMarshaller.Marshal (Game, () => _okBtn.StateMachine.SendEvent (new ParamEvent<string> ("stop_sound")));
			} else {
				_okBtn.StateMachine.SendEvent (new ParamEvent<string> ("stop_sound"));
			}
		}

		public void ShareChb_up ()
		{
			Log.Info ("Sending event ShareChb up");
			ContextMarshaller.MarshalAsync (Game, () => _shareChb.StateMachine.SendEvent (new ParamEvent<string> ("up")));
		}

		public void ShareChb_up_Sync (bool marshal = true)
		{
			if (marshal) {
				Log.Info ("Sending event ShareChb up");
				ContextMarshaller.Marshal (Game, () => _shareChb.StateMachine.SendEvent (new ParamEvent<string> ("up")));
			} else {
				_shareChb.StateMachine.SendEvent (new ParamEvent<string> ("up"));
			}
		}

		public void ShareChb_hide ()
		{
			Log.Info ("Sending event ShareChb hide");
			ContextMarshaller.MarshalAsync (Game, () => _shareChb.StateMachine.SendEvent (new ParamEvent<string> ("hide")));
		}

		public void ShareChb_hide_Sync (bool marshal = true)
		{
			if (marshal) {
				Log.Info ("Sending event ShareChb hide");
				ContextMarshaller.Marshal (Game, () => _shareChb.StateMachine.SendEvent (new ParamEvent<string> ("hide")));
			} else {
				_shareChb.StateMachine.SendEvent (new ParamEvent<string> ("hide"));
			}
		}

		public event Action okBtnClicked;

		/// <summary>
		/// A subclass that overrides this decides whether okBtnClicked is raised, and skipping
		/// base.OnokBtnClicked silences subscribers. The null check means a click with no
		/// subscribers only logs.
		/// </summary>
		protected virtual void OnokBtnClicked ()
		{
			Log.Info ("okBtnClicked");
			if (okBtnClicked != null) {
				okBtnClicked ();
			}
		}

		public event Action ShareChbClicked;

		/// <summary>
		/// Same forwarding rule as OnokBtnClicked, applied to ShareChbClicked.
		/// </summary>
		protected virtual void OnShareChbClicked ()
		{
			Log.Info ("ShareChbClicked");
			if (ShareChbClicked != null) {
				ShareChbClicked ();
			}
		}

		/// <summary>
		/// Unhooks the two forwarders before base disposal, so the button and checkbox no longer
		/// hold a reference to this view through their Clicked events. The null checks cover fields
		/// that were never assigned.
		/// </summary>
		protected override void Dispose (Boolean disposing)
		{
			Log.Trace ("Dispose");
			if (this._okBtn != null) this._okBtn.Clicked -= OnokBtnClicked;
			if (this._shareChb != null) this._shareChb.Clicked -= OnShareChbClicked;
			base.Dispose (disposing);
		}
	}
}
