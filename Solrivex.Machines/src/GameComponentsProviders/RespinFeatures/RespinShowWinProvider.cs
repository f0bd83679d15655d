/*
 * On each respin entry, shows a total-win figure through the footer's TotalWinController when the
 * response carries an InternalRespinSpecGroup. Before the respin round starts it shows the first
 * win; after that it shows the previous group's round win while RespinCounter is below the group
 * count.
 */
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.RespinFeatures
{
    public class RespinShowWinProvider : StateMachineListener
    {
        private TotalWinController _totalWinController;

        public RespinShowWinProvider(ServiceContainer container) : base(container)
        {
        }

        protected override void OnRespinEntered(ISpinResponse stateMachineCurrentResponse, ISpinResponse stateMachinePreviousResponse)
        {
            // The controller is looked up on first use and again on later entries for as long as
            // the service is missing.
            if(_totalWinController == null)
            {
                _totalWinController = Container.GetService<TotalWinController>();
            }

            if (_totalWinController != null)
            {
                var internalSpec = StateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;
                if (internalSpec != null)
                {
                    if (!internalSpec.RespinStarted)
                    {
                        _totalWinController.ShowTotalWin(internalSpec.FirstWin, 600);
                    }
                    else if (internalSpec.RespinCounter < internalSpec.Groups.Count)
                    {
                        // With RespinCounter 2 and four groups this shows Groups[1].RoundWin; when
                        // RespinCounter equals the group count nothing is shown.
                        _totalWinController.ShowTotalWin(internalSpec.Groups[internalSpec.RespinCounter - 1].RoundWin, 600);
                    }
                }
            }
        }
    }
}
