/*
 * Wraps a single-compensation inbox layout node so it can serve as an inbox compensation view. The
 * constructor adopts the root as a child, copies its bounds and looks up the OK, close and info
 * buttons by name, then forwards their clicks as events. Setting Gift fills the layout from the
 * first gift, and Dispose detaches the handlers the constructor attached.
 */
using System;
using MetroLog;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Compensations.UI;
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.Triggers.Services;
using Pulse;
using Pulse.Scene;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Features.Compensations.Services
{
    public class CompensationSingleInboxWrapper : Node, IInboxCompensationView
    {
        private readonly IBundleItemParameterHelper _parameterHelper;
        private readonly Node _root;
        private readonly ButtonNode _closeBtn;
        private readonly ButtonNode _okBtn;
        private readonly ButtonNode _infoBtn;
        
        /// <summary>
        /// Each event starts with an empty delegate, so the click handlers can invoke it without a
        /// null check even when nobody has subscribed.
        /// </summary>
        public event System.Action ButtonClicked = delegate { };
        public event System.Action CloseBtnClicked = delegate { };
        public event System.Action InfoBtnClicked = delegate { };

        public CompensationSingleInboxWrapper(Node root, IBundleItemParameterHelper parameterHelper) : base(root.Game, root.ContentManager)
        {
            _root = root;
            _parameterHelper = parameterHelper;
            AddChild(root);
            BoundingRect = root.BoundingRect;
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            // Only the OK button is required; the close and info buttons are optional, and their
            // handlers are attached only when the button is found.
            if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            _infoBtn = _root.BfSearch<ButtonNode>("InfoBtn");

            _okBtn.Clicked += OnOkBtnClicked;
            if (_infoBtn != null)
            {
                _infoBtn.Clicked += OnInfoBtnClicked;
            }

            if (_closeBtn != null)
            {
                _closeBtn.Clicked += OnCloseBtnClicked;
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (_okBtn != null)
            {
                _okBtn.Clicked -= OnOkBtnClicked;
            }

            if (_infoBtn != null)
            {
                _infoBtn.Clicked -= OnInfoBtnClicked;
            }

            if (_closeBtn != null)
            {
                _closeBtn.Clicked -= OnCloseBtnClicked;
            }
        }
        
        private SimpleCompensationDTO _gift;
        public SimpleCompensationDTO Gift
        {
            get { return _gift; }
            set { _gift = value;
                // Only Gifts[0] is rendered. A null value or an empty gift list throws here, after
                // _gift has already been stored.
                _parameterHelper.SetCompensationItem(_root, value.Gifts[0]);
            }
        }

        /// <summary>
        /// Centre of the OK button, which the constructor guarantees is present.
        /// </summary>
        public Vector2D ButtonPosition => _okBtn.GetNodeCenter();

        public int Priority { get; set; }

        private void OnOkBtnClicked()
        {
            ButtonClicked();
        }
        
        private void OnCloseBtnClicked()
        {
            CloseBtnClicked();
        }

        private void OnInfoBtnClicked()
        {
            InfoBtnClicked();
        }
    }
}
