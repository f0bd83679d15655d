/*
 * Wraps a loaded scene tree for a round-completion popup. The constructor takes the root's bounds,
 * attaches the root as a child, then finds each named node by breadth-first search and throws
 * ViewVerificationException on the first missing one. The public methods send fixed string events
 * to the state machines of newBingoLbl, ShareChb and winController. Plain versions go through
 * ContextMarshaller.MarshalAsync, and _Sync versions through Marshal or a direct call. Clicks on
 * the checkbox and the collect button are re-raised as this class's own events, and Dispose
 * unhooks them.
 */
#pragma warning disable 1591, 1573, 1572

using System;
using pulse = global::Pulse.Scene;

namespace Solrivex.FeaturePlugins.Valdaria.BaseViews
{
	public class ValdariaPopupsRoundCompletionViewBase : pulse.Node
	{
		#region generated properties
		/// <summary>
		/// Each field holds a node found once during construction and is exposed read-only through
		/// its property, so subclasses and callers share the same instances.
		/// </summary>
		protected pulse.Node _root; public pulse.Node SceneRoot { get { return _root; } }
		protected pulse.Node _modes; public pulse.Node Modes { get { return _modes; } }
		protected pulse.Node _coinHolder; public pulse.Node CoinHolder { get { return _coinHolder; } }
		protected pulse.Node _newBingoLbl; public pulse.Node NewBingoLbl { get { return _newBingoLbl; } }
		protected pulse.CheckBoxNode _shareChb; public pulse.CheckBoxNode ShareChb { get { return _shareChb; } }
		protected pulse.Node _winController; public pulse.Node WinController { get { return _winController; } }
		protected pulse.Node _itemFieldSize; public pulse.Node ItemFieldSize { get { return _itemFieldSize; } }
		protected pulse.BitmapTextNode _amount; public pulse.BitmapTextNode Amount { get { return _amount; } }
		protected pulse.Node _boosterHolder; public pulse.Node BoosterHolder { get { return _boosterHolder; } }
		protected pulse.BitmapTextNode _prizeTxt; public pulse.BitmapTextNode PrizeTxt { get { return _prizeTxt; } }
		protected pulse.Node _bgFieldSize; public pulse.Node BgFieldSize { get { return _bgFieldSize; } }
		protected pulse.BitmapTextNode _roundTxt; public pulse.BitmapTextNode RoundTxt { get { return _roundTxt; } }
		protected pulse.ButtonNode _collectBtn; public pulse.ButtonNode CollectBtn { get { return _collectBtn; } }
		#endregion
	
		#region Logger
		/// <summary>
		/// The logger is looked up once per type under a fixed name, and every instance shares it.
		/// </summary>
		private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("ValdariaPopupsRoundCompletionViewBase", null);
		#endregion

		/// <summary>
		/// Game and ContentManager come from the root, so a null root fails before anything is set.
		/// The bounds are copied before the root is added so this wrapper covers the same area as
		/// the loaded tree.
		/// </summary>
		public ValdariaPopupsRoundCompletionViewBase(pulse.Node root) : base(root.Game, root.ContentManager)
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
		/// Each search runs under a node found earlier: Modes, then winController, then
		/// itemFieldSize. Changing a name or moving a node in the scene file therefore throws here.
		/// A failure leaves every later field null. The click handlers are attached only after all
		/// lookups succeed.
		/// </summary>
		private void InitializeComponent(pulse.Node root)
		{
			_root = root;
			_modes = _root.BfSearch<pulse.Node>("Modes");
			if (null == _modes) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");
			_coinHolder = _modes.BfSearch<pulse.Node>("coinHolder");
			if (null == _coinHolder) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _coinHolder");
			_newBingoLbl = _modes.BfSearch<pulse.Node>("newBingoLbl");
			if (null == _newBingoLbl) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _newBingoLbl");
			_shareChb = _modes.BfSearch<pulse.CheckBoxNode>("ShareChb");
			if (null == _shareChb) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _shareChb");
			_winController = _modes.BfSearch<pulse.Node>("winController");
			if (null == _winController) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _winController");
			_itemFieldSize = _winController.BfSearch<pulse.Node>("itemFieldSize");
			if (null == _itemFieldSize) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _itemFieldSize");
			_amount = _itemFieldSize.BfSearch<pulse.BitmapTextNode>("amount");
			if (null == _amount) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _amount");
			_boosterHolder = _itemFieldSize.BfSearch<pulse.Node>("boosterHolder");
			if (null == _boosterHolder) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _boosterHolder");
			_prizeTxt = _winController.BfSearch<pulse.BitmapTextNode>("prizeTxt");
			if (null == _prizeTxt) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _prizeTxt");
			_bgFieldSize = _winController.BfSearch<pulse.Node>("bgFieldSize");
			if (null == _bgFieldSize) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bgFieldSize");
			_roundTxt = _modes.BfSearch<pulse.BitmapTextNode>("roundTxt");
			if (null == _roundTxt) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _roundTxt");
			_collectBtn = _modes.BfSearch<pulse.ButtonNode>("collectBtn");
			if (null == _collectBtn) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _collectBtn");
			_shareChb.Clicked += OnShareChbClicked;
			_collectBtn.Clicked += OncollectBtnClicked;
		}

		/// <summary>
		/// Logs, then hands the send to the game context through MarshalAsync and returns without
		/// waiting for the event to be handled.
		/// </summary>
		public void newBingoLbl_newBingoLbl_show()
		{
			Log.Info("Sending event newBingoLbl newBingoLbl_show");
			global::Pulse.ContextMarshaller.MarshalAsync(Game, () => _newBingoLbl.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("newBingoLbl_show")));
		}

		/// <summary>
		/// With marshal true the send goes through Marshal. With marshal false the event is sent
		/// directly on the calling thread and nothing is logged.
		/// </summary>
		public void newBingoLbl_newBingoLbl_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event newBingoLbl newBingoLbl_show");
				global::Pulse.ContextMarshaller.Marshal(Game, () => _newBingoLbl.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("newBingoLbl_show")));
			}
			else
			{
				_newBingoLbl.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("newBingoLbl_show"));
			}
		}

		/// <summary>
		/// Mirrors the show method with the newBingoLbl_hide event.
		/// </summary>
		public void newBingoLbl_newBingoLbl_hide()
		{
			Log.Info("Sending event newBingoLbl newBingoLbl_hide");
			global::Pulse.ContextMarshaller.MarshalAsync(Game, () => _newBingoLbl.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("newBingoLbl_hide")));
		}

		public void newBingoLbl_newBingoLbl_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event newBingoLbl newBingoLbl_hide");
				global::Pulse.ContextMarshaller.Marshal(Game, () => _newBingoLbl.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("newBingoLbl_hide")));
			}
			else
			{
				_newBingoLbl.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("newBingoLbl_hide"));
			}
		}

		/// <summary>
		/// Sends "up" to the checkbox's own state machine. This drives its visual state and does
		/// not raise ShareChbClicked.
		/// </summary>
		public void ShareChb_up()
		{
			Log.Info("Sending event ShareChb up");
			global::Pulse.ContextMarshaller.MarshalAsync(Game, () => _shareChb.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("up")));
		}

		public void ShareChb_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event ShareChb up");
				global::Pulse.ContextMarshaller.Marshal(Game, () => _shareChb.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("up")));
			}
			else
			{
				_shareChb.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("up"));
			}
		}

		/// <summary>
		/// Sends "hide" to the checkbox state machine in the same way as ShareChb_up.
		/// </summary>
		public void ShareChb_hide()
		{
			Log.Info("Sending event ShareChb hide");
			global::Pulse.ContextMarshaller.MarshalAsync(Game, () => _shareChb.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("hide")));
		}

		public void ShareChb_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event ShareChb hide");
				global::Pulse.ContextMarshaller.Marshal(Game, () => _shareChb.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("hide")));
			}
			else
			{
				_shareChb.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("hide"));
			}
		}

		/// <summary>
		/// Selects the winController state named one_booster, which is one of the two layouts this
		/// view can request, the other being regular.
		/// </summary>
		public void winController_one_booster()
		{
			Log.Info("Sending event winController one_booster");
			global::Pulse.ContextMarshaller.MarshalAsync(Game, () => _winController.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("one_booster")));
		}

		public void winController_one_booster_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event winController one_booster");
				global::Pulse.ContextMarshaller.Marshal(Game, () => _winController.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("one_booster")));
			}
			else
			{
				_winController.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("one_booster"));
			}
		}

		/// <summary>
		/// Sends "regular" to winController, the counterpart of winController_one_booster.
		/// </summary>
		public void winController_regular()
		{
			Log.Info("Sending event winController regular");
			global::Pulse.ContextMarshaller.MarshalAsync(Game, () => _winController.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("regular")));
		}

		public void winController_regular_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event winController regular");
				global::Pulse.ContextMarshaller.Marshal(Game, () => _winController.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("regular")));
			}
			else
			{
				_winController.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("regular"));
			}
		}

		/// <summary>
		/// Raised after a click on ShareChb reaches OnShareChbClicked.
		/// </summary>
		public event System.Action ShareChbClicked;

		/// <summary>
		/// The null check keeps a click with no subscribers from throwing. An override that skips
		/// the base call stops the event from being raised.
		/// </summary>
		protected virtual void OnShareChbClicked()
		{
			Log.Info("ShareChbClicked");
			if (this.ShareChbClicked != null)
			{
				this.ShareChbClicked();
			}
		}

		public event System.Action collectBtnClicked;

		/// <summary>
		/// Forwards a collectBtn click to collectBtnClicked subscribers and does nothing when there
		/// are none.
		/// </summary>
		protected virtual void OncollectBtnClicked()
		{
			Log.Info("collectBtnClicked");
			if (this.collectBtnClicked != null)
			{
				this.collectBtnClicked();
			}
		}

		/// <summary>
		/// The null checks let Dispose run even when a field was never set. Unhooking before the
		/// base dispose keeps the buttons from calling back into this object afterwards.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (null != _shareChb) _shareChb.Clicked -= OnShareChbClicked;
			if (null != _collectBtn) _collectBtn.Clicked -= OncollectBtnClicked;
			base.Dispose(disposing);
		}
	}
}
#pragma warning restore 1591, 1573, 1572
