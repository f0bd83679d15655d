using Solrivex.Features.Triggers.Services;
using System.Collections.Generic;

namespace Solrivex.Features.Compensations.Services
{
    /// <summary>
    ///  Defines compensations behaviour setup in case of triggers locking
    /// </summary>
    /// 
    /// The reason of this class existence:
    /// 
    /// Since both CompensationSeriesController and CompensationController rely on Display Delays of compensations,
    /// all of trigger lock logic can be held here, 
    /// so when no compensation is able to be displayed (All ALL CompensationItems are locked - means triggers are locked)
    /// 
    /// Stepped compensations should keep their state, while Single Compensations should be processed and displayed when triggers unlocked (two modes)
    /// 
    /// Those mode were needed due to unpredictable cases when
    /// stepped CompensationSeriesController was able to wait while finishedServerFlow occurs
    /// while CompensationController called to show autocollect just when FreeSpin started 
    /// and popup message confirmed that FreeSpins are added to User.
    /// So we have two modes - Show Compensations After Triggers Are Unlocked (still not displaying them due to dirty flag incorrect state, but removing from server if needed), 
    /// or Remove Compensations Immediately After Triggers Are Locked - server call version - called immediately and triggers unlocked promise.Then + (Finally) step.
    /// So one can choose Lock or Remove compensation
    public interface ICompensationLockConfiguration
	{
		/// <summary>
		/// Triggers that currently block compensations from being shown.
		/// </summary>
		List<Trigger> LockedTriggers { get; }
		/// <summary>
		/// Accepts one or more triggers. UnlockForTriggers reverses the lock.
		/// </summary>
		void LockForTriggers(params Trigger[] trigger);
		void UnlockForTriggers(params Trigger[] trigger);
    }
}
