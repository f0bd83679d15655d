/*
 * Declares indicator placement: a merged positions state, an awaitable Refresh, a ProgressUpdate
 * event, and place lookups by indicator name for the lobby, or for slots with an HRR flag.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Network.Api.IndicatorPos.Dto;


namespace Solrivex.Features.IndicatorsPositions.Services
{
    public enum IndicatorsPositionsPlace
    {
        /// <summary>
        /// None is the first member, so it is the value of default(IndicatorsPositionsPlace).
        /// </summary>
        None,
        TopRight,
        MiddleRight,
        BottomRight,
        TopLeft,
        MiddleLeft,
        BottomLeft,
    }

    public interface IIndicatorsPositionsManager
    {
        MergedPositionsStateDTO State { get; }

        Task Refresh();

        IndicatorsPositionsPlace GetLobbyPosition(string indicatorName);

        IndicatorsPositionsPlace GetSlotPosition(string indicatorName, bool isHrr);

        event Action ProgressUpdate;
    }
}
