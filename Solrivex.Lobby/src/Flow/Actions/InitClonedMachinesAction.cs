using System.Threading.Tasks;

using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Shared.Constants;
using Solrivex.Machines.Slots;

namespace Solrivex.Lobby.Flow.Actions
{
    /// <summary>
    /// Registers cloned game ids from a client property of the form "clone=source,clone2=source2".
    /// </summary>
    [FlowAction("InitClonedMachinesAction")]
    public class InitClonedMachinesAction : IFlowAction
    {
        private readonly IClientProperties _clientProperties;

        public InitClonedMachinesAction(IClientProperties clientProperties)
        {
            _clientProperties = clientProperties;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            var clonedGamesList = _clientProperties.Get("features.clonedGames.gamesList", "");
            if (clonedGamesList != "")
            {
                // Spaces are removed first, so "a = b, c=d" parses the same as "a=b,c=d".
                var gamesPairs = clonedGamesList.Replace(" ", "").Split(',');
                foreach (var pair in gamesPairs)
                {
                    var clonedGames = pair.Split('=');
                    // A pair is skipped if it is malformed or if its source code is not a known
                    // game; the clone id on the left is added, to run its source's code.
                    if ((clonedGames.Length == 2) && (GameIds.IsGameCodeExists(clonedGames[1])))
                    {
                        GameIds.Register(clonedGames[0], clonedGames[1]);
                    }
                }
            }
        }
    }
}
