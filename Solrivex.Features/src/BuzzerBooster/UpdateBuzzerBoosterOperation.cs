/*
 * Refreshes buzzer booster data when the service is enabled and resets it otherwise. It runs as a
 * batch operation under the slotsfeatures.getBuzzerBoosterInfo command name.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;

namespace Solrivex.Features.BuzzerBooster
{
    public class UpdateBuzzerBoosterOperation : BatchOperationBase
    {
        private readonly IBuzzerBoosterService _buzzerBoosterService;

        public UpdateBuzzerBoosterOperation(IOperationContext context, IBuzzerBoosterService buzzerBoosterService)
            : base(context)
        {
            _buzzerBoosterService = buzzerBoosterService;
        }

        protected override async Task InternalExecute()
        {
            // Enabled is checked again here rather than relying on ShouldExecute, so this path
            // resets the service when it is disabled.
            if (_buzzerBoosterService.Enabled)
            {
                await _buzzerBoosterService.Update();
            }
            else
            {
                _buzzerBoosterService.Reset();
            }
        }

        public override string BatchCommandName { get; } = "slotsfeatures.getBuzzerBoosterInfo";

        public override bool ShouldExecute()
        {
            return _buzzerBoosterService.Enabled;
        }
    }
}
