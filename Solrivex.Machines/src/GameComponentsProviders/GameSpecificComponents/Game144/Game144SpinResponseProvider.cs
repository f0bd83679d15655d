/*
 * Converts a spin result through the base provider, then lets two optional game-specific services
 * act on the converted response before it is returned. Both services are looked up lazily from the
 * container, so they are resolved on the first conversion rather than at construction. A service
 * the container does not supply is skipped.
 */
using System;
using Solrivex.Common.Services;
using reelengine.pcl.src.GameComponents;
using Pulse;
using ReelEngine.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi;
using Solrivex.Network.Api.Slots.Dto;

using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144
{
    internal class Game144SpinResponseProvider<TIn, TOut> : SpinResponseProvider<TIn, TOut>
    {
        private readonly Lazy<IGame144IconReplacment> _iconReplacment;
        private readonly Lazy<IGame144FeatureWinHolder> _featureWinHolder;

        public Game144SpinResponseProvider(ServiceContainer c, IGameParams slotParams, ISlotsApiService slotsApiService)
            : base (c, slotParams, slotsApiService)
        {
            _iconReplacment = new Lazy<IGame144IconReplacment>(c.GetService<IGame144IconReplacment>);
            _featureWinHolder = new Lazy<IGame144FeatureWinHolder>(c.GetService<IGame144FeatureWinHolder>);
        }

        protected override ISpinResponse ToInternalResponse(SpinResultResponse<TIn> spinResult)
        {
            // Icon replacement runs before the feature win holder, and both receive the same
            // converted response object that is returned.
            var goDtoResult = base.ToInternalResponse(spinResult);
            if (_iconReplacment.Value != null)
            {
                _iconReplacment.Value.ProcessResponse(goDtoResult);
            }

            if (_featureWinHolder.Value != null)
            {
                _featureWinHolder.Value.ProcessResponse(goDtoResult);
            }

            return goDtoResult;
        }
    }
}
