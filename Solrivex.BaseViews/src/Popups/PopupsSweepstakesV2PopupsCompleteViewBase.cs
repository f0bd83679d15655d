/*
 * Wraps a popup's scene subtree, finds its named child nodes once at construction, exposes them as
 * properties, and offers shortcuts that send string events to their state machines. The
 * constructor adopts the given root as a child. InitializeComponent then searches downward,
 * starting each lookup from a node it has already found, and throws ViewVerificationException at
 * the first name it cannot find. Clicks on the share checkbox and the collect button pass through
 * protected virtual handlers to the public ShareChbClicked and CollectBtnClicked events, and
 * Dispose detaches those handlers. Each event shortcut comes in a pair: one hands the send to
 * ContextMarshaller.MarshalAsync, and its _Sync twin uses ContextMarshaller.Marshal or sends
 * directly.
 */
using System;
using MetroLog;
using Pulse;
using Solrivex.Common.View;
using System.Diagnostics;
using Pulse.Components;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.BaseViews.Popups
{
	public class PopupsSweepstakesV2PopupsCompleteViewBase : Pulse.Scene.Node 
	{
		/// <summary>
		/// Static, so one logger is shared by every instance of this view.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsSweepstakesV2PopupsCompleteViewBase");

		/// <summary>
		/// Holds the node passed to the constructor; every other field below is found by searching
		/// from it or from one of its found descendants.
		/// </summary>
		protected Pulse.Scene.Node _root;
		protected Pulse.Scene.Node _modes;
		protected Pulse.Scene.CheckBoxNode _shareChb;
		protected Pulse.Scene.Node _freeSpinsLbl;
		protected Pulse.Scene.Node _content;
		protected Pulse.Scene.Node _itemHolder_2;
		protected Pulse.Scene.Node _itemHolder_1;
		protected Pulse.Scene.BitmapTextNode _coinsWinTxt;
		protected Pulse.Scene.Node _itemHolder_0;
		protected Pulse.Scene.BitmapTextNode _fsWinTxt;
		protected Pulse.Scene.Node _fsType;
		protected Pulse.Scene.Node _machineIconHolder;
		protected Pulse.Scene.ButtonNode _collectBtn;

		public Pulse.Scene.Node SceneRoot => _root;
		public Pulse.Scene.Node Modes => _modes;
		public Pulse.Scene.CheckBoxNode ShareChb => _shareChb;
		public Pulse.Scene.Node FreeSpinsLbl => _freeSpinsLbl;
		public Pulse.Scene.Node Content => _content;
		public Pulse.Scene.Node ItemHolder_2 => _itemHolder_2;
		public Pulse.Scene.Node ItemHolder_1 => _itemHolder_1;
		public Pulse.Scene.BitmapTextNode CoinsWinTxt => _coinsWinTxt;
		public Pulse.Scene.Node ItemHolder_0 => _itemHolder_0;
		public Pulse.Scene.BitmapTextNode FsWinTxt => _fsWinTxt;
		public Pulse.Scene.Node FsType => _fsType;
		public Pulse.Scene.Node MachineIconHolder => _machineIconHolder;
		public Pulse.Scene.ButtonNode CollectBtn => _collectBtn;

		/// <summary>
		/// Raised synchronously from the corresponding protected handler, inside the child node's
		/// Clicked callback; with no subscribers a click only writes a log line.
		/// </summary>
		public event Action ShareChbClicked;
		public event Action CollectBtnClicked;

		/// <summary>
		/// Builds the wrapper around an existing scene node, taking its Game and ContentManager, so
		/// the root must be fully built with all named children before this runs.
		/// </summary>
		public PopupsSweepstakesV2PopupsCompleteViewBase(Pulse.Scene.Node root)
			: base(root.Game, root.ContentManager) 
		{
			Log.Trace("Constructor");

			// BoundingRect is read from the root once here; later changes to the root's rect are
			// not copied.
			BoundingRect = root.BoundingRect;
			// The root is attached before verification, so if InitializeComponent throws, the root
			// has already been added under this node.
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
		/// Each lookup depends on one made earlier: ShareChb, freeSpinsLbl, content and CollectBtn
		/// are searched from Modes; the item holders, coinsWinTxt and fsType from content; fsWinTxt
		/// from itemHolder_0; MachineIconHolder from fsType. Reordering the lines would dereference
		/// a null parent. Clicked handlers are attached only after every lookup succeeds, so a
		/// failed verification leaves no subscriptions behind.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root) 
		{
			_root = root;
			_modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
			if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
			_shareChb = _modes.BfSearch<Pulse.Scene.CheckBoxNode>("ShareChb");
			if (_shareChb == null) throw new ViewVerificationException("Can not find field _shareChb");
			_freeSpinsLbl = _modes.BfSearch<Pulse.Scene.Node>("freeSpinsLbl");
			if (_freeSpinsLbl == null) throw new ViewVerificationException("Can not find field _freeSpinsLbl");
			_content = _modes.BfSearch<Pulse.Scene.Node>("content");
			if (_content == null) throw new ViewVerificationException("Can not find field _content");
			_itemHolder_2 = _content.BfSearch<Pulse.Scene.Node>("itemHolder_2");
			if (_itemHolder_2 == null) throw new ViewVerificationException("Can not find field _itemHolder_2");
			_itemHolder_1 = _content.BfSearch<Pulse.Scene.Node>("itemHolder_1");
			if (_itemHolder_1 == null) throw new ViewVerificationException("Can not find field _itemHolder_1");
			_coinsWinTxt = _content.BfSearch<Pulse.Scene.BitmapTextNode>("coinsWinTxt");
			if (_coinsWinTxt == null) throw new ViewVerificationException("Can not find field _coinsWinTxt");
			_itemHolder_0 = _content.BfSearch<Pulse.Scene.Node>("itemHolder_0");
			if (_itemHolder_0 == null) throw new ViewVerificationException("Can not find field _itemHolder_0");
			_fsWinTxt = _itemHolder_0.BfSearch<Pulse.Scene.BitmapTextNode>("fsWinTxt");
			if (_fsWinTxt == null) throw new ViewVerificationException("Can not find field _fsWinTxt");
			_fsType = _content.BfSearch<Pulse.Scene.Node>("fsType");
			if (_fsType == null) throw new ViewVerificationException("Can not find field _fsType");
			_machineIconHolder = _fsType.BfSearch<Pulse.Scene.Node>("MachineIconHolder");
			if (_machineIconHolder == null) throw new ViewVerificationException("Can not find field _machineIconHolder");
			_collectBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("CollectBtn");
			if (_collectBtn == null) throw new ViewVerificationException("Can not find field _collectBtn");

			_shareChb.Clicked += OnShareChbClicked;
			_collectBtn.Clicked += OnCollectBtnClicked;
		}

		#region Fast methods
		/// <summary>
		/// Logs, then passes a lambda that sends "hide" to the Modes state machine to MarshalAsync
		/// with this view's Game; the shared pattern is the same for every shortcut below.
		/// </summary>
		public void Modes_hide() 
		{
			Log.Info("Sending event Modes hide");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

	    /// <summary>
	    /// With marshal true the send goes through ContextMarshaller.Marshal; with false it runs
	    /// directly on the calling thread and no log line is written, so false fits only callers
	    /// already in a context where touching the state machine is acceptable.
	    /// </summary>
	    public void Modes_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes hide");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

	    public void Modes_show() 
		{
			Log.Info("Sending event Modes show");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}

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

	    /// <summary>
	    /// Targets the checkbox's own state machine, separate from its Clicked event; sending "up"
	    /// here does not raise ShareChbClicked.
	    /// </summary>
	    public void ShareChb_up() 
		{
			Log.Info("Sending event ShareChb up");
			ContextMarshaller.MarshalAsync(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}

	    public void ShareChb_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event ShareChb up");
				ContextMarshaller.Marshal(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_shareChb.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}

	    public void ShareChb_hide() 
		{
			Log.Info("Sending event ShareChb hide");
			ContextMarshaller.MarshalAsync(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

	    public void ShareChb_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event ShareChb hide");
				ContextMarshaller.Marshal(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

	    /// <summary>
	    /// Unlike the other shortcuts, the event string carries the node name as a prefix, so the
	    /// state machine must define "freeSpinsLbl_show" and "freeSpinsLbl_hide" exactly.
	    /// </summary>
	    public void freeSpinsLbl_freeSpinsLbl_show() 
		{
			Log.Info("Sending event freeSpinsLbl freeSpinsLbl_show");
			ContextMarshaller.MarshalAsync(Game, () => _freeSpinsLbl.StateMachine.SendEvent(new ParamEvent<string>("freeSpinsLbl_show")));
		}

	    public void freeSpinsLbl_freeSpinsLbl_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event freeSpinsLbl freeSpinsLbl_show");
				ContextMarshaller.Marshal(Game, () => _freeSpinsLbl.StateMachine.SendEvent(new ParamEvent<string>("freeSpinsLbl_show")));
			}
			else
			{
				_freeSpinsLbl.StateMachine.SendEvent(new ParamEvent<string>("freeSpinsLbl_show"));
			}
		}

	    public void freeSpinsLbl_freeSpinsLbl_hide() 
		{
			Log.Info("Sending event freeSpinsLbl freeSpinsLbl_hide");
			ContextMarshaller.MarshalAsync(Game, () => _freeSpinsLbl.StateMachine.SendEvent(new ParamEvent<string>("freeSpinsLbl_hide")));
		}

	    public void freeSpinsLbl_freeSpinsLbl_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event freeSpinsLbl freeSpinsLbl_hide");
				ContextMarshaller.Marshal(Game, () => _freeSpinsLbl.StateMachine.SendEvent(new ParamEvent<string>("freeSpinsLbl_hide")));
			}
			else
			{
				_freeSpinsLbl.StateMachine.SendEvent(new ParamEvent<string>("freeSpinsLbl_hide"));
			}
		}

	    /// <summary>
	    /// This is one of six independent content events (coins, coins_holder, coins_two_holders,
	    /// coins_three_holders, free_spins, coins_free_spins); none of these methods checks the
	    /// current state, so the caller chooses which one applies.
	    /// </summary>
	    public void content_coins_two_holders() 
		{
			Log.Info("Sending event content coins_two_holders");
			ContextMarshaller.MarshalAsync(Game, () => _content.StateMachine.SendEvent(new ParamEvent<string>("coins_two_holders")));
		}

	    public void content_coins_two_holders_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event content coins_two_holders");
				ContextMarshaller.Marshal(Game, () => _content.StateMachine.SendEvent(new ParamEvent<string>("coins_two_holders")));
			}
			else
			{
				_content.StateMachine.SendEvent(new ParamEvent<string>("coins_two_holders"));
			}
		}

	    public void content_free_spins() 
		{
			Log.Info("Sending event content free_spins");
			ContextMarshaller.MarshalAsync(Game, () => _content.StateMachine.SendEvent(new ParamEvent<string>("free_spins")));
		}

	    public void content_free_spins_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event content free_spins");
				ContextMarshaller.Marshal(Game, () => _content.StateMachine.SendEvent(new ParamEvent<string>("free_spins")));
			}
			else
			{
				_content.StateMachine.SendEvent(new ParamEvent<string>("free_spins"));
			}
		}

	    public void content_coins_holder() 
		{
			Log.Info("Sending event content coins_holder");
			ContextMarshaller.MarshalAsync(Game, () => _content.StateMachine.SendEvent(new ParamEvent<string>("coins_holder")));
		}

	    public void content_coins_holder_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event content coins_holder");
				ContextMarshaller.Marshal(Game, () => _content.StateMachine.SendEvent(new ParamEvent<string>("coins_holder")));
			}
			else
			{
				_content.StateMachine.SendEvent(new ParamEvent<string>("coins_holder"));
			}
		}

	    public void content_coins_free_spins() 
		{
			Log.Info("Sending event content coins_free_spins");
			ContextMarshaller.MarshalAsync(Game, () => _content.StateMachine.SendEvent(new ParamEvent<string>("coins_free_spins")));
		}

	    public void content_coins_free_spins_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event content coins_free_spins");
				ContextMarshaller.Marshal(Game, () => _content.StateMachine.SendEvent(new ParamEvent<string>("coins_free_spins")));
			}
			else
			{
				_content.StateMachine.SendEvent(new ParamEvent<string>("coins_free_spins"));
			}
		}

	    public void content_coins_three_holders() 
		{
			Log.Info("Sending event content coins_three_holders");
			ContextMarshaller.MarshalAsync(Game, () => _content.StateMachine.SendEvent(new ParamEvent<string>("coins_three_holders")));
		}

	    public void content_coins_three_holders_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event content coins_three_holders");
				ContextMarshaller.Marshal(Game, () => _content.StateMachine.SendEvent(new ParamEvent<string>("coins_three_holders")));
			}
			else
			{
				_content.StateMachine.SendEvent(new ParamEvent<string>("coins_three_holders"));
			}
		}

	    public void content_coins() 
		{
			Log.Info("Sending event content coins");
			ContextMarshaller.MarshalAsync(Game, () => _content.StateMachine.SendEvent(new ParamEvent<string>("coins")));
		}

	    public void content_coins_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event content coins");
				ContextMarshaller.Marshal(Game, () => _content.StateMachine.SendEvent(new ParamEvent<string>("coins")));
			}
			else
			{
				_content.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			}
		}

	    /// <summary>
	    /// fsType takes either "fs_game" or "fs_icon"; MachineIconHolder is found beneath fsType,
	    /// so it belongs to this node's subtree.
	    /// </summary>
	    public void fsType_fs_game() 
		{
			Log.Info("Sending event fsType fs_game");
			ContextMarshaller.MarshalAsync(Game, () => _fsType.StateMachine.SendEvent(new ParamEvent<string>("fs_game")));
		}

	    public void fsType_fs_game_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event fsType fs_game");
				ContextMarshaller.Marshal(Game, () => _fsType.StateMachine.SendEvent(new ParamEvent<string>("fs_game")));
			}
			else
			{
				_fsType.StateMachine.SendEvent(new ParamEvent<string>("fs_game"));
			}
		}

	    public void fsType_fs_icon() 
		{
			Log.Info("Sending event fsType fs_icon");
			ContextMarshaller.MarshalAsync(Game, () => _fsType.StateMachine.SendEvent(new ParamEvent<string>("fs_icon")));
		}

	    public void fsType_fs_icon_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event fsType fs_icon");
				ContextMarshaller.Marshal(Game, () => _fsType.StateMachine.SendEvent(new ParamEvent<string>("fs_icon")));
			}
			else
			{
				_fsType.StateMachine.SendEvent(new ParamEvent<string>("fs_icon"));
			}
		}

	    /// <summary>
	    /// Nothing in this class sends the click sound events; OnCollectBtnClicked only logs and
	    /// raises CollectBtnClicked, so callers send these themselves when needed.
	    /// </summary>
	    public void CollectBtn_click_sound_play() 
		{
			Log.Info("Sending event CollectBtn click_sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}

	    public void CollectBtn_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event CollectBtn click_sound_play");
				ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
			}
			else
			{
				_collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}

	    public void CollectBtn_click_sound_default() 
		{
			Log.Info("Sending event CollectBtn click_sound_default");
			ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
		}

	    public void CollectBtn_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event CollectBtn click_sound_default");
				ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
			}
			else
			{
				_collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}

		#endregion

		/// <summary>
		/// An override that skips the base call stops ShareChbClicked from being raised, because
		/// the event is fired only here.
		/// </summary>
		protected virtual void OnShareChbClicked() 
		{
			Log.Info("ShareChbClicked");
			if (ShareChbClicked != null) 
			{
				ShareChbClicked();
			}
		}

		/// <summary>
		/// Same contract as OnShareChbClicked, for the collect button: overrides must call base for
		/// CollectBtnClicked to fire.
		/// </summary>
		protected virtual void OnCollectBtnClicked() 
		{
			Log.Info("CollectBtnClicked");
			if (CollectBtnClicked != null) 
			{
				CollectBtnClicked();
			}
		}

		/// <summary>
		/// The null checks let Dispose run when a lookup failed before a button field was assigned;
		/// handlers are removed before base.Dispose so the children no longer hold this view
		/// through their Clicked delegates.
		/// </summary>
		protected override void Dispose(bool disposing) 
		{
			Log.Trace("Dispose");
			if (_shareChb != null) _shareChb.Clicked -= OnShareChbClicked;
			if (_collectBtn != null) _collectBtn.Clicked -= OnCollectBtnClicked;
			base.Dispose(disposing);
		}
	}
}
