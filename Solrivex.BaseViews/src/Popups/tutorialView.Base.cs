/*
 * Binds tutorialViewBase to a prebuilt node tree that holds a skip button. The constructor adopts
 * the root, InitializeComponent finds tutorialSkipBtn with BfSearch and hooks its click, and
 * OntutorialSkipBtnClicked logs and raises tutorialSkipBtnClicked; Dispose unhooks it.
 */
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Text;
using Pulse.Utils;
using System.Diagnostics;

namespace Solrivex.BaseViews.Popups
{
	public partial class tutorialViewBase : Node
	{
		private static readonly ILogger Log;
		protected ButtonNode _tutorialSkipBtn;
		public event System.Action tutorialSkipBtnClicked;

		protected Node _root;

		public tutorialViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}

		/// <summary>
		/// Throws ViewVerificationException when no ButtonNode named tutorialSkipBtn exists under
		/// root, so construction fails instead of producing a view whose skip click is never wired.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_tutorialSkipBtn = _root.BfSearch<ButtonNode>("tutorialSkipBtn");
			if (_tutorialSkipBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _tutorialSkipBtn");
			_tutorialSkipBtn.Clicked += OntutorialSkipBtnClicked;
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

		protected virtual void OntutorialSkipBtnClicked()
		{
			Log.Info("tutorialSkipBtnClicked");

			if (tutorialSkipBtnClicked != null)
			{
				tutorialSkipBtnClicked();
			}
		} // OntutorialSkipBtnClicked

		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");

			if (_tutorialSkipBtn != null)
			{
				_tutorialSkipBtn.Clicked -= OntutorialSkipBtnClicked;
			}

			base.Dispose(disposing);
		} // Dispose

		static tutorialViewBase()
		{
			Log = LogManagerFactory.DefaultLogManager.GetLogger("tutorialViewBase");
		} // tutorialViewBase

	} // tutorialViewBase
} // Solrivex.BaseViews.Popups
