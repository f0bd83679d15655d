using System;
using MetroLog;
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
	/// <summary>
	/// Base implementation of SubscriptionInfoPopupViewBase view.
	/// </summary>
	public class SubscriptionInfoPopupViewBase : Node
	{
		#region Fields, Properties, Events

		/// <summary>
		/// Default logger for this class.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<SubscriptionInfoPopupViewBase>();

		/// <summary>
		/// Root view component.
		/// </summary>
		protected Node _root;
		/// <summary>
		/// Component _policyBtn initialized at [PolicyBtn].
		/// </summary>
		protected ButtonNode _policyBtn;
		/// <summary>
		/// Component _termsBtn initialized at [TermsBtn].
		/// </summary>
		protected ButtonNode _termsBtn;
		/// <summary>
		/// Component _premiumBtn initialized at [PremiumBtn].
		/// </summary>
		protected ButtonNode _premiumBtn;
		/// <summary>
		/// Component _standardBtn initialized at [StandardBtn].
		/// </summary>
		protected ButtonNode _standardBtn;
		/// <summary>
		/// Component _standardPlanPrice initialized at [StandardPlanPrice].
		/// </summary>
		protected MultilineBitmapTextNode _standardPlanPrice;
		/// <summary>
		/// Component _premiumPlanPrice initialized at [PremiumPlanPrice].
		/// </summary>
		protected MultilineBitmapTextNode _premiumPlanPrice;
		/// <summary>
		/// Component _closePopupBtn initialized at [ClosePopupBtn].
		/// </summary>
		protected ButtonNode _closePopupBtn;

		/// <summary>
		/// Event fired on policyBtn button click.
		/// </summary>
		public event Action PolicyBtnClicked;
		/// <summary>
		/// Event fired on termsBtn button click.
		/// </summary>
		public event Action TermsBtnClicked;
		/// <summary>
		/// Event fired on premiumBtn button click.
		/// </summary>
		public event Action PremiumBtnClicked;
		/// <summary>
		/// Event fired on standardBtn button click.
		/// </summary>
		public event Action StandardBtnClicked;
		/// <summary>
		/// Event fired on closePopupBtn button click.
		/// </summary>
		public event Action ClosePopupBtnClicked;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="Solrivex.BaseViews.Popups.SubscriptionInfoPopupViewBase"/> class.
		/// </summary>
		/// <param name="root">Root node of view.</param>
		public SubscriptionInfoPopupViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			// Root.Game and root.ContentManager are read in the base call, so a null root fails
			// there, before this trace is written.
			Log.Trace("Constructor");

			// The wrapper takes the root's bounds so it occupies the same area as the scene tree
			// it hosts.
			BoundingRect = root.BoundingRect;
			// The root is attached before the lookups, so it is already a child if a lookup below
			// throws.
			AddChild(root);
			// All seven parts are required. The first missing one throws
			// ViewVerificationException. The five button handlers are attached only after every
			// lookup succeeds, so a failed build leaves none attached. The two price nodes are
			// MultilineBitmapTextNode and are looked up but never wired.
			InitializeComponent(root);
		}

		#endregion

		#region Node methods

		/// <see cref="Node.OnInitialize"/>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");

			base.OnInitialize();
		}

		/// <see cref="Node.OnDeinitialize"/>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");

			base.OnDeinitialize();
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Initialize view components and events.
		/// </summary>
		/// <param name="root">Root node of view.</param>
		private void InitializeComponent(Node root)
		{
			_root = root;
			
			_policyBtn = _root.BfSearch<ButtonNode>("PolicyBtn");
			if (_policyBtn == null)
			{
				throw new ViewVerificationException("Can not find field _policyBtn");
			}
			
			_termsBtn = _root.BfSearch<ButtonNode>("TermsBtn");
			if (_termsBtn == null)
			{
				throw new ViewVerificationException("Can not find field _termsBtn");
			}
			
			_premiumBtn = _root.BfSearch<ButtonNode>("PremiumBtn");
			if (_premiumBtn == null)
			{
				throw new ViewVerificationException("Can not find field _premiumBtn");
			}
			
			_standardBtn = _root.BfSearch<ButtonNode>("StandardBtn");
			if (_standardBtn == null)
			{
				throw new ViewVerificationException("Can not find field _standardBtn");
			}
			
			_standardPlanPrice = _root.BfSearch<MultilineBitmapTextNode>("StandardPlanPrice");
			if (_standardPlanPrice == null)
			{
				throw new ViewVerificationException("Can not find field _standardPlanPrice");
			}
			
			_premiumPlanPrice = _root.BfSearch<MultilineBitmapTextNode>("PremiumPlanPrice");
			if (_premiumPlanPrice == null)
			{
				throw new ViewVerificationException("Can not find field _premiumPlanPrice");
			}
			
			_closePopupBtn = _root.BfSearch<ButtonNode>("ClosePopupBtn");
			if (_closePopupBtn == null)
			{
				throw new ViewVerificationException("Can not find field _closePopupBtn");
			}
			

			_policyBtn.Clicked += OnPolicyBtnClicked;
			_termsBtn.Clicked += OnTermsBtnClicked;
			_premiumBtn.Clicked += OnPremiumBtnClicked;
			_standardBtn.Clicked += OnStandardBtnClicked;
			_closePopupBtn.Clicked += OnClosePopupBtnClicked;
		}

		/// <summary>
		/// Fire policyBtn event.
		/// </summary>
		protected virtual void OnPolicyBtnClicked()
		{
			Log.Info("PolicyBtnClicked");
			// The event is raised only when a subscriber exists. An override that skips this base
			// method raises nothing.
			if (PolicyBtnClicked != null)
			{
				PolicyBtnClicked();
			}
		}
		/// <summary>
		/// Fire termsBtn event.
		/// </summary>
		protected virtual void OnTermsBtnClicked()
		{
			Log.Info("TermsBtnClicked");
			if (TermsBtnClicked != null)
			{
				TermsBtnClicked();
			}
		}
		/// <summary>
		/// Fire premiumBtn event.
		/// </summary>
		protected virtual void OnPremiumBtnClicked()
		{
			Log.Info("PremiumBtnClicked");
			if (PremiumBtnClicked != null)
			{
				PremiumBtnClicked();
			}
		}
		/// <summary>
		/// Fire standardBtn event.
		/// </summary>
		protected virtual void OnStandardBtnClicked()
		{
			Log.Info("StandardBtnClicked");
			if (StandardBtnClicked != null)
			{
				StandardBtnClicked();
			}
		}
		/// <summary>
		/// Fire closePopupBtn event.
		/// </summary>
		protected virtual void OnClosePopupBtnClicked()
		{
			Log.Info("ClosePopupBtnClicked");
			if (ClosePopupBtnClicked != null)
			{
				ClosePopupBtnClicked();
			}
		}

		#endregion

		#region Event handlers

		/// <see cref="Node.Dispose(bool)"/>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			
			// A field can still be null if a lookup failed during construction, so each
			// unsubscribe is guarded.
			if (_policyBtn != null)
			{
				_policyBtn.Clicked -= OnPolicyBtnClicked;
			}
			if (_termsBtn != null)
			{
				_termsBtn.Clicked -= OnTermsBtnClicked;
			}
			if (_premiumBtn != null)
			{
				_premiumBtn.Clicked -= OnPremiumBtnClicked;
			}
			if (_standardBtn != null)
			{
				_standardBtn.Clicked -= OnStandardBtnClicked;
			}
			if (_closePopupBtn != null)
			{
				_closePopupBtn.Clicked -= OnClosePopupBtnClicked;
			}
			
			// All five handlers are detached before the base dispose, so the buttons stop calling
			// into this view.
			base.Dispose(disposing);
		}			

		#endregion
	}
}
