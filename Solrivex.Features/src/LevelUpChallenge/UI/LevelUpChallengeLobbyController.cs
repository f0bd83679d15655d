/*
 * Lobby controller for the level-up challenge. It passes its view and operation to the composite
 * base and declares one child controller, LevelUpChallengeSubController, registered with the flag
 * true. Each read of ChildControllerTypes builds a new list.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using System.Collections.Generic;

namespace Solrivex.Features.LevelUpChallenge.UI
{
    public class LevelUpChallengeLobbyController : CompositeController<IOperation, LevelUpChallengeView>
    {
        public LevelUpChallengeLobbyController(
          LevelUpChallengeView view
        , IOperation operation)
            : base(view, operation)
        {
        }

        public override IReadOnlyList<CompositeChildRegistration> ChildControllerTypes
        {
            get
            {
                return new List<CompositeChildRegistration>()
                {
                    new CompositeChildRegistration(typeof(LevelUpChallengeSubController), true)
                };
            }
        }
    }
}
