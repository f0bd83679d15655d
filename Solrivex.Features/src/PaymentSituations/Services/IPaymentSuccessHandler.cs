/*
 * Handles finished purchases: a filter says whether a purchase applies, and an async method
 * handles it within an operation context.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.Payment.Dto;

namespace Solrivex.Features.PaymentSituations.Services
{
   public interface IPaymentSuccessHandler
   {
      bool ShouldHandleTransaction(FinishedPurchaseDTO finishedPurchase);

      Task HandleTransaction(FinishedPurchaseDTO finishedPurchase, Solrivex.Common.Operations.IOperationContext context);
   }
}
