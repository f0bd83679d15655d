/*
 * Binds TopTopViewBase to a prebuilt top-panel node tree and republishes its nine button clicks as
 * events. The constructor adopts the root as a child and copies its bounding rectangle.
 * InitializeComponent then finds each ButtonNode by name with BfSearch, throws
 * ViewVerificationException on the first missing one, and hooks the Clicked events only after all
 * nine are found. Each handler logs and raises its public event, and Dispose unhooks them in the
 * same order.
 */
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Text;
using Pulse.Utils;
using System.Diagnostics;

namespace Solrivex.BaseViews.Panels.Top
{
	public partial class TopTopViewBase : Node
	{
		private static readonly ILogger Log;
		/// <summary>
		/// Button nodes found under _root by name; all nine are non-null after construction
		/// succeeds, because InitializeComponent throws otherwise.
		/// </summary>
		protected ButtonNode _progressBarBtn;
		protected ButtonNode _inviteModeBtn;
		protected ButtonNode _menuBtn;
		protected ButtonNode _challengesBtn;
		protected ButtonNode _continuesPurchaseBtn;
		protected ButtonNode _backBtn;
		protected ButtonNode _leaderboardBtn;
		protected ButtonNode _offerBtn;
		protected ButtonNode _buyBtn;
		/// <summary>
		/// Raised by the matching On...Clicked handler; null while nobody subscribes, which the
		/// handlers check before invoking.
		/// </summary>
		public event System.Action ProgressBarBtnClicked;
		public event System.Action InviteModeBtnClicked;
		public event System.Action MenuBtnClicked;
		public event System.Action ChallengesBtnClicked;
		public event System.Action ContinuesPurchaseBtnClicked;
		public event System.Action BackBtnClicked;
		public event System.Action LeaderboardBtnClicked;
		public event System.Action OfferBtnClicked;
		public event System.Action BuyBtnClicked;

		protected Node _root;

		/// <summary>
		/// root must be non-null, since its Game and ContentManager are read before the body runs.
		/// BoundingRect is copied before AddChild and InitializeComponent.
		/// </summary>
		public TopTopViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}

		/// <summary>
		/// Looks up all nine buttons before subscribing to any, so a missing name such as OfferBtn
		/// throws with no handler attached, though the fields found before it stay assigned.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_progressBarBtn = _root.BfSearch<ButtonNode>("ProgressBarBtn");
			if (_progressBarBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _progressBarBtn");
			_inviteModeBtn = _root.BfSearch<ButtonNode>("InviteModeBtn");
			if (_inviteModeBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _inviteModeBtn");
			_menuBtn = _root.BfSearch<ButtonNode>("MenuBtn");
			if (_menuBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _menuBtn");
			_challengesBtn = _root.BfSearch<ButtonNode>("ChallengesBtn");
			if (_challengesBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _challengesBtn");
			_continuesPurchaseBtn = _root.BfSearch<ButtonNode>("ContinuesPurchaseBtn");
			if (_continuesPurchaseBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _continuesPurchaseBtn");
			_backBtn = _root.BfSearch<ButtonNode>("BackBtn");
			if (_backBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _backBtn");
			_leaderboardBtn = _root.BfSearch<ButtonNode>("LeaderboardBtn");
			if (_leaderboardBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _leaderboardBtn");
			_offerBtn = _root.BfSearch<ButtonNode>("OfferBtn");
			if (_offerBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _offerBtn");
			_buyBtn = _root.BfSearch<ButtonNode>("BuyBtn");
			if (_buyBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _buyBtn");
			_progressBarBtn.Clicked += OnProgressBarBtnClicked;
			_inviteModeBtn.Clicked += OnInviteModeBtnClicked;
			_menuBtn.Clicked += OnMenuBtnClicked;
			_challengesBtn.Clicked += OnChallengesBtnClicked;
			_continuesPurchaseBtn.Clicked += OnContinuesPurchaseBtnClicked;
			_backBtn.Clicked += OnBackBtnClicked;
			_leaderboardBtn.Clicked += OnLeaderboardBtnClicked;
			_offerBtn.Clicked += OnOfferBtnClicked;
			_buyBtn.Clicked += OnBuyBtnClicked;
		}

		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");

			base.OnInitialize();
		} // OnInitialize

		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");

			base.OnDeinitialize();
		} // OnDeinitialize

		/// <summary>
		/// Logs at info level before raising, so the click is recorded even with no subscribers; an
		/// override that does not call the base skips the event.
		/// </summary>
		protected virtual void OnProgressBarBtnClicked()
		{
			Log.Info("ProgressBarBtnClicked");

			if (ProgressBarBtnClicked != null)
			{
				ProgressBarBtnClicked();
			}
		} // OnProgressBarBtnClicked

		protected virtual void OnInviteModeBtnClicked()
		{
			Log.Info("InviteModeBtnClicked");

			if (InviteModeBtnClicked != null)
			{
				InviteModeBtnClicked();
			}
		} // OnInviteModeBtnClicked

		protected virtual void OnMenuBtnClicked()
		{
			Log.Info("MenuBtnClicked");

			if (MenuBtnClicked != null)
			{
				MenuBtnClicked();
			}
		} // OnMenuBtnClicked

		protected virtual void OnChallengesBtnClicked()
		{
			Log.Info("ChallengesBtnClicked");

			if (ChallengesBtnClicked != null)
			{
				ChallengesBtnClicked();
			}
		} // OnChallengesBtnClicked

		protected virtual void OnContinuesPurchaseBtnClicked()
		{
			Log.Info("ContinuesPurchaseBtnClicked");

			if (ContinuesPurchaseBtnClicked != null)
			{
				ContinuesPurchaseBtnClicked();
			}
		} // OnContinuesPurchaseBtnClicked

		protected virtual void OnBackBtnClicked()
		{
			Log.Info("BackBtnClicked");

			if (BackBtnClicked != null)
			{
				BackBtnClicked();
			}
		} // OnBackBtnClicked

		protected virtual void OnLeaderboardBtnClicked()
		{
			Log.Info("LeaderboardBtnClicked");

			if (LeaderboardBtnClicked != null)
			{
				LeaderboardBtnClicked();
			}
		} // OnLeaderboardBtnClicked

		protected virtual void OnOfferBtnClicked()
		{
			Log.Info("OfferBtnClicked");

			if (OfferBtnClicked != null)
			{
				OfferBtnClicked();
			}
		} // OnOfferBtnClicked

		protected virtual void OnBuyBtnClicked()
		{
			Log.Info("BuyBtnClicked");

			if (BuyBtnClicked != null)
			{
				BuyBtnClicked();
			}
		} // OnBuyBtnClicked

		/// <summary>
		/// Detaches the nine handlers so the buttons no longer call into this view; each field is
		/// null-checked because unsubscribing through a null field would throw.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");

			if (_progressBarBtn != null)
			{
				_progressBarBtn.Clicked -= OnProgressBarBtnClicked;
			}
			if (_inviteModeBtn != null)
			{
				_inviteModeBtn.Clicked -= OnInviteModeBtnClicked;
			}
			if (_menuBtn != null)
			{
				_menuBtn.Clicked -= OnMenuBtnClicked;
			}
			if (_challengesBtn != null)
			{
				_challengesBtn.Clicked -= OnChallengesBtnClicked;
			}
			if (_continuesPurchaseBtn != null)
			{
				_continuesPurchaseBtn.Clicked -= OnContinuesPurchaseBtnClicked;
			}
			if (_backBtn != null)
			{
				_backBtn.Clicked -= OnBackBtnClicked;
			}
			if (_leaderboardBtn != null)
			{
				_leaderboardBtn.Clicked -= OnLeaderboardBtnClicked;
			}
			if (_offerBtn != null)
			{
				_offerBtn.Clicked -= OnOfferBtnClicked;
			}
			if (_buyBtn != null)
			{
				_buyBtn.Clicked -= OnBuyBtnClicked;
			}

			base.Dispose(disposing);
		} // Dispose

		static TopTopViewBase()
		{
			Log = LogManagerFactory.DefaultLogManager.GetLogger("TopTopViewBase");
		} // TopTopViewBase

	} // TopTopViewBase
} // Solrivex.BaseViews.Panels.Top
