/*
 * Wraps a loaded scene subtree as a view and resolves place_states plus its four named children,
 * throwing ViewVerificationException when any is missing. Clicks on the two banner buttons go
 * through virtual handlers that invoke private Action fields; Dispose unsubscribes both buttons.
 */
using Pulse;
using Pulse.Scene;
using MetroLog;

namespace Solrivex.BaseViews.Places
{
	public class placeViewBase : Node
	{
		protected Node _root;
		protected Node _place_states;
		protected ButtonNode _banner_1_btn;
		protected ButtonNode _banner_0_btn;
		protected Node _place_0;
		protected Node _place_1;

		public placeViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// place_states must be found first because the other four lookups search beneath it; both
		/// click subscriptions are made only after all five succeed.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_place_states = _root.BfSearch<Node>("place_states");
			if(_place_states == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _place_states");
			}
			_banner_1_btn = _place_states.BfSearch<ButtonNode>("banner_1_btn");
			if(_banner_1_btn == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _banner_1_btn");
			}
			_banner_0_btn = _place_states.BfSearch<ButtonNode>("banner_0_btn");
			if(_banner_0_btn == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _banner_0_btn");
			}
			_place_0 = _place_states.BfSearch<Node>("place_0");
			if(_place_0 == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _place_0");
			}
			_place_1 = _place_states.BfSearch<Node>("place_1");
			if(_place_1 == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _place_1");
			}
			_banner_1_btn.Clicked += Onbanner_1_btnClicked;
			_banner_0_btn.Clicked += Onbanner_0_btnClicked;
		}


		private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger<placeViewBase>();

		/// <summary>
		/// The delegate runs only when non-null; subclasses may override this handler to respond to
		/// the click.
		/// </summary>
		protected virtual void Onbanner_1_btnClicked()
		{
			Log.Info("banner_1_btnClicked");
			if(banner_1_btnClicked != null)
			{
				banner_1_btnClicked();
			}
		}

		protected virtual void Onbanner_0_btnClicked()
		{
			Log.Info("banner_0_btnClicked");
			if(banner_0_btnClicked != null)
			{
				banner_0_btnClicked();
			}
		}

		/// <summary>
		/// Both buttons are unsubscribed before base disposal, each behind its own null check.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");

			if(_banner_1_btn != null)
			{
				_banner_1_btn.Clicked -= Onbanner_1_btnClicked;
			}
			if(_banner_0_btn != null)
			{
				_banner_0_btn.Clicked -= Onbanner_0_btnClicked;
			}
			base.Dispose(disposing);
		}


		private System.Action banner_1_btnClicked;
		private System.Action banner_0_btnClicked;
	}
}
