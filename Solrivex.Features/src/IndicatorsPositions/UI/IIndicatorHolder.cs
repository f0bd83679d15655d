/*
 * Holds an indicator panel and exposes a settable draw order, the parent node, and a position
 * update that takes an IndicatorsPositionsPlace.
 */
using Solrivex.Features.IndicatorsPositions.Services;
using Pulse.Scene;

namespace Solrivex.Features.IndicatorsPositions.UI
{
    public interface IIndicatorHolder
    {
        int DrawOrder { get; set; }
        BaseNode Parent { get; }
        Node PanelHolder { get; }

        void UpdateIndicatorPosition(IndicatorsPositionsPlace place);
    }
}
