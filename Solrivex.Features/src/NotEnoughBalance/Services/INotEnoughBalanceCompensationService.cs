/*
 * Checks for a not-enough-balance compensation in an operation, exposes whether one was requested,
 * awaits its setup, and takes enough-balance notices.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;

namespace Solrivex.Features.NotEnoughBalance.Services
{
   public interface INotEnoughBalanceCompensationService
   {
      bool CompensationRequested { get; }
      Task CheckForNotEnoughBalanceCompensation(IOperationContext operationContext);
      Task WaitForCompensationSetUpTask();
      void NotifyEnoughBalance();
   }
}
