/*
 * Exposes a settable Task that stands for a pending initialization.
 */
using System.Threading.Tasks;

namespace Solrivex.Features.Login
{
   public interface IDelayedInitialization
   {
      Task InitializationTask { get; set; }
   }
}
