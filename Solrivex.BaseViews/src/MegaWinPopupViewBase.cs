/*
 * Wraps a win popup node tree. It adds the given root as a child and resolves the popup state
 * node, share checkbox, collect button and win and bonus text nodes by name, throwing
 * ViewVerificationException at the first one it cannot find. Read-only properties expose the win
 * text, the win-state node and three bonus texts so callers can fill them in. Two methods send
 * named events to the popup and checkbox state machines through ContextMarshaller. Checkbox and
 * collect-button clicks are forwarded through virtual handlers.
 */
using Solrivex.Common.View;
using MetroLog;
using System;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews
{
	public class MegaWinPopupViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("MegaWinPopupViewBase");

		protected Node _root;

		protected Node _popupStates;

		protected CheckBoxNode _shareCheckbox;

		protected Node _sound;

		protected ButtonNode _collectBtn;

		protected BitmapTextNode _winText;

		protected Node _popupWinStates;

		protected BitmapTextNode _wheelBonusText_1;

		protected BitmapTextNode _returnBonusText;

		protected BitmapTextNode _friendsBonusText;

		protected BitmapTextNode _tierBonusText;

		protected BitmapTextNode _wheelBonusText_2;

		private Action shareCheckboxClicked;

		public event Action CollectBtnClicked;

		public BitmapTextNode WinText
		{
			get { return _winText; }
		}

		public Node PopupWinStates
		{
			get { return _popupWinStates; }
		}

		public BitmapTextNode ReturnBonusText
		{
			get { return _returnBonusText; }
		}

		public BitmapTextNode FriendsBonusText
		{
			get { return _friendsBonusText; }
		}

		public BitmapTextNode TierBonusText
		{
			get { return _tierBonusText; }
		}

		public MegaWinPopupViewBase(Node root)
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
		/// _popupWinStates must resolve inside _popupStates before the five bonus texts are
		/// searched inside it. _sound is searched only inside the checkbox.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;

			_popupStates = _root.BfSearch<Node>("PopupStates");
			if (_popupStates == null)
				throw new ViewVerificationException("Can not find field _popupStates");

			_shareCheckbox = _popupStates.BfSearch<CheckBoxNode>("shareCheckbox");
			if (_shareCheckbox == null)
				throw new ViewVerificationException("Can not find field _shareCheckbox");

			_sound = _shareCheckbox.BfSearch<Node>("sound");
			if (_sound == null)
				throw new ViewVerificationException("Can not find field _sound");

			_collectBtn = _popupStates.BfSearch<ButtonNode>("CollectBtn");
			if (_collectBtn == null)
				throw new ViewVerificationException("Can not find field _collectBtn");

			_winText = _popupStates.BfSearch<BitmapTextNode>("WinText");
			if (_winText == null)
				throw new ViewVerificationException("Can not find field _winText");

			_popupWinStates = _popupStates.BfSearch<Node>("PopupWinStates");
			if (_popupWinStates == null)
				throw new ViewVerificationException("Can not find field _popupWinStates");

			_wheelBonusText_1 = _popupWinStates.BfSearch<BitmapTextNode>("WheelBonusText_1");
			if (_wheelBonusText_1 == null)
				throw new ViewVerificationException("Can not find field _wheelBonusText_1");

			_returnBonusText = _popupWinStates.BfSearch<BitmapTextNode>("ReturnBonusText");
			if (_returnBonusText == null)
				throw new ViewVerificationException("Can not find field _returnBonusText");

			_friendsBonusText = _popupWinStates.BfSearch<BitmapTextNode>("FriendsBonusText");
			if (_friendsBonusText == null)
				throw new ViewVerificationException("Can not find field _friendsBonusText");

			_tierBonusText = _popupWinStates.BfSearch<BitmapTextNode>("TierBonusText");
			if (_tierBonusText == null)
				throw new ViewVerificationException("Can not find field _tierBonusText");

			_wheelBonusText_2 = _popupWinStates.BfSearch<BitmapTextNode>("WheelBonusText_2");
			if (_wheelBonusText_2 == null)
				throw new ViewVerificationException("Can not find field _wheelBonusText_2");

			_shareCheckbox.Clicked += OnshareCheckboxClicked;
			_collectBtn.Clicked += OnCollectBtnClicked;
		}

		/// <summary>
		/// The "show" event is sent from a lambda passed to ContextMarshaller.MarshalAsync with
		/// this node's Game, rather than being sent to the state machine directly.
		/// </summary>
		public void PopupStates_show()
		{
			Log.Info("Sending event PopupStates show");
			ContextMarshaller.MarshalAsync(Game, () => _popupStates.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}

		public void shareCheckbox_hide()
		{
			Log.Info("Sending event shareCheckbox hide");
			ContextMarshaller.MarshalAsync(Game, () => _shareCheckbox.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		/// <summary>
		/// Invokes the private shareCheckboxClicked delegate only when it is set. Unlike
		/// CollectBtnClicked, it is not a public event.
		/// </summary>
		protected virtual void OnshareCheckboxClicked()
		{
			Log.Info("shareCheckboxClicked");
			if (shareCheckboxClicked != null)
				shareCheckboxClicked();
		}

		protected virtual void OnCollectBtnClicked()
		{
			Log.Info("CollectBtnClicked");
			if (CollectBtnClicked != null)
				CollectBtnClicked();
		}

		/// <summary>
		/// Removes both Clicked handlers, skipping any field that is null, before base disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_shareCheckbox != null)
				_shareCheckbox.Clicked -= OnshareCheckboxClicked;
			if (_collectBtn != null)
				_collectBtn.Clicked -= OnCollectBtnClicked;

			base.Dispose(disposing);
		}
	}
}
