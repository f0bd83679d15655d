using System.Collections.Generic;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.FeaturePlugins.Pirates.Slots;

namespace Solrivex.FeaturePlugins.Pirates.UI
{
    /// <summary>
    /// The event panel in the lobby; the shared sub-controller does all its work.
    /// </summary>
    public class PiratesLobbyPanelController : CompositeController<IOperation, PiratesSlotPanel>
    {
        public PiratesLobbyPanelController(PiratesSlotPanel view, IOperation operation) : base(view, operation)
        {
        }

        public override IReadOnlyList<CompositeChildRegistration> ChildControllerTypes =>
            new List<CompositeChildRegistration>
            {
                new CompositeChildRegistration(typeof(PiratesPanelSubController), true)
            };
    }
}
