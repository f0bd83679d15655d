/*
 * Controller for the right-hand puzzle slot panel. It adds no behaviour and only passes its
 * dependencies on to the generic panel controller, closed over the right-panel view type.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Features.Common;
using Solrivex.Features.FeatureSystem;
using Solrivex.Machines;
using Solrivex.Machines.Common;
using Solrivex.Network.Api.Inapp.Dto;
using Pulse.Input;
using Autofac;
using Solrivex.FeaturePlugins.PuzzleHl.Actions;
using Solrivex.FeaturePlugins.PuzzleHl.ClientEvents;
using Solrivex.FeaturePlugins.PuzzleHl.Services;
using Solrivex.FeaturePlugins.PuzzleHl.UI;

namespace Solrivex.FeaturePlugins.PuzzleHl.Slots
{
	/// <summary>
	/// Binding the type argument to PuzzleHlSlotPanelRight lets the base controller use the right
	/// panel's members directly.
	/// </summary>
	public class PuzzleHlSlotPanelRightController : PuzzleHlSlotPanelController<PuzzleHlSlotPanelRight>
	{
		/// <summary>
		/// Arguments go to the base in the order they are received, so any change to the base
		/// constructor signature must be repeated here.
		/// </summary>
		public PuzzleHlSlotPanelRightController(PuzzleHlSlotPanelRight view, GameOperation operation, IPuzzleHlService puzzleHlService, IViewFactory viewFactory, IClientProperties clientProperties, IPuzzleHlClientEvents clientEvents, IPanelTooltipBehaviour panelTooltipBehaviour, IQualifyingBetService qualifyingBetService, IndicatorsPositionsBehaviour indicatorsPositionsBehaviour, IFeatureTooltipFactory featureTooltipFactory, IControllerRegistry controllerRegistry)
			: base(view, operation, puzzleHlService, viewFactory, clientProperties, clientEvents, panelTooltipBehaviour, qualifyingBetService, indicatorsPositionsBehaviour, featureTooltipFactory, controllerRegistry)
    {
    }
	}

}
