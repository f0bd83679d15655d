/*
 * Root contract whose Show task completes once the toast finishes.
 */
using System.Threading.Tasks;

namespace Solrivex.Features.Toasts
{
    public abstract class ToastBase
    {
        public abstract Task Show(ToastsView view, ToastConfig config);
    }
}
