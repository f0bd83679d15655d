/*
 * Wraps a loaded scene node tree in a view node. The constructor adopts the root's game, content
 * manager and bounds, adds the root as a child, then looks up a fixed set of named nodes, throwing
 * ViewVerificationException at the first one it cannot find. The text nodes and collect button it
 * finds are exposed as read-only properties for callers to fill in. The *_Sync methods drive two
 * state machines, one on WinPopupStates and one on its FormulaStates child, by sending fixed
 * string events. Clicks on the checkbox and the button are relayed through overridable handlers,
 * and Dispose detaches those handlers.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using System;

namespace Solrivex.BaseViews.Popups
{
	public class WinViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("WinViewBase");

		/// <summary>
		/// The node passed to the constructor; every lookup starts from it or from a node found
		/// beneath it.
		/// </summary>
		protected Node _root;
		protected Node _winPopupStates;
		protected CheckBoxNode _shareChb;
		protected BitmapTextNode _usdRateText;
		protected BitmapTextNode _winLPText;
		protected BitmapTextNode _winFSText;
		protected BitmapTextNode _slotNameText;
		protected ButtonNode _collectBtn;
		protected Node _formulaStates;
		protected BitmapTextNode _tierBonusText;
		protected BitmapTextNode _winCoinsText;
		protected BitmapTextNode _winMoneyText;
		protected BitmapTextNode _winText;

		private Action ShareChbClicked;

		public BitmapTextNode UsdRateText
		{
			get
			{
				return _usdRateText;
			}
		}

		public BitmapTextNode WinLPText
		{
			get
			{
				return _winLPText;
			}
		}

		public BitmapTextNode WinFSText
		{
			get
			{
				return _winFSText;
			}
		}

		public BitmapTextNode SlotNameText
		{
			get
			{
				return _slotNameText;
			}
		}

		public ButtonNode CollectBtn
		{
			get
			{
				return _collectBtn;
			}
		}

		public BitmapTextNode TierBonusText
		{
			get
			{
				return _tierBonusText;
			}
		}

		public BitmapTextNode WinCoinsText
		{
			get
			{
				return _winCoinsText;
			}
		}

		public BitmapTextNode WinMoneyText
		{
			get
			{
				return _winMoneyText;
			}
		}

		public BitmapTextNode WinText
		{
			get
			{
				return _winText;
			}
		}

		/// <summary>
		/// Raised by OnCollectBtnClicked each time the collect button reports a click; with no
		/// subscribers the click is only logged.
		/// </summary>
		public event Action CollectBtnClicked;

		public WinViewBase(Node root)
			: base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");

			// Copies the root's bounds so this wrapper has the same BoundingRect as the content it
			// holds.
			BoundingRect = root.BoundingRect;
			AddChild(root);

			// Runs last, so a missing node throws only after the root is already a child of this
			// node.
			InitializeComponent(root);
		}

		override protected void OnInitialize()
		{
			Log.Trace("OnInitialize");

			base.OnInitialize();
		}

		override protected void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");

			base.OnDeinitialize();
		}

		/// <summary>
		/// Each lookup is scoped to a parent found earlier, so the order matters: FormulaStates
		/// must be found before TierBonusText, WinCoinsText and WinMoneyText, while WinText is
		/// searched from WinPopupStates again. Click handlers attach only after every lookup
		/// succeeds, so a missing node leaves no subscriptions behind.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			#pragma warning disable 162

			_winPopupStates = _root.BfSearch<Node>("WinPopupStates");
			if(_winPopupStates == null)
			{
				throw new ViewVerificationException("Can not find field _winPopupStates");
			}

			_shareChb = _winPopupStates.BfSearch<CheckBoxNode>("ShareChb");
			if(_shareChb == null)
			{
				throw new ViewVerificationException("Can not find field _shareChb");
			}

			_usdRateText = _winPopupStates.BfSearch<BitmapTextNode>("UsdRateText");
			if(_usdRateText == null)
			{
				throw new ViewVerificationException("Can not find field _usdRateText");
			}

			_winLPText = _winPopupStates.BfSearch<BitmapTextNode>("WinLPText");
			if(_winLPText == null)
			{
				throw new ViewVerificationException("Can not find field _winLPText");
			}

			_winFSText = _winPopupStates.BfSearch<BitmapTextNode>("WinFSText");
			if(_winFSText == null)
			{
				throw new ViewVerificationException("Can not find field _winFSText");
			}

			_slotNameText = _winPopupStates.BfSearch<BitmapTextNode>("SlotNameText");
			if(_slotNameText == null)
			{
				throw new ViewVerificationException("Can not find field _slotNameText");
			}

			_collectBtn = _winPopupStates.BfSearch<ButtonNode>("CollectBtn");
			if(_collectBtn == null)
			{
				throw new ViewVerificationException("Can not find field _collectBtn");
			}

			_formulaStates = _winPopupStates.BfSearch<Node>("FormulaStates");
			if(_formulaStates == null)
			{
				throw new ViewVerificationException("Can not find field _formulaStates");
			}

			_tierBonusText = _formulaStates.BfSearch<BitmapTextNode>("TierBonusText");
			if(_tierBonusText == null)
			{
				throw new ViewVerificationException("Can not find field _tierBonusText");
			}

			_winCoinsText = _formulaStates.BfSearch<BitmapTextNode>("WinCoinsText");
			if(_winCoinsText == null)
			{
				throw new ViewVerificationException("Can not find field _winCoinsText");
			}

			_winMoneyText = _formulaStates.BfSearch<BitmapTextNode>("WinMoneyText");
			if(_winMoneyText == null)
			{
				throw new ViewVerificationException("Can not find field _winMoneyText");
			}

			_winText = _winPopupStates.BfSearch<BitmapTextNode>("WinText");
			if(_winText == null)
			{
				throw new ViewVerificationException("Can not find field _winText");
			}

			#pragma warning restore 162

			_shareChb.Clicked += OnShareChbClicked;
			_collectBtn.Clicked += OnCollectBtnClicked;
		}

		/// <summary>
		/// With marshal true (the default) the send is logged and handed to
		/// ContextMarshaller.Marshal together with Game; with false the event is sent at once from
		/// the caller and nothing is logged. The other *_Sync methods follow the same pattern with
		/// a different event name.
		/// </summary>
		public void WinPopupStates_win_lp_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event WinPopupStates win_lp");
				ContextMarshaller.Marshal(Game, () => _winPopupStates.StateMachine.SendEvent(new ParamEvent<string>("win_lp")));
			}
			else
			{
				_winPopupStates.StateMachine.SendEvent(new ParamEvent<string>("win_lp"));
			}
		}

		public void WinPopupStates_win_coins_formula_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event WinPopupStates win_coins_formula");
				ContextMarshaller.Marshal(Game, () => _winPopupStates.StateMachine.SendEvent(new ParamEvent<string>("win_coins_formula")));
			}
			else
			{
				_winPopupStates.StateMachine.SendEvent(new ParamEvent<string>("win_coins_formula"));
			}
		}

		public void WinPopupStates_win_bw_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event WinPopupStates win_bw");
				ContextMarshaller.Marshal(Game, () => _winPopupStates.StateMachine.SendEvent(new ParamEvent<string>("win_bw")));
			}
			else
			{
				_winPopupStates.StateMachine.SendEvent(new ParamEvent<string>("win_bw"));
			}
		}

		public void WinPopupStates_win_ew_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event WinPopupStates win_ew");
				ContextMarshaller.Marshal(Game, () => _winPopupStates.StateMachine.SendEvent(new ParamEvent<string>("win_ew")));
			}
			else
			{
				_winPopupStates.StateMachine.SendEvent(new ParamEvent<string>("win_ew"));
			}
		}

		public void WinPopupStates_win_fs_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event WinPopupStates win_fs");
				ContextMarshaller.Marshal(Game, () => _winPopupStates.StateMachine.SendEvent(new ParamEvent<string>("win_fs")));
			}
			else
			{
				_winPopupStates.StateMachine.SendEvent(new ParamEvent<string>("win_fs"));
			}
		}

		public void WinPopupStates_win_mw_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event WinPopupStates win_mw");
				ContextMarshaller.Marshal(Game, () => _winPopupStates.StateMachine.SendEvent(new ParamEvent<string>("win_mw")));
			}
			else
			{
				_winPopupStates.StateMachine.SendEvent(new ParamEvent<string>("win_mw"));
			}
		}

		public void WinPopupStates_win_coins_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event WinPopupStates win_coins");
				ContextMarshaller.Marshal(Game, () => _winPopupStates.StateMachine.SendEvent(new ParamEvent<string>("win_coins")));
			}
			else
			{
				_winPopupStates.StateMachine.SendEvent(new ParamEvent<string>("win_coins"));
			}
		}

		/// <summary>
		/// Targets the FormulaStates machine rather than WinPopupStates.
		/// </summary>
		public void FormulaStates_formula_no_tier_bonus_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event FormulaStates formula_no_tier_bonus");
				ContextMarshaller.Marshal(Game, () => _formulaStates.StateMachine.SendEvent(new ParamEvent<string>("formula_no_tier_bonus")));
			}
			else
			{
				_formulaStates.StateMachine.SendEvent(new ParamEvent<string>("formula_no_tier_bonus"));
			}
		}

		/// <summary>
		/// Invokes the private ShareChbClicked callback when one is set; otherwise the click is
		/// only logged. Virtual so a subclass can replace or extend the reaction.
		/// </summary>
		protected virtual void OnShareChbClicked()
		{
			Log.Info("ShareChbClicked");

			if(ShareChbClicked != null)
			{
				ShareChbClicked();
			}
		}

		protected virtual void OnCollectBtnClicked()
		{
			Log.Info("CollectBtnClicked");

			if(CollectBtnClicked != null)
			{
				CollectBtnClicked();
			}
		}

		/// <summary>
		/// Detaches both click handlers before base disposal; the null checks skip any control that
		/// was never assigned.
		/// </summary>
		override protected void Dispose(bool disposing)
		{
			Log.Trace("Dispose");

			if(_shareChb != null)
			{
				_shareChb.Clicked -= OnShareChbClicked;
			}
			if(_collectBtn != null)
			{
				_collectBtn.Clicked -= OnCollectBtnClicked;
			}

			base.Dispose(disposing);
		}
	}
}
