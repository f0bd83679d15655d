/*
 * Popup operation that carries a spin response and a service container to its controller and
 * returns a ReBuyFreeSpinsResult.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Lobby.Lobby.LevelUp.UI;
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Lobby.Lobby.ReBuyFreeSpin
{
    public class ReBuyFreeSpinsPopupOperation : PopupOperation<ReBuyFreeSpinsController, FreeSpinsBuyPopupView, ReBuyFreeSpinsResult>
    {
        private ISpinResponse _response;
        private readonly IClientProperties _clientProperties;
        private ServiceContainer _container;

        public ReBuyFreeSpinsPopupOperation(ISpinResponse response, ServiceContainer contrainer, IOperationContext context, IControllerFactory controllerFactory,
            IClientProperties clientProperties)
            : base(context, controllerFactory)
        {
            _response = response;
            _clientProperties = clientProperties;
            _container = contrainer;
        }

        protected override void OnCreated()
        {
            base.OnCreated();
            // Runs after base.OnCreated, which lets the base do its creation work before the
            // controller receives the stored response and container.
            Controller.Setup(_container, _response);
        }

        public override bool HandleBackKey()
        {
            // Completes with the Empty result only if nothing has completed the operation yet. It
            // returns true either way, so the back key is always reported as handled.
            if (!IsCompleted)
            {
                Complete(ReBuyFreeSpinsResult.Empty);
            }
            return true;
        }
    }
}
