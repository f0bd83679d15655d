/*
 * Wraps a scene subtree as a view. The constructor adds the given root node as a child and copies
 * its bounding rectangle. It then looks up five named descendants with BfSearch and throws
 * ViewVerificationException if any is missing. Each public method sends one fixed string event to
 * one of those nodes' state machines. The plain methods queue the send with MarshalAsync, and the
 * _Sync variants use Marshal or call SendEvent directly. Clicks on the two button nodes are
 * relayed as OkBtnClicked and CloseBtnClicked until Dispose unhooks them.
 */
namespace Solrivex.FeaturePlugins.Words.BaseViews
{
	using System;
	using Solrivex.Common;
	using Solrivex.Common.View;
	using Pulse.Events;
	using Pulse.Scene;
	using Pulse.Utils;

	public class WordsItemswords_hl_bags_compensationViewBase : Pulse.Scene.Node
	{
		private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("WordsItemswords_hl_bags_compensationViewBase", null);
		/// <summary>
		/// The node passed to the constructor, also exposed as SceneRoot; every other node field is
		/// found beneath it.
		/// </summary>
		protected Pulse.Scene.Node _root;
		protected Pulse.Scene.BitmapTextNode _bagsCount;
		protected Pulse.Scene.Node _rank;
		protected Pulse.Scene.Node _packTxt;
		protected Pulse.Scene.ButtonNode _okBtn;
		protected Pulse.Scene.ButtonNode _closeBtn;
		
		public Pulse.Scene.Node SceneRoot { get {return _root;} }

		public Pulse.Scene.BitmapTextNode BagsCount { get {return _bagsCount;} }

		public Pulse.Scene.Node Rank { get {return _rank;} }

		public Pulse.Scene.Node PackTxt { get {return _packTxt;} }

		public Pulse.Scene.ButtonNode OkBtn { get {return _okBtn;} }

		public Pulse.Scene.ButtonNode CloseBtn { get {return _closeBtn;} }

		public event Action OkBtnClicked;
		public event Action CloseBtnClicked;

		/// <summary>
		/// root must not be null, because root.Game and root.ContentManager are read in the base
		/// call before the body runs. InitializeComponent runs after AddChild, so a missing child
		/// node throws out of the constructor when root is already attached.
		/// </summary>
		public WordsItemswords_hl_bags_compensationViewBase(Pulse.Scene.Node root) 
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

			base.OnInitialize ();
		}

		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			
			base.OnDeinitialize ();
		}
		
		/// <summary>
		/// Each lookup is checked right away, so the first missing node stops the sequence and the
		/// later fields stay null. The Clicked handlers are attached only after all five nodes are
		/// found, which is why Dispose checks each button for null. The lookup strings differ in
		/// case: "OkBtn" and "CloseBtn" are capitalised, the others are not.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;
			
			_bagsCount = _root.BfSearch<Pulse.Scene.BitmapTextNode>("bagsCount");
			if (_bagsCount == null) 
				throw new ViewVerificationException("Can not find field _bagsCount");
			
			_rank = _root.BfSearch<Pulse.Scene.Node>("rank");
			if (_rank == null) 
				throw new ViewVerificationException("Can not find field _rank");
			
			_packTxt = _root.BfSearch<Pulse.Scene.Node>("packTxt");
			if (_packTxt == null) 
				throw new ViewVerificationException("Can not find field _packTxt");
			
			_okBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("OkBtn");
			if (_okBtn == null) 
				throw new ViewVerificationException("Can not find field _okBtn");
			
			_closeBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("CloseBtn");
			if (_closeBtn == null) 
				throw new ViewVerificationException("Can not find field _closeBtn");
			
			
			_okBtn.Clicked += OnOkBtnClicked;
			
			_closeBtn.Clicked += OnCloseBtnClicked;
		}

		/// <summary>
		/// Queues the send on the game's context and returns without waiting. _rank is read when
		/// the queued lambda runs, not when this method is called.
		/// </summary>
		public void rank_3()
		{
			Log.Info("Sending event rank 3");

			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
				_rank.StateMachine.SendEvent(new ParamEvent<string>("3")));
		}

		/// <summary>
		/// With marshal true, the send goes through ContextMarshaller.Marshal instead of
		/// MarshalAsync. With marshal false, SendEvent runs on the calling thread and nothing is
		/// logged.
		/// </summary>
		public void rank_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
			Log.Info("Sending event rank 3");

			Pulse.ContextMarshaller.Marshal(Game, () =>
				_rank.StateMachine.SendEvent(new ParamEvent<string>("3")));
			}
			else
				_rank.StateMachine.SendEvent(new ParamEvent<string>("3"));
		}

		/// <summary>
		/// Same pattern as rank_3; the rank methods differ only in the string they send, "1"
		/// through "5", each wrapped in a ParamEvent&lt;string&gt;.
		/// </summary>
		public void rank_2()
		{
			Log.Info("Sending event rank 2");

			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
				_rank.StateMachine.SendEvent(new ParamEvent<string>("2")));
		}

		public void rank_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
			Log.Info("Sending event rank 2");

			Pulse.ContextMarshaller.Marshal(Game, () =>
				_rank.StateMachine.SendEvent(new ParamEvent<string>("2")));
			}
			else
				_rank.StateMachine.SendEvent(new ParamEvent<string>("2"));
		}

		public void rank_5()
		{
			Log.Info("Sending event rank 5");

			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
				_rank.StateMachine.SendEvent(new ParamEvent<string>("5")));
		}

		public void rank_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
			Log.Info("Sending event rank 5");

			Pulse.ContextMarshaller.Marshal(Game, () =>
				_rank.StateMachine.SendEvent(new ParamEvent<string>("5")));
			}
			else
				_rank.StateMachine.SendEvent(new ParamEvent<string>("5"));
		}

		public void rank_4()
		{
			Log.Info("Sending event rank 4");

			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
				_rank.StateMachine.SendEvent(new ParamEvent<string>("4")));
		}

		public void rank_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
			Log.Info("Sending event rank 4");

			Pulse.ContextMarshaller.Marshal(Game, () =>
				_rank.StateMachine.SendEvent(new ParamEvent<string>("4")));
			}
			else
				_rank.StateMachine.SendEvent(new ParamEvent<string>("4"));
		}

		public void rank_1()
		{
			Log.Info("Sending event rank 1");

			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
				_rank.StateMachine.SendEvent(new ParamEvent<string>("1")));
		}

		public void rank_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
			Log.Info("Sending event rank 1");

			Pulse.ContextMarshaller.Marshal(Game, () =>
				_rank.StateMachine.SendEvent(new ParamEvent<string>("1")));
			}
			else
				_rank.StateMachine.SendEvent(new ParamEvent<string>("1"));
		}

		/// <summary>
		/// Sends "pack" to the packTxt node, while packTxt_packs sends "packs"; callers choose
		/// between the two strings, since nothing here picks one.
		/// </summary>
		public void packTxt_pack()
		{
			Log.Info("Sending event packTxt pack");

			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
				_packTxt.StateMachine.SendEvent(new ParamEvent<string>("pack")));
		}

		public void packTxt_pack_Sync(bool marshal = true)
		{
			if (marshal)
			{
			Log.Info("Sending event packTxt pack");

			Pulse.ContextMarshaller.Marshal(Game, () =>
				_packTxt.StateMachine.SendEvent(new ParamEvent<string>("pack")));
			}
			else
				_packTxt.StateMachine.SendEvent(new ParamEvent<string>("pack"));
		}

		public void packTxt_packs()
		{
			Log.Info("Sending event packTxt packs");

			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
				_packTxt.StateMachine.SendEvent(new ParamEvent<string>("packs")));
		}

		public void packTxt_packs_Sync(bool marshal = true)
		{
			if (marshal)
			{
			Log.Info("Sending event packTxt packs");

			Pulse.ContextMarshaller.Marshal(Game, () =>
				_packTxt.StateMachine.SendEvent(new ParamEvent<string>("packs")));
			}
			else
				_packTxt.StateMachine.SendEvent(new ParamEvent<string>("packs"));
		}

		/// <summary>
		/// Targets the OK button's own state machine, separate from its Clicked event, which this
		/// class only listens to.
		/// </summary>
		public void OkBtn_click_sound_play()
		{
			Log.Info("Sending event OkBtn click_sound_play");

			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}

		public void OkBtn_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
			Log.Info("Sending event OkBtn click_sound_play");

			Pulse.ContextMarshaller.Marshal(Game, () =>
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
			}
			else
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
		}

		public void OkBtn_click_sound_default()
		{
			Log.Info("Sending event OkBtn click_sound_default");

			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
		}

		public void OkBtn_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
			Log.Info("Sending event OkBtn click_sound_default");

			Pulse.ContextMarshaller.Marshal(Game, () =>
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
			}
			else
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
		}

		/// <summary>
		/// Sends "hide" to the close button. "up", "click_sound_play" and "click_sound_default"
		/// follow below in the same async and _Sync pair form.
		/// </summary>
		public void CloseBtn_hide()
		{
			Log.Info("Sending event CloseBtn hide");

			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		public void CloseBtn_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
			Log.Info("Sending event CloseBtn hide");

			Pulse.ContextMarshaller.Marshal(Game, () =>
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
		}

		public void CloseBtn_up()
		{
			Log.Info("Sending event CloseBtn up");

			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}

		public void CloseBtn_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
			Log.Info("Sending event CloseBtn up");

			Pulse.ContextMarshaller.Marshal(Game, () =>
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
		}

		public void CloseBtn_click_sound_play()
		{
			Log.Info("Sending event CloseBtn click_sound_play");

			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}

		public void CloseBtn_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
			Log.Info("Sending event CloseBtn click_sound_play");

			Pulse.ContextMarshaller.Marshal(Game, () =>
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
			}
			else
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
		}

		public void CloseBtn_click_sound_default()
		{
			Log.Info("Sending event CloseBtn click_sound_default");

			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
		}

		public void CloseBtn_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
			Log.Info("Sending event CloseBtn click_sound_default");

			Pulse.ContextMarshaller.Marshal(Game, () =>
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
			}
			else
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
		}

		
		/// <summary>
		/// Attached to _okBtn.Clicked in InitializeComponent. The null check skips raising when
		/// nothing has subscribed. An override replaces both the log line and the raise unless it
		/// calls base.
		/// </summary>
		protected virtual void OnOkBtnClicked()
		{
			Log.Info("OkBtnClicked");
			
			if (OkBtnClicked != null) {
				OkBtnClicked();
			}
		}
		/// <summary>
		/// Mirrors OnOkBtnClicked for _closeBtn.Clicked and the CloseBtnClicked event.
		/// </summary>
		protected virtual void OnCloseBtnClicked()
		{
			Log.Info("CloseBtnClicked");
			
			if (CloseBtnClicked != null) {
				CloseBtnClicked();
			}
		}
		
		/// <summary>
		/// Unhooks both Clicked handlers before base disposal, so the buttons no longer call into
		/// this view. The null checks let this run when InitializeComponent stopped before a button
		/// was assigned.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			
			if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
			if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
			
			base.Dispose (disposing);
		}
	}
}
