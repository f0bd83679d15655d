/*
 * Popup operation that carries the current and clicked continents for its controller to read. The
 * back key always dismisses the popup.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Pulse.Components;

namespace Solrivex.FeaturePlugins.FantasticRace.UI
{
    public class FantasticRaceLockedOperation : PopupOperation<FantasticRaceLockedController, FantasticRaceLockedView, VoidType>
    {
        public Continent CurrentContinent { get; private set; }
        public Continent ClickedContinent { get; private set; }

        public FantasticRaceLockedOperation(Continent currentContinent, Continent clickedContinent,  IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
            CurrentContinent = currentContinent;
            ClickedContinent = clickedContinent;
        }

        /// <summary>
        /// Returns true on both paths, so the key is always consumed. The IsCompleted check stops a
        /// second Complete call on an operation that has already finished.
        /// </summary>
        public override bool HandleBackKey()
        {
            if (IsCompleted)
            {
                return true;
            }

            Complete(VoidType.Value);
            return true;
        }
    }
}
