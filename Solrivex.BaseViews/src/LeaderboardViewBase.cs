/*
 * Wraps a prebuilt scene subtree as a leaderboard view. The constructor adopts the root node, and
 * InitializeComponent looks up the buttons, texts, avatars and scroll nodes by name, throwing at
 * the first one missing. It then wires five buttons to click handlers that log and raise matching
 * events. The loyalty points handler raises a private delegate, while the other four raise public
 * events. FilterBtn_up and FilterBtn_up2 send state machine events to the filter button through
 * the async marshaller. Dispose removes all five subscriptions before the base node is disposed.
 */
using System;
using Solrivex.Common;
using Solrivex.Common.View;

namespace Solrivex.BaseViews
{
	public class LeaderboardViewBase : Pulse.Scene.Node
	{
		protected Pulse.Scene.Node _root;
		protected Pulse.Scene.Node _buttonsStates;
		protected Pulse.Scene.BitmapTextNode _levelText;
		protected Pulse.Scene.ButtonNode _inviteBtn;
		protected Pulse.Scene.ButtonNode _contestLeaderboardBtn;
		protected Pulse.Scene.ButtonNode _loyaltyPointsBtn;
		protected Pulse.Scene.ButtonNode _showMeBtn;
		protected Pulse.Scene.BitmapTextNode _playingFriendsText;
		protected Pulse.Scene.BitmapTextNode _allFriendsCountText;
		protected Pulse.Scene.ButtonNode _filterBtn;
		protected Pulse.Scene.Node _slider;
		protected Pulse.Scene.Node _leaderScrollingArea;
		protected Pulse.Scene.Node _thirdPlaceUserAva;
		protected Pulse.Scene.Node _secondPlaceUserAva;
		protected Pulse.Scene.Node _firstPlaceUserAva;
		protected Pulse.Scene.TtfTextNode _thirdPlaceNameText;
		protected Pulse.Scene.TtfTextNode _firstPlaceNameText;
		protected Pulse.Scene.TtfTextNode _secondPlaceNameText;
		protected Pulse.Scene.TtfTextNode _thirdPlaceLevelText;
		protected Pulse.Scene.TtfTextNode _firstPlaceLevelText;
		protected Pulse.Scene.TtfTextNode _secondPlaceLevelText;


		public event System.Action InviteBtnClicked;
		public event System.Action ContestLeaderboardBtnClicked;
		/// <summary>
		/// A plain private delegate field rather than a public event, so only code in this class
		/// can assign it.
		/// </summary>
		private System.Action LoyaltyPointsBtnClicked;
		public event System.Action ShowMeBtnClicked;
		public event System.Action FilterBtnClicked;

		private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("LeaderboardViewBase");
		
		public LeaderboardViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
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
		/// LevelText, InviteBtn and ContestLeaderboardBtn are searched under ButtonsStates, so that
		/// node must be found first; every other node is searched from root. Any miss throws
		/// ViewVerificationException, and the five click handlers are attached only after all
		/// lookups succeed.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;
			_buttonsStates = _root.BfSearch<Pulse.Scene.Node>("ButtonsStates");
			if (_buttonsStates == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _buttonsStates");
			}
			_levelText = _buttonsStates.BfSearch<Pulse.Scene.BitmapTextNode>("LevelText");
			if (_levelText == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _levelText");
			}
			_inviteBtn = _buttonsStates.BfSearch<Pulse.Scene.ButtonNode>("InviteBtn");
			if (_inviteBtn == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _inviteBtn");
			}
			_contestLeaderboardBtn = _buttonsStates.BfSearch<Pulse.Scene.ButtonNode>("ContestLeaderboardBtn");
			if (_contestLeaderboardBtn == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _contestLeaderboardBtn");
			}
			_loyaltyPointsBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("LoyaltyPointsBtn");
			if (_loyaltyPointsBtn == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _loyaltyPointsBtn");
			}
			_showMeBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("ShowMeBtn");
			if (_showMeBtn == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _showMeBtn");
			}
			_playingFriendsText = _root.BfSearch<Pulse.Scene.BitmapTextNode>("PlayingFriendsText");
			if (_playingFriendsText == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _playingFriendsText");
			}
			_allFriendsCountText = _root.BfSearch<Pulse.Scene.BitmapTextNode>("AllFriendsCountText");
			if (_allFriendsCountText == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _allFriendsCountText");
			}
			_filterBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("FilterBtn");
			if (_filterBtn == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _filterBtn");
			}
			_slider = _root.BfSearch<Pulse.Scene.Node>("Slider");
			if (_slider == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _slider");
			}
			_leaderScrollingArea = _root.BfSearch<Pulse.Scene.Node>("LeaderScrollingArea");
			if (_leaderScrollingArea == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _leaderScrollingArea");
			}
			_thirdPlaceUserAva = _root.BfSearch<Pulse.Scene.Node>("ThirdPlaceUserAva");
			if (_thirdPlaceUserAva == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _thirdPlaceUserAva");
			}
			_secondPlaceUserAva = _root.BfSearch<Pulse.Scene.Node>("SecondPlaceUserAva");
			if (_secondPlaceUserAva == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _secondPlaceUserAva");
			}
			_firstPlaceUserAva = _root.BfSearch<Pulse.Scene.Node>("FirstPlaceUserAva");
			if (_firstPlaceUserAva == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _firstPlaceUserAva");
			}
			_thirdPlaceNameText = _root.BfSearch<Pulse.Scene.TtfTextNode>("ThirdPlaceNameText");
			if (_thirdPlaceNameText == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _thirdPlaceNameText");
			}
			_firstPlaceNameText = _root.BfSearch<Pulse.Scene.TtfTextNode>("FirstPlaceNameText");
			if (_firstPlaceNameText == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _firstPlaceNameText");
			}
			_secondPlaceNameText = _root.BfSearch<Pulse.Scene.TtfTextNode>("SecondPlaceNameText");
			if (_secondPlaceNameText == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _secondPlaceNameText");
			}
			_thirdPlaceLevelText = _root.BfSearch<Pulse.Scene.TtfTextNode>("ThirdPlaceLevelText");
			if (_thirdPlaceLevelText == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _thirdPlaceLevelText");
			}
			_firstPlaceLevelText = _root.BfSearch<Pulse.Scene.TtfTextNode>("FirstPlaceLevelText");
			if (_firstPlaceLevelText == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _firstPlaceLevelText");
			}
			_secondPlaceLevelText = _root.BfSearch<Pulse.Scene.TtfTextNode>("SecondPlaceLevelText");
			if (_secondPlaceLevelText == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _secondPlaceLevelText");
			}

			{
				_inviteBtn.Clicked += new System.Action(OnInviteBtnClicked);
			}
			{
				_contestLeaderboardBtn.Clicked += new System.Action(OnContestLeaderboardBtnClicked);
			}
			{
				_loyaltyPointsBtn.Clicked += new System.Action(OnLoyaltyPointsBtnClicked);
			}
			{
				_showMeBtn.Clicked += new System.Action(OnShowMeBtnClicked);
			}
			{
				_filterBtn.Clicked += new System.Action(OnFilterBtnClicked);
			}
		}
		/// <summary>
		/// Always goes through MarshalAsync and has no direct path, unlike the lobby view's _Sync
		/// methods; it sends "up2" to the filter button's state machine.
		/// </summary>
		public void FilterBtn_up2()
		{
			Log.Info("Sending event FilterBtn up2");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => { _filterBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up2")); });
		}

		/// <summary>
		/// Same as FilterBtn_up2 but sends the "up" event.
		/// </summary>
		public void FilterBtn_up()
		{
			Log.Info("Sending event FilterBtn up");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => { _filterBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")); });
		}


		/// <summary>
		/// Virtual so a subclass can handle the click; with no subscribers a click only logs. The
		/// other four handlers work the same way.
		/// </summary>
		protected virtual void OnInviteBtnClicked()
		{
			Log.Info("InviteBtnClicked");
			if (InviteBtnClicked != null)
			{
				InviteBtnClicked();
			}
		}

		protected virtual void OnContestLeaderboardBtnClicked()
		{
			Log.Info("ContestLeaderboardBtnClicked");
			if (ContestLeaderboardBtnClicked != null)
			{
				ContestLeaderboardBtnClicked();
			}
		}

		protected virtual void OnLoyaltyPointsBtnClicked()
		{
			Log.Info("LoyaltyPointsBtnClicked");
			if (LoyaltyPointsBtnClicked != null)
			{
				LoyaltyPointsBtnClicked();
			}
		}

		protected virtual void OnShowMeBtnClicked()
		{
			Log.Info("ShowMeBtnClicked");
			if (ShowMeBtnClicked != null)
			{
				ShowMeBtnClicked();
			}
		}

		protected virtual void OnFilterBtnClicked()
		{
			Log.Info("FilterBtnClicked");
			if (FilterBtnClicked != null)
			{
				FilterBtnClicked();
			}
		}

		/// <summary>
		/// Removes the five click handlers through new delegates to the same methods, which match
		/// by target and method, then calls base.Dispose last.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_inviteBtn != null)
			{
				_inviteBtn.Clicked -= new System.Action(OnInviteBtnClicked);
			}
			if (_contestLeaderboardBtn != null)
			{
				_contestLeaderboardBtn.Clicked -= new System.Action(OnContestLeaderboardBtnClicked);
			}
			if (_loyaltyPointsBtn != null)
			{
				_loyaltyPointsBtn.Clicked -= new System.Action(OnLoyaltyPointsBtnClicked);
			}
			if (_showMeBtn != null)
			{
				_showMeBtn.Clicked -= new System.Action(OnShowMeBtnClicked);
			}
			if (_filterBtn != null)
			{
				_filterBtn.Clicked -= new System.Action(OnFilterBtnClicked);
			}
			base.Dispose(disposing);
		}
		#region Autogenerated
		/// <summary>
		/// Sends the same events as FilterBtn_up2 and FilterBtn_up, but directly and without
		/// logging.
		/// </summary>
		private void _filterBtn_up2()
		{
			_filterBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up2")); ;
		}

		private void _filterBtn_up()
		{
			_filterBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")); ;
		}

		#endregion

	}
}
