/*
 * Shows a tooltip node built by the end-tooltip creator of the feature named AlbumV6, adding it to
 * the view on the game's context. It has no close buttons, so only the delay ends it.
 */
using System.Linq;
using Autofac;
using Solrivex.Features.FeatureSystem;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.Toasts
{
    public class SecondAlbumUnavailableToast : TemporaryToast
    {
        private readonly IFeatureFactory _featureFactory;
        private readonly ILifetimeScope _lifetimeScope;
        private readonly IEndTooltipCreator _endTooltipCreator;
        private Node _toastView;

        public SecondAlbumUnavailableToast(IFeatureFactory featureFactory, ILifetimeScope lifetimeScope)
        {
            _featureFactory = featureFactory;
            _lifetimeScope = lifetimeScope;
            // Looks up the creator type among features that have one, then resolves it from the
            // Autofac scope. Without a matching feature, the creator stays null.
            var endTooltipCreatorType = _featureFactory.GetFeatures()
                .Where(p => p.EndTooltipCreator != null)
                .FirstOrDefault(p => p.Name == "AlbumV6")?.EndTooltipCreator;

            if(endTooltipCreatorType != null)
            {
                _endTooltipCreator = _lifetimeScope.Resolve(endTooltipCreatorType) as IEndTooltipCreator;
            }
        }

        protected override void HideToast(ToastsView view)
        {
        }

        protected override void ShowToast(ToastsView view)
        {
            // Builds the node once and reuses it on later shows.
            _toastView = _toastView ?? _endTooltipCreator.CreateEndToolTip();
            ContextMarshaller.Marshal(view.Game,()=>{view.AddChild(_toastView);});
        }

        protected override System.Collections.Generic.IEnumerable<ButtonNode> GetCloseButtons(ToastsView view)
        {
            return new System.Collections.Generic.List<ButtonNode>();
        }
    }
}
