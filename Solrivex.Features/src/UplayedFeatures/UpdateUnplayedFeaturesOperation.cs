/*
 * Refreshes the holder of unplayed slot features from the server as a batch operation, unless a
 * client property turns it off, and exposes the refresh as the "update_unplayed_features" flow
 * action.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Features.UplayedFeatures
{
    public class UpdateUnplayedFeaturesOperation : BatchOperationBase
    {
        private readonly IUnplayedFeaturesHolder _unplayedFeaturesHolder;
        private readonly ISlotFeaturesApiService _slotFeaturesApiService;
        private readonly IClientProperties _clientProperties;

        public UpdateUnplayedFeaturesOperation(
            IOperationContext context,
            IUnplayedFeaturesHolder unplayedFeaturesHolder,
            ISlotFeaturesApiService slotFeaturesApiService,
            IClientProperties clientProperties) : base(context)
        {
            _unplayedFeaturesHolder = unplayedFeaturesHolder;
            _slotFeaturesApiService = slotFeaturesApiService;
            _clientProperties = clientProperties;
        }

        protected override async Task InternalExecute()
        {
            if (ShouldExecute())
            {
                try
                {
                    // A NoInternetException leaves the holder with its previous data; other
                    // exceptions propagate to the caller.
                    var response = await _slotFeaturesApiService.GetUnplayedFeatures();
                    _unplayedFeaturesHolder.UpdateFeatures(response);
                }
                catch (NoInternetException)
                {
                    // be silent on no internet
                }
            }
        }

        public override string BatchCommandName => "slotsfeatures.getUnplayedFeatures";

        public override bool ShouldExecute()
        {
            // Gives true when the property is not set; InternalExecute checks it again before
            // calling the server.
            return  _clientProperties.Get("features.unplayedFeatures.enabled", true);
        }
    }

    [FlowAction("update_unplayed_features")]
    public class UpdateUnplayedFeaturesAction : IFlowAction
    {
        public System.Threading.Tasks.Task Execute(IExecutionEnvironment environment)
        {
            // Returns the operation's task without awaiting it, so the flow waits on that task
            // directly.
            return environment.Context.StartOperation<UpdateUnplayedFeaturesOperation>();
        }
    }
}
