/*
 * Wraps a scene root as a view node exposing two buttons, ContestsSliderDownBtn and
 * ContestsSliderlUpBtn, as click events. The constructor attaches the root and resolves both
 * buttons, throwing ViewVerificationException on the first one missing. It then subscribes virtual
 * handlers that log and raise the events. Dispose unsubscribes them.
 */
using Solrivex.Common;
using MetroLog;
using Pulse;
using Pulse.Scene;

namespace Solrivex.BaseViews.Debug
{
	/// <summary>
	/// This is StageSelectorView prototype view class.
	/// DO NOT use or modify this class. This is base class for implementation.
	/// </summary>
	public partial class StageSelectorViewBase : Node
	{
		protected ButtonNode _contestsSliderDownBtn;
		/// <summary>
		/// The field, lookup string and event all use the spelling ContestsSliderlUpBtn, so the
		/// scene node must carry that exact name.
		/// </summary>
		protected ButtonNode _contestsSliderlUpBtn;
		public event System.Action ContestsSliderDownBtnClicked;
		public event System.Action ContestsSliderlUpBtnClicked;

		#region private
		private static readonly ILogger Log;
		static StageSelectorViewBase()
		{
			Log = LogManagerFactory.DefaultLogManager.GetLogger("StageSelectorViewBase");
		}
		#endregion // private

		protected Node _root;

		public StageSelectorViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}

		/// <summary>
		/// The down button is resolved first; if it is missing, the up button is never searched
		/// for.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_contestsSliderDownBtn = _root.BfSearch<ButtonNode>("ContestsSliderDownBtn");
			if (_contestsSliderDownBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _contestsSliderDownBtn");
			_contestsSliderlUpBtn = _root.BfSearch<ButtonNode>("ContestsSliderlUpBtn");
			if (_contestsSliderlUpBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _contestsSliderlUpBtn");
			_contestsSliderDownBtn.Clicked += OnContestsSliderDownBtnClicked;
			_contestsSliderlUpBtn.Clicked += OnContestsSliderlUpBtnClicked;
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
		/// Logs, then raises the event only when there are subscribers.
		/// </summary>
		protected virtual void OnContestsSliderDownBtnClicked()
		{
			Log.Info("ContestsSliderDownBtnClicked");
			if (ContestsSliderDownBtnClicked != null)
			{
				ContestsSliderDownBtnClicked();
			}
		}

		protected virtual void OnContestsSliderlUpBtnClicked()
		{
			Log.Info("ContestsSliderlUpBtnClicked");
			if (ContestsSliderlUpBtnClicked != null)
			{
				ContestsSliderlUpBtnClicked();
			}
		}

		/// <summary>
		/// The null checks let Dispose run even if construction stopped before both fields were
		/// set.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_contestsSliderDownBtn != null) _contestsSliderDownBtn.Clicked -= OnContestsSliderDownBtnClicked;
			if (_contestsSliderlUpBtn != null) _contestsSliderlUpBtn.Clicked -= OnContestsSliderlUpBtnClicked;
			base.Dispose(disposing);
		}
	}
}
