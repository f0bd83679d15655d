/*
 * Drives the inbox button and an embedded in-app view: it shows an unread count capped by a client
 * property, picks a button state from two unfinished flags, and hides or shows the button. Every
 * scene change goes through Game.Marshal. ButtonPosition, CloseBtnClicked and ButtonClicked
 * forward straight to the in-app view, so SetInappView must run before they are used. A don't-show
 * click extends the button's anim state so DontShowClicked is raised after its animation.
 */
using System;
using Solrivex.BaseViews;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.Inbox.UI.Views;
using Pulse;
using Pulse.Actions.Interval;
using Pulse.Scene;

namespace Solrivex.Features.Inbox.UI.Views
{
	public class InboxView : InboxViewBase, IInAppView
	{
		/// <summary>
		/// Reflects the last Hide or Show only once its marshalled action has run, since _hidden is
		/// set inside it.
		/// </summary>
		public bool IsDisplayed => !_hidden;

	    public event Action DontShowClicked = delegate { };

		private readonly IClientProperties _clientProperties;
		private InAppView _inappView;
	    private bool _hidden;

		public InboxView(Node root, IClientProperties clientProperties) : base(root)
		{
			_clientProperties = clientProperties;
		}

		public void SetInappView(InAppView inappView)
		{
			_inappView = inappView;
			// This handler is removed again in Dispose.
			_inappView.DontShowInAppBtnClicked += OnDontShowInAppBtnClicked;

            Game.Marshal(() =>
		    {
		        _inboxBtn.SendEventIfNeeded("dis");
                ((Node) _marketingContainer).AddChild(_inappView);
		    });
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
            // The in-app view may never have been set, so there may be nothing to unsubscribe.
            if (_inappView != null)
                _inappView.DontShowInAppBtnClicked -= OnDontShowInAppBtnClicked;
		}

		private void OnDontShowInAppBtnClicked()
		{
            Game.Marshal(() =>
		    {
				var anim = _inboxBtn.StateMachine.GetChildState("anim");
				// The existing enter action is wrapped in a sequence, so the original animation
				// runs first and DontShowClicked is raised after it.
				anim.EnterAction = new Pulse.Actions.SequenceAction(
					anim.EnterAction,
					new FuncIntervalAction(() => DontShowClicked.Invoke(), true)
				);

				_inboxBtn.SendEvent("anim");
		    });
		}

		public Vector2D ButtonPosition => _inappView.ButtonPosition;

		public event Action CloseBtnClicked
		{
			add => _inappView.CloseBtnClicked += value;
			remove => _inappView.CloseBtnClicked -= value;
		}

		public event Action ButtonClicked
		{
			add => _inappView.ButtonClicked += value;
			remove => _inappView.ButtonClicked -= value;
		}

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // If the in-app view was attached before initialization, its don't-show button and the
            // inbox button's dis state are applied now.
            if (_inappView != null)
            {
                _inappView.DisplayDontShowButton();
                _inboxBtn.SendEventIfNeeded("dis");
            }

            // Reapplies a Hide that ran before initialization, so the button matches _hidden.
            if (_hidden)
                Hide();
        }

        public void Hide()
		{
            Game.Marshal(() =>
            {
                _hidden = true;
                _inboxBtn.SendEvent("hide");
            });
		}

		public void Show(int count, bool isAnyFsUnfinished, bool isAnyBgUnfinished)
		{
            Game.Marshal(() =>
            {
                _hidden = false;
                // Counts above the cap (default 25) show the cap with a plus sign: count 30 with
                // cap 25 gives the formatted 25 followed by "+", while count 25 shows just 25.
                var maxCount = _clientProperties.Get<int>("inbox.maxCount", 25);
                _numberNotifications.Text = count <= maxCount ? NumberFormatter.Format(count) : NumberFormatter.Format(maxCount) + "+";
                _notification.SendEvent(count > 0 ? "notificationShow" : "notificationHide");

                // Both flags pick the combined state; otherwise FS is checked before BG, and no
                // flags gives the plain up state.
                if (isAnyFsUnfinished && isAnyBgUnfinished)
                    InboxBtn_upBGFS();
                else if (isAnyFsUnfinished)
                    InboxBtn_upFS();
                else if (isAnyBgUnfinished)
                    InboxBtn_upBG();
                else
                    InboxBtn_up();
            });
		}
	}
}
