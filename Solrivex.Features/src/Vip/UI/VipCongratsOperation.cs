/*
 * Runs the VIP tier-up sequence only when the VIP manager reports a pending tier reward. It starts
 * the tier-unlocked operation, and if that completed with Ok, opens the profile popup on its
 * benefits table. It then reports VipTierUp to the trigger handler. The isAwait constructor flag
 * decides whether this operation waits for trigger handling or starts it and returns at once.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Features.Profile.UI;
using Solrivex.Features.Triggers.Services;
using Solrivex.Features.Vip.Services;

namespace Solrivex.Features.Vip.UI
{
    public class VipCongratsOperation : AsyncOperationBase
    {
        private readonly bool _isAwait;
        private readonly IVipManager _vipManager;
        private readonly ITriggerHandler _triggerHandler;

        public VipCongratsOperation(bool isAwait, IOperationContext context, IVipManager vipManager, ITriggerHandler triggerHandler) : base(context)
        {
            _isAwait = isAwait;
            _vipManager = vipManager;
            _triggerHandler = triggerHandler;
        }

        protected override async Task InternalExecute()
        {
            if (_vipManager.NeedTierReward())
            {
                var unlockedOperation = await Context.StartOperation<VipTierUnlockedOperation>().ConfigureAwait(false);

                // Result is read only after IsCompleted is true. The && stops a not-completed
                // operation from blocking on Result; it simply counts as not Ok.
                if (unlockedOperation.IsCompleted && unlockedOperation.ResultTask.Result == OkCancelResult.Ok)
                {
                    await Context.StartOperation<ProfilePopupOperation>(ProfileViewMode.BenefitsTable).ConfigureAwait(false);
                }

                //Inform trigger handler about VipTierUp event:
                if (_isAwait)
                {
                    await _triggerHandler.HandleTrigger(Triggers.Services.Trigger.VipTierUp).ConfigureAwait(false);
                }
                else
                {
                    _triggerHandler.HandleTrigger(Triggers.Services.Trigger.VipTierUp);
                }
            }
        }
    }
}
