/*
 * Supplies a fixed default delay of 2000 ms for toasts.
 */
namespace Solrivex.Features.Toasts
{
    public class ToastConfig
    {
        private const int ToastDelay = 2000;

        public int Delay => ToastDelay;
    }
}
