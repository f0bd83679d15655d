/*
 * A temporary toast that exposes a task completed when it hides, so callers can await its
 * dismissal; it draws nothing itself, and subclasses add the visuals.
 */
using System.Threading.Tasks;

namespace Solrivex.Features.Toasts
{
    public class AwaitableToast : TemporaryToast
    {
        private readonly TaskCompletionSource<bool> _tcs;

        public AwaitableToast()
        {
            _tcs = new TaskCompletionSource<bool>();
        }

        public Task<bool> Result => _tcs.Task;

        protected override void ShowToast(ToastsView view)
        {
        }

        protected override void HideToast(ToastsView view)
        {
            // Hiding reports true unless Complete has already set a result.
            Complete(true);
        }

        public void Complete(bool result)
        {
            // TrySetResult ignores later calls, so the first result wins.
            _tcs.TrySetResult(result);
        }
    }
}
