/*
 * Popup operation for the globe that returns the chosen Continent. It carries the map just
 * finished (or null) and whether the tutorial is running.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Network.Api.Fanrace.Dto;

namespace Solrivex.FeaturePlugins.FantasticRace.UI
{
    public class FantasticRaceGlobeOperation : PopupOperation<FantasticRaceGlobeController, FantasticRaceGlobeView, Continent>
    {
        public FantasticRaceMapDTO FinishedMap { get; private set; }
        public bool IsTutorial { get; private set; }

        public FantasticRaceGlobeOperation(FantasticRaceMapDTO finishedMap,
            bool isTutorial,
            IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
            FinishedMap = finishedMap;
            IsTutorial = isTutorial;
        }

        /// <summary>
        /// Reports the back key as handled whether or not view events are blocked, and does not
        /// complete the operation.
        /// </summary>
        public override bool HandleBackKey()
        {
            if (View.BlockEvents)
            {
                return true;
            }
            return true;
        }
    }
}
