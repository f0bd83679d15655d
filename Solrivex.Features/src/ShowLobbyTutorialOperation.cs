/*
 * Declares a class with only an empty parameterless constructor and no other members.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Features.Common;
using Pulse;

namespace Solrivex.Features
{
    public class ShowLobbyTutorialOperation
    {
        public ShowLobbyTutorialOperation()
        {
        }
    }
}
