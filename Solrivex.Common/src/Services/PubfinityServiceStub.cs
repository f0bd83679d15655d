/*
 * No-op IPubfinityService whose Initialize finishes immediately with a completed task.
 */
using System.Threading.Tasks;

namespace Solrivex.Common.Services
{
    public class PubfinityServiceStub : IPubfinityService
    {
        public Task Initialize()
        {
            return Task.CompletedTask;
        }
    }
}
