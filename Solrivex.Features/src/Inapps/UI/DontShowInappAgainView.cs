/*
 * Wraps another in-app view inside a "don't show again" panel. SetInappView stores the inner view,
 * hooks its DontShowClicked, and adds it to the marketing container on the game thread, while
 * close and button subscriptions are forwarded to it. When the inner view's don't-show button is
 * clicked, the panel plays its light animation and raises its own DontShowClicked only after that
 * animation. SetInappView must run before subscribers attach and before initialization, since
 * forwarding and the button display are skipped while no inner view is set.
 */
using System;
using Solrivex.BaseViews.Panels.Top;
using Solrivex.Common.Util;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;

namespace Solrivex.Features.Inapps.UI
{
    public class DontShowInappAgainView : PanelsTopTopDontShowInappAgainViewBase, IInAppView
    {
        /// <summary>
        /// Starts with an empty handler so it can be invoked without a null check.
        /// </summary>
        public event Action DontShowClicked = () => { };

        private IInAppView _inappView;

        public DontShowInappAgainView(Node root) : base(root)
        {
        }
        
        public void SetInappView(IInAppView inappView)
        {
            _inappView = inappView;
            if (_inappView != null)
            {
                _inappView.DontShowClicked += OnDontShowInAppBtnClicked;
            }
            Game.Marshal(() =>
            {
                if (_inappView is BaseNode node)
                {
                    _marketingContainer.AddChild(node);
                }
            });
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (_inappView != null)
            {
                _inappView.DontShowClicked -= OnDontShowInAppBtnClicked;
            }
        }

        private void OnDontShowInAppBtnClicked()
        {
            Game.Marshal(() =>
            {
                var animState = _light.StateMachine.GetChildState("anim");
                // Appends a callback to the anim state's enter action, so DontShowClicked fires
                // after the existing animation sequence rather than at once.
                animState.EnterAction = new SequenceAction(animState.EnterAction, new FuncIntervalAction(() => DontShowClicked(), true));
                _light.SendEvent("anim");
            });
        }

        public void DisplayDontShowButton() { }

        /// <summary>
        /// Reads the wrapped view directly, so SetInappView must have been called first.
        /// </summary>
        public Vector2D ButtonPosition => _inappView.ButtonPosition;
        public event Action CloseBtnClicked
        {
            add
            {
                if (_inappView != null)
                {
                    _inappView.CloseBtnClicked += value;
                }
            }
            remove
            {
                if (_inappView != null)
                {
                    _inappView.CloseBtnClicked -= value;
                }
            }
        }
        public event Action ButtonClicked
        {
            add
            {
                if (_inappView != null)
                {
                    _inappView.ButtonClicked += value;
                }
            }
            remove
            {
                if (_inappView != null)
                {
                    _inappView.ButtonClicked -= value;
                }
            }
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            if (_inappView != null)
            {
                _inappView.DisplayDontShowButton();
            }
        }
    }
}
