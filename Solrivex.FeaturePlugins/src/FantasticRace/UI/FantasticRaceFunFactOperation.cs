/*
 * Operation for the fun fact popup; it carries the continent to show and yields no result value.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.FantasticRace.UI
{
    public class FantasticRaceFunFactOperation : PopupOperation<FantasticRaceFunFactController, FantasticRaceFunFactView, VoidType>
    {
        public Continent Continent { get; private set; }

        public FantasticRaceFunFactOperation(Continent continent, IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
            Continent = continent;
        }

        /// <summary>
        /// The IsCompleted guard stops a back press from completing an already finished popup; the
        /// key always counts as handled.
        /// </summary>
        public override bool HandleBackKey()
        {
            if (!IsCompleted)
            {
                Complete(VoidType.Value);
            }

            return true;
        }
    }
}
