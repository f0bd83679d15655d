/*
 * Declares a disposable bonus game that starts from a bonus response, sends selections to the
 * server and raises BonusFinished or ServerException. Extra properties can be added and cleared,
 * and the finish arguments and current response stay readable.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MinigameEngine.Interface;
using MinigameEngine.Messaging;
using ReelEngine.NetAPI;

namespace Solrivex.Features.Bonus.Interface
{
    public interface IBonusGame : IDisposable
    {
        event Action<BonusFinishedArgs> BonusFinished;
        event Action ServerException;
        BonusFinishedArgs FinishedArgs { get; }
        IBonusResponse BonusResponse { get; }
        IBonusScene BonusScene { get; }
        void Start(IBonusResponse bonusResponse);
        void Stop();
        void AddProperties(Dictionary<string, object> props);
        void ClearAdditionalProperties();
        Task SendToServer(SelectionArgs e);
    }
}
