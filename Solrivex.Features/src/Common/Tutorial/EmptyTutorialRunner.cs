/*
 * An ITutorialRunner that does nothing: each task completes at once, IsRunning is always false,
 * and SuspendTimers returns a disposable with no effect. TaskFinished starts with an empty
 * handler, so it is never null, and nothing here raises it.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Util;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Common.Tutorial
{
    public class EmptyTutorialRunner : ITutorialRunner, IDisposable
    {
        public Task Start()
        {
            return Task.FromResult(VoidType.Value);
        }

        public Task FinishStep(string stepName)
        {
            return Task.FromResult(VoidType.Value);
        }

        public bool IsRunning(string stepName)
        {
            return false;
        }

        public bool IsRunning()
        {
            return false;
        }

        public IDisposable SuspendTimers()
        {
            return new DisposeAction(() => { });
        }

        public Task HideCurrentStep()
        {
            return Task.FromResult(VoidType.Value);
        }

        public event Action<ITutorialStepConfiguration> TaskFinished = a => { };
        public void Dispose()
        {
        }
    }
}
