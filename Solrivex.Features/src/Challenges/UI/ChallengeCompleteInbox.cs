/*
 * Inbox view shown when a challenge is completed, adapting the generated view base to the inbox
 * compensation interfaces. Setting Gift stores the compensation and at once passes it, with the
 * scene loader, parameter helper and feature factory, to the shared display helper, so every
 * assignment runs the setup again.
 */
using Solrivex.Common.View;
using Solrivex.Common.Util;
using Solrivex.Features.Challenges.BaseViews;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.Compensations.UI;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Inapps.UI;
using Solrivex.Network.Api.Common.Dto;
using Pulse.Scene;

namespace Solrivex.Features.Challenges.UI
{
    public class ChallengeCompleteInbox : ChallengeItemsChallengeCompleteInboxViewBase, IInboxCompensationView, IInBoxItemView
    {
        private readonly IDefaultSceneLoaderConfiguration _defaultSceneLoader;
        private readonly IBundleItemParameterHelper _parameterHelper;
        private readonly IFeatureFactory _featureFactory;
        private SimpleCompensationDTO _gift;
        public ChallengeCompleteInbox(
            Node root,
            IDefaultSceneLoaderConfiguration defaultSceneLoader,
            IBundleItemParameterHelper parameterHelper,
            IFeatureFactory featureFactory
        ) : base(root)
        {
            _defaultSceneLoader = defaultSceneLoader;
            _parameterHelper = parameterHelper;
            _featureFactory = featureFactory;
        }

        /// <summary>
        /// Hides the base class's Priority; code holding the base type sees the base member, not
        /// this one.
        /// </summary>
        public new int Priority { get; set; }

        public event System.Action ButtonClicked
        {
            // Subscribers are attached directly to OkBtnClicked, so ButtonClicked fires exactly
            // when the OK button does.
            add => OkBtnClicked += value;
            remove => OkBtnClicked -= value;
        }

        public SimpleCompensationDTO Gift
        {
            get => _gift;
            set
            {
                _gift = value;
                BundleItemDisplayHelper.TrySetupSimpleCompensation(
                    this,
                    value,
                    _defaultSceneLoader,
                    _parameterHelper,
                    _featureFactory);
            }
        }

        /// <summary>
        /// Centre of the OK button, computed on each read.
        /// </summary>
        public Pulse.Vector2D ButtonPosition => OkBtn.GetNodeCenter();

    }
}
