/*
 * Left-column panel that moves to one of three preset modes for the top, middle or bottom left
 * place. Any other place, including the right-side places and None, leaves the panel where it is.
 */
using Solrivex.BaseViews.Panels;
using Solrivex.Features.IndicatorsPositions.Services;
using Pulse.Scene;

namespace Solrivex.Features.IndicatorsPositions.UI
{
    public class IndicatorsPositionsLeftHolderView: PanelsIndicatorPositionsPanelLeftViewBase, IIndicatorHolder
    {
        public IndicatorsPositionsLeftHolderView(Node root) : base(root)
        {
        }

        public void UpdateIndicatorPosition(IndicatorsPositionsPlace place)
        {
            switch (place)
            {
                case IndicatorsPositionsPlace.TopLeft:
                    PanelPosition_Modes_position_0();
                    break;
                case IndicatorsPositionsPlace.MiddleLeft:
                    PanelPosition_Modes_position_1();
                    break;
                case IndicatorsPositionsPlace.BottomLeft:
                    PanelPosition_Modes_position_2();
                    break;
            }
        }

        /// <summary>
        /// Explicit implementations expose the base view's Parent and PanelHolder through
        /// IIndicatorHolder, so holder code can reach the panel's position in the scene.
        /// </summary>
        BaseNode IIndicatorHolder.Parent => base.Parent;
        Node IIndicatorHolder.PanelHolder => base.PanelHolder;
    }
}
