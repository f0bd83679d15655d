/*
 * Wraps a scene subtree as a view with four looked-up nodes: bagsCount, OkBtn, rank and CloseBtn.
 * It has no packTxt node and sends no events to OkBtn. Construction adds the root as a child,
 * copies its bounding rectangle and throws ViewVerificationException for the first node not found.
 * The rank and CloseBtn methods send fixed strings to those nodes' state machines, queued,
 * marshalled or direct. OK and close clicks are relayed as C# events until Dispose.
 */
namespace Solrivex.FeaturePlugins.Words.BaseViews
{
	using System;
	using Solrivex.Common;
	using Solrivex.Common.View;
	using Pulse.Events;
	using Pulse.Scene;
	using Pulse.Utils;

	public class WordsItemswords_hl_bags_compensation_inboxViewBase : Pulse.Scene.Node
	{
		private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("WordsItemswords_hl_bags_compensation_inboxViewBase", null);
		/// <summary>
		/// The constructor's root node, also exposed as SceneRoot; all lookups in
		/// InitializeComponent search beneath it.
		/// </summary>
		protected Pulse.Scene.Node _root;
		protected Pulse.Scene.BitmapTextNode _bagsCount;
		protected Pulse.Scene.ButtonNode _okBtn;
		protected Pulse.Scene.Node _rank;
		protected Pulse.Scene.ButtonNode _closeBtn;
		
		public Pulse.Scene.Node SceneRoot { get {return _root;} }

		public Pulse.Scene.BitmapTextNode BagsCount { get {return _bagsCount;} }

		public Pulse.Scene.ButtonNode OkBtn { get {return _okBtn;} }

		public Pulse.Scene.Node Rank { get {return _rank;} }

		public Pulse.Scene.ButtonNode CloseBtn { get {return _closeBtn;} }

		public event Action OkBtnClicked;
		public event Action CloseBtnClicked;

		/// <summary>
		/// root is dereferenced in the base call, so a null root throws before any logging. A
		/// missing child node throws out of the constructor after root has already been added as a
		/// child.
		/// </summary>
		public WordsItemswords_hl_bags_compensation_inboxViewBase(Pulse.Scene.Node root) 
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
		/// Lookups run in the order bagsCount, OkBtn, rank, CloseBtn. A failure leaves every later
		/// field null. Clicked handlers are attached only once all four are found.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;
			
			_bagsCount = _root.BfSearch<Pulse.Scene.BitmapTextNode>("bagsCount");
			if (_bagsCount == null) 
				throw new ViewVerificationException("Can not find field _bagsCount");
			
			_okBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("OkBtn");
			if (_okBtn == null) 
				throw new ViewVerificationException("Can not find field _okBtn");
			
			_rank = _root.BfSearch<Pulse.Scene.Node>("rank");
			if (_rank == null) 
				throw new ViewVerificationException("Can not find field _rank");
			
			_closeBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("CloseBtn");
			if (_closeBtn == null) 
				throw new ViewVerificationException("Can not find field _closeBtn");
			
			
			_okBtn.Clicked += OnOkBtnClicked;
			
			_closeBtn.Clicked += OnCloseBtnClicked;
		}

		/// <summary>
		/// Queued with MarshalAsync, so this returns before the event reaches _rank. rank_1 through
		/// rank_5 differ only in the string sent.
		/// </summary>
		public void rank_3()
		{
			Log.Info("Sending event rank 3");

			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
				_rank.StateMachine.SendEvent(new ParamEvent<string>("3")));
		}

		/// <summary>
		/// marshal true routes through ContextMarshaller.Marshal. marshal false calls SendEvent on
		/// the calling thread and skips the log line.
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
		/// Sends "click_sound_play" to the close button; "click_sound_default", "hide" and "up"
		/// follow in the same async and _Sync pair form.
		/// </summary>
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

		
		/// <summary>
		/// OkBtn is reached only through this relay here. The null check skips raising OkBtnClicked
		/// with no subscribers, and an override drops this behaviour unless it calls base.
		/// </summary>
		protected virtual void OnOkBtnClicked()
		{
			Log.Info("OkBtnClicked");
			
			if (OkBtnClicked != null) {
				OkBtnClicked();
			}
		}
		/// <summary>
		/// Raised from _closeBtn.Clicked; same null check and override rule as OnOkBtnClicked.
		/// </summary>
		protected virtual void OnCloseBtnClicked()
		{
			Log.Info("CloseBtnClicked");
			
			if (CloseBtnClicked != null) {
				CloseBtnClicked();
			}
		}
		
		/// <summary>
		/// Detaches both Clicked handlers before base disposal. The null checks cover fields left
		/// unassigned when InitializeComponent threw early.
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
