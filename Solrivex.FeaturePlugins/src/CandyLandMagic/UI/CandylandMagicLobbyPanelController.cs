/*
 * A composite lobby controller whose only child is CandylandMagicPanelSubController, registered
 * with true as its second argument. A new list is built on every read of ChildControllerTypes.
 * CandylandMagicFeature registers this controller as its lobby child and takes the lobby view from
 * it.
 */
using System.Collections.Generic;
using Autofac;
using Solrivex.Common.Controllers;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.CandylandMagic.Services;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CandylandMagic.UI
{
    public class CandylandMagicLobbyPanelController : CompositeController<IOperation, CandylandMagicLobbyPanel>
    {
        public CandylandMagicLobbyPanelController(CandylandMagicLobbyPanel view, IOperation operation) : base(view, operation)
        {
        }

        public override IReadOnlyList<CompositeChildRegistration> ChildControllerTypes
        {
            get
            {
                var types =
                    new List<CompositeChildRegistration>
                    {
                        new CompositeChildRegistration(typeof(CandylandMagicPanelSubController), true),
                    };

                return types;
            }
        }
    }
}
