/*
 * Handles a NotEnoughBalanceException asynchronously within an operation context, given a flag for
 * a detected client-server discrepancy.
 */
using System.Threading.Tasks;
using Solrivex.Common.Network.Exceptions;

namespace Solrivex.Features.NotEnoughBalance.Services
{
   public interface INotEnoughBalanceHandler
   {
      Task HandleNotEnoughBalance(NotEnoughBalanceException exception, Solrivex.Common.Operations.IOperationContext operationContext, bool clientServerDiscrepancyDetected);
   }
}
