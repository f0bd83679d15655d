using System;
using MetroLog;
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
	/// <summary>
	/// Base implementation of textViewBase view.
	/// </summary>
	public class textViewBase : Node
	{
		#region Fields, Properties, Events

		/// <summary>
		/// Default logger for this class.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<textViewBase>();

		/// <summary>
		/// Root view component.
		/// </summary>
		protected Node _root;
		/// <summary>
		/// Component _termsLinkBtn initialized at [TermsLinkBtn].
		/// </summary>
		protected ButtonNode _termsLinkBtn;
		/// <summary>
		/// Component _privacyLinkBtn initialized at [PrivacyLinkBtn].
		/// </summary>
		protected ButtonNode _privacyLinkBtn;

		/// <summary>
		/// Action invoked on termsLinkBtn button click.
		/// </summary>
		private Action TermsLinkBtnClicked;
		/// <summary>
		/// Action invoked on privacyLinkBtn button click.
		/// </summary>
		private Action PrivacyLinkBtnClicked;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="Solrivex.BaseViews.Popups.textViewBase"/> class.
		/// </summary>
		/// <param name="root">Root node of view.</param>
		public textViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			// Root.Game and root.ContentManager are read in the base call, so a null root fails
			// there, before this trace is written.
			Log.Trace("Constructor");

			// The wrapper takes the root's bounds so it occupies the same area as the scene tree
			// it hosts.
			BoundingRect = root.BoundingRect;
			AddChild(root);
			// Throws ViewVerificationException when TermsLinkBtn or PrivacyLinkBtn is missing.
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
			
			_termsLinkBtn = _root.BfSearch<ButtonNode>("TermsLinkBtn");
			if (_termsLinkBtn == null)
			{
				throw new ViewVerificationException("Can not find field _termsLinkBtn");
			}
			
			_privacyLinkBtn = _root.BfSearch<ButtonNode>("PrivacyLinkBtn");
			if (_privacyLinkBtn == null)
			{
				throw new ViewVerificationException("Can not find field _privacyLinkBtn");
			}
			

			_termsLinkBtn.Clicked += OnTermsLinkBtnClicked;
			_privacyLinkBtn.Clicked += OnPrivacyLinkBtnClicked;
		}

		/// <summary>
		/// Fire termsLinkBtn event.
		/// </summary>
		protected virtual void OnTermsLinkBtnClicked()
		{
			Log.Info("TermsLinkBtnClicked");
			// The callbacks here are private fields, not public events, so outside code cannot
			// subscribe to them.
			if (TermsLinkBtnClicked != null)
			{
				TermsLinkBtnClicked();
			}
		}
		/// <summary>
		/// Fire privacyLinkBtn event.
		/// </summary>
		protected virtual void OnPrivacyLinkBtnClicked()
		{
			Log.Info("PrivacyLinkBtnClicked");
			if (PrivacyLinkBtnClicked != null)
			{
				PrivacyLinkBtnClicked();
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
			if (_termsLinkBtn != null)
			{
				_termsLinkBtn.Clicked -= OnTermsLinkBtnClicked;
			}
			if (_privacyLinkBtn != null)
			{
				_privacyLinkBtn.Clicked -= OnPrivacyLinkBtnClicked;
			}
			
			// Handlers are detached before the base dispose, so the buttons stop calling into this
			// view.
			base.Dispose(disposing);
		}			

		#endregion
	}
}
