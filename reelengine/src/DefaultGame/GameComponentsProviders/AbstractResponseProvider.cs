/*
 * Base for providers that return a spin response asynchronously; subclasses implement DoRequest,
 * which is told whether the spin is a free spin.
 */
using System.Threading.Tasks;
using Pulse;
using ReelEngine.NetAPI;

namespace ReelEngine.DefaultGame.GameComponentsProviders
{
  public abstract class AbstractResponseProvider : GameComponentProvider, IResponseProvider<ISpinResponse>
  {
    public abstract Task<ISpinResponse> DoRequest(bool isFreeSpin);

    protected AbstractResponseProvider(ServiceContainer c) : base(c)
    {
    }
  }
}
