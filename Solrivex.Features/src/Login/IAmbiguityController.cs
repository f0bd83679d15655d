/*
 * A controller over a Node-based view that can also be given a UserAmbiguity.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Pulse.Scene;

namespace Solrivex.Features.Login
{
   public interface IAmbiguityController<out TView> : IController<TView> where TView : Node
   {
      void SetupAmbiguity(UserAmbiguity ambiguity);
   }
}
