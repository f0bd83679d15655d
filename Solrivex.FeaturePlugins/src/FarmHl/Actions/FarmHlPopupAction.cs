/*
 * Runs the farm popup flow step. When the farm service is enabled, it refreshes the service. Only
 * if a state exists and time remains does it start FarmPopupOperation, passing a collected-cash
 * amount taken from the flow action's parameters.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.FeaturePlugins.FarmHl.Services;
using Solrivex.FeaturePlugins.FarmHl.UI;

namespace Solrivex.FeaturePlugins.FarmHl.Actions
{
	[FlowAction("farmHl.popup")]
	public class FarmHlPopupAction : IFlowAction
	{
		private readonly FlowActionDescription _flowActionDescription;
		private readonly IFarmHlService _farmHlService;

		public FarmHlPopupAction(FlowActionDescription flowActionDescription, IFarmHlService farmHlService)
		{
			_flowActionDescription = flowActionDescription;
			_farmHlService = farmHlService;
		}

		public async Task Execute(IExecutionEnvironment environment)
		{
			if (_farmHlService.Enabled)
			{
				await _farmHlService.Refresh().ConfigureAwait(false);
				if (_farmHlService.State != null && _farmHlService.TimeToEnd.TotalSeconds > 0)
				{
					double collectedFarmCash = 0.0;
					// The parameter is optional and defaults to 0.0. When present it must hold a
					// boxed double, or the cast throws.
					if (_flowActionDescription.Params != null && _flowActionDescription.Params.ContainsKey("farmHl.collectedFarmCash"))
					{
						collectedFarmCash = (double)_flowActionDescription.Params["farmHl.collectedFarmCash"];
					}

					await environment.Context.StartOperation<FarmPopupOperation>(collectedFarmCash).ConfigureAwait(false);
				}
			}
		}
	}
}
