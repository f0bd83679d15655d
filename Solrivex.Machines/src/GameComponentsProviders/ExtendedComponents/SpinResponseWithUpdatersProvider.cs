/*
 * Extends the spin response provider so a list of post-spin updaters can rewrite each response.
 * Every converted spin result passes through all updaters with ErrorLevel.None, while an initial
 * response passes through them only when its error level is not None. Null entries in the list are
 * skipped.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents
{
    #region using directives

    using System.Collections.Generic;

    using Solrivex.Common.Services;
    using Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi;
    using Solrivex.Network.Api.Slots.Dto;

    using Pulse;

    using reelengine.pcl.src.GameComponents;

    using ReelEngine.NetAPI;

    #endregion

    internal class SpinResponseWithUpdatersProvider<TIn, TOut> : SpinResponseProvider<TIn, TOut>, ISpinResponseWithUpdatersProvider
    {
        private readonly List<IPostSpinUpdaterComponent> _updaters;

        public SpinResponseWithUpdatersProvider(ServiceContainer c, IGameParams slotParams, ISlotsApiService slotsApiService, List<IPostSpinUpdaterComponent> postSpinUpdaters)
            : base(c, slotParams, slotsApiService)
        {
            // The caller's list is kept by reference, not copied; when it is null, _updaters stays
            // null and both overrides return the base response untouched.
            if (postSpinUpdaters != null)
            {
                this._updaters = postSpinUpdaters;
            }
        }

        public void AddSpinResponseProcessors(IPostSpinUpdaterComponent updater)
        {
            // Appends, so this updater runs after those passed to the constructor.
            _updaters.Add(updater);
        }

        protected override SpinResponse InitialResponse(ErrorLevel errorLevel)
        {
            var response = base.InitialResponse(errorLevel);

            // With no error the initial response is returned without running any updater.
            if (errorLevel == ErrorLevel.None)
            {
                return response;
            }

            if (this._updaters != null)
            {
                foreach (var updater in this._updaters)
                {
                    updater?.ProcessResponse(response, errorLevel);
                }
            }

            return response;
        }

        protected override ISpinResponse ToInternalResponse(SpinResultResponse<TIn> spinResult)
        {
            var response = base.ToInternalResponse(spinResult);
            if (this._updaters == null)
            {
                return response;
            }

            foreach (var updater in this._updaters)
            {
                updater?.ProcessResponse(response, ErrorLevel.None);
            }

            return response;
        }
    }
}
