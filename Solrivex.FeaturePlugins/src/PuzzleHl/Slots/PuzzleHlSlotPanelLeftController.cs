/*
 * Left-side variant of the puzzle panel controller: it fixes the view type to
 * PuzzleHlSlotPanelLeft and forwards every dependency unchanged to the generic base. All
 * behaviour, including subscriptions, qualifying-bet handling and chip animations, lives in
 * PuzzleHlSlotPanelController.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.PuzzleHl.ClientEvents;
using Solrivex.FeaturePlugins.PuzzleHl.Services;
using Solrivex.FeaturePlugins.PuzzleHl.Slots;
using Solrivex.FeaturePlugins.PuzzleHl.UI;
using Solrivex.Features.Common;
using Solrivex.Features.IndicatorsPositions.Services;
using Solrivex.Machines;
using Solrivex.Machines.Common;
using Solrivex.Machines.Slots;
using Solrivex.Machines.Slots.Common;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.PuzzleHl.Slots
{
    public class PuzzleHlSlotPanelLeftController : PuzzleHlSlotPanelController<PuzzleHlSlotPanelLeft>
    {
        /// <summary>
        /// Parameters are passed through in the base constructor's order; the base casts the
        /// operation's GameView to BaseSlotGame, so construction fails for other game types.
        /// </summary>
        public PuzzleHlSlotPanelLeftController(
            PuzzleHlSlotPanelLeft view,
            GameOperation operation ,
            IPuzzleHlService puzzleHlService, 
            IViewFactory viewFactory, 
            IClientProperties clientProperties, 
            IPuzzleHlClientEvents clientEvents, 
            IPanelTooltipBehaviour panelTooltipBehaviour, 
            IQualifyingBetService qualifyingBetService,
            IndicatorsPositionsBehaviour indicatorsPositionsBehaviour,
            IFeatureTooltipFactory featureTooltipFactory,
            IControllerRegistry controllerRegistry) :
            base(view,
                operation,
                puzzleHlService, 
                viewFactory, 
                clientProperties, 
                clientEvents, 
                panelTooltipBehaviour, 
                qualifyingBetService, 
                indicatorsPositionsBehaviour,
                featureTooltipFactory,
                 controllerRegistry)
        {
        }
    }
}
