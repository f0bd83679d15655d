/*
 * Wraps a single-compensation popup layout node as a compensation view and forwards OK and close
 * button clicks as logged events. The constructor requires an OK button found by name but accepts
 * a missing close button. SetCompensation fills the layout from the first gift, and Dispose
 * detaches the handlers before base disposal.
 */
using System;
using MetroLog;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Compensations.UI;
using Pulse;
using Pulse.Scene;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Features.Compensations.Services
{
    public class CompensationSinglePopupWrapper : Node, ICompensationView
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(CompensationSinglePopupWrapper));
        
        private readonly IBundleItemParameterHelper _parameterHelper;
        private readonly Node _root;
        private readonly ButtonNode _okBtn;
        private readonly ButtonNode _closeBtn;
        
        public event System.Action OkBtnClicked = delegate { };
        public event System.Action CloseBtnClicked = delegate { };

        public CompensationSinglePopupWrapper(Node root, IBundleItemParameterHelper parameterHelper) : base(root.Game, root.ContentManager)
        {
            _root = root;
            _parameterHelper = parameterHelper;
            
            AddChild(root);
            BoundingRect = root.BoundingRect;
            
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if (_okBtn == null) throw new ViewVerificationException("Can not find field OkBtn");
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            
            _okBtn.Clicked += OnOkBtnClicked;
            if (_closeBtn != null)
            {
                _closeBtn.Clicked += OnCloseBtnClicked;
            }
        }

        public Vector2D ButtonPosition => _okBtn.GetNodeCenter();

        public void SetCompensation(SimpleCompensationDTO gift)
        {
            // Only the first gift is rendered, through the helper overload that takes an extra
            // true flag; an empty gift list throws.
            _parameterHelper.SetCompensationItem(_root, gift.Gifts[0],true);
        }

        public void SetReward(UserRewardDTO reward)
        {

        }

        private void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");
            OkBtnClicked?.Invoke();
        }
        
        /// <summary>
        /// Virtual, so a subclass override replaces the logging and the event raise unless it calls
        /// base. Dispose unhooks the method through the same virtual binding.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            CloseBtnClicked?.Invoke();
        }
        
        protected override void Dispose(bool disposing)
        {
            // Handlers are removed before base disposal, so no click can reach this wrapper while
            // the base is tearing down.
            if (_okBtn != null)
            {
                _okBtn.Clicked -= OnOkBtnClicked;
            }
            
            if (_closeBtn != null)
            {
                _closeBtn.Clicked -= OnCloseBtnClicked;
            }
            
            base.Dispose(disposing);
        }
    }
}
