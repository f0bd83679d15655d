/*
 * Wraps a loaded VIP screen node tree. The constructor adds the given root as a child and copies
 * its bounds. It then finds the tier, stone-state, text, progress-bar and button nodes by name,
 * and throws ViewVerificationException at the first one it cannot find. Clicks on the four buttons
 * go through virtual handlers that log and raise this class's public events, so callers subscribe
 * here rather than on the nodes. Dispose detaches those handlers before base disposal.
 */
using Solrivex.Common.View;
using MetroLog;
using System;
using Pulse.Components;
using Pulse.Scene;

namespace Solrivex.BaseViews
{
	public class MainVIPViewBase : Node
	{
		protected Node _root;

		protected Node _tiersStates;

		protected Node _lockStates;

		protected Node _stoneStatesTier_6;

		protected Node _stoneStatesTier_1;

		protected Node _stoneStatesTier_2;

		protected Node _stoneStatesTier_4;

		protected Node _stoneStatesTier_3;

		protected Node _stoneStatesTier_8;

		protected Node _stoneStatesTier_5;

		protected Node _stoneStatesTier_7;

		protected ButtonNode _unlockForBtn;

		protected BitmapTextNode _btnName;

		protected BitmapTextNode _pointsText;

		protected BitmapTextNode _loyaltyPointsText;

		protected ProgressBarNode _tierProgress;

		protected Node _light;

		protected BitmapTextNode _progressPercentText;

		protected ButtonNode _fAQBtn;

		protected ButtonNode _viewBenefitsBtn;

		protected ButtonNode _closeBtn;

		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("MainVIPViewBase");

		public event Action UnlockForBtnClicked;
		public event Action FAQBtnClicked;
		public event Action ViewBenefitsBtnClicked;
		public event Action CloseBtnClicked;

		/// <summary>
		/// The base node is built from the root's Game and ContentManager, so the wrapper shares
		/// the root's context and takes its bounding rectangle.
		/// </summary>
		public MainVIPViewBase(Node root)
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
		/// The lookups are nested. Most search under _tiersStates, _btnName searches under
		/// _unlockForBtn, and _light and _progressPercentText search under _tierProgress, so each
		/// parent must resolve first. A missing node throws before any Clicked handler is attached.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;

			_tiersStates = _root.BfSearch<Node>("tiersStates");
			if (_tiersStates == null)
				throw new ViewVerificationException("Can not find field _tiersStates");

			_lockStates = _tiersStates.BfSearch<Node>("LockStates");
			if (_lockStates == null)
				throw new ViewVerificationException("Can not find field _lockStates");

			_stoneStatesTier_6 = _tiersStates.BfSearch<Node>("stoneStatesTier_6");
			if (_stoneStatesTier_6 == null)
				throw new ViewVerificationException("Can not find field _stoneStatesTier_6");

			_stoneStatesTier_1 = _tiersStates.BfSearch<Node>("stoneStatesTier_1");
			if (_stoneStatesTier_1 == null)
				throw new ViewVerificationException("Can not find field _stoneStatesTier_1");

			_stoneStatesTier_2 = _tiersStates.BfSearch<Node>("stoneStatesTier_2");
			if (_stoneStatesTier_2 == null)
				throw new ViewVerificationException("Can not find field _stoneStatesTier_2");

			_stoneStatesTier_4 = _tiersStates.BfSearch<Node>("stoneStatesTier_4");
			if (_stoneStatesTier_4 == null)
				throw new ViewVerificationException("Can not find field _stoneStatesTier_4");

			_stoneStatesTier_3 = _tiersStates.BfSearch<Node>("stoneStatesTier_3");
			if (_stoneStatesTier_3 == null)
				throw new ViewVerificationException("Can not find field _stoneStatesTier_3");

			_stoneStatesTier_8 = _tiersStates.BfSearch<Node>("stoneStatesTier_8");
			if (_stoneStatesTier_8 == null)
				throw new ViewVerificationException("Can not find field _stoneStatesTier_8");

			_stoneStatesTier_5 = _tiersStates.BfSearch<Node>("stoneStatesTier_5");
			if (_stoneStatesTier_5 == null)
				throw new ViewVerificationException("Can not find field _stoneStatesTier_5");

			_stoneStatesTier_7 = _tiersStates.BfSearch<Node>("stoneStatesTier_7");
			if (_stoneStatesTier_7 == null)
				throw new ViewVerificationException("Can not find field _stoneStatesTier_7");

			_unlockForBtn = _tiersStates.BfSearch<ButtonNode>("UnlockForBtn");
			if (_unlockForBtn == null)
				throw new ViewVerificationException("Can not find field _unlockForBtn");

			_btnName = _unlockForBtn.BfSearch<BitmapTextNode>("BtnName");
			if (_btnName == null)
				throw new ViewVerificationException("Can not find field _btnName");

			_pointsText = _tiersStates.BfSearch<BitmapTextNode>("PointsText");
			if (_pointsText == null)
				throw new ViewVerificationException("Can not find field _pointsText");

			_loyaltyPointsText = _tiersStates.BfSearch<BitmapTextNode>("LoyaltyPointsText");
			if (_loyaltyPointsText == null)
				throw new ViewVerificationException("Can not find field _loyaltyPointsText");

			_tierProgress = _tiersStates.BfSearch<ProgressBarNode>("TierProgress");
			if (_tierProgress == null)
				throw new ViewVerificationException("Can not find field _tierProgress");

			_light = _tierProgress.BfSearch<Node>("light");
			if (_light == null)
				throw new ViewVerificationException("Can not find field _light");

			_progressPercentText = _tierProgress.BfSearch<BitmapTextNode>("ProgressPercentText");
			if (_progressPercentText == null)
				throw new ViewVerificationException("Can not find field _progressPercentText");

			_fAQBtn = _root.BfSearch<ButtonNode>("FAQBtn");
			if (_fAQBtn == null)
				throw new ViewVerificationException("Can not find field _fAQBtn");

			_viewBenefitsBtn = _root.BfSearch<ButtonNode>("ViewBenefitsBtn");
			if (_viewBenefitsBtn == null)
				throw new ViewVerificationException("Can not find field _viewBenefitsBtn");

			_closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
			if (_closeBtn == null)
				throw new ViewVerificationException("Can not find field _closeBtn");

			_unlockForBtn.Clicked += OnUnlockForBtnClicked;
			_fAQBtn.Clicked += OnFAQBtnClicked;
			_viewBenefitsBtn.Clicked += OnViewBenefitsBtnClicked;
			_closeBtn.Clicked += OnCloseBtnClicked;
		}

		/// <summary>
		/// Raises UnlockForBtnClicked only when a subscriber exists. Overrides can replace or
		/// extend the forwarding, and the other three handlers follow the same pattern.
		/// </summary>
		protected virtual void OnUnlockForBtnClicked()
		{
			Log.Info("UnlockForBtnClicked");
			if (UnlockForBtnClicked != null)
				UnlockForBtnClicked();
		}

		protected virtual void OnFAQBtnClicked()
		{
			Log.Info("FAQBtnClicked");
			if (FAQBtnClicked != null)
				FAQBtnClicked();
		}

		protected virtual void OnViewBenefitsBtnClicked()
		{
			Log.Info("ViewBenefitsBtnClicked");
			if (ViewBenefitsBtnClicked != null)
				ViewBenefitsBtnClicked();
		}

		protected virtual void OnCloseBtnClicked()
		{
			Log.Info("CloseBtnClicked");
			if (CloseBtnClicked != null)
				CloseBtnClicked();
		}

		/// <summary>
		/// Each button field is checked for null before its handler is removed, so a field that was
		/// never set is skipped.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_unlockForBtn != null)
				_unlockForBtn.Clicked -= OnUnlockForBtnClicked;
			if (_fAQBtn != null)
				_fAQBtn.Clicked -= OnFAQBtnClicked;
			if (_viewBenefitsBtn != null)
				_viewBenefitsBtn.Clicked -= OnViewBenefitsBtnClicked;
			if (_closeBtn != null)
				_closeBtn.Clicked -= OnCloseBtnClicked;

			base.Dispose(disposing);
		}
	}
}
