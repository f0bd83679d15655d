/*
 * Contract for a disposable bonus game: Start takes a bonus response, Stop is its counterpart, and
 * subscribers hear of completion and server exceptions through events; extra properties can be
 * added and cleared.
 */
using System;
using System.Collections.Generic;
using MinigameEngine.Args;
using MinigameEngine.Interface;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Bonus.Interface
{
    public interface IBonusGame: IDisposable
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
    }
}
