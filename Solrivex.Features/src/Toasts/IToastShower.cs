/*
 * Takes a toast to show through QueryToast.
 */
using Solrivex.Features.Toasts;

namespace Solrivex.Features.Toasts
{
    public interface IToastShower
    {
        void QueryToast( ToastBase toast );
    }
}
