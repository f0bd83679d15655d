/*
 * A toast whose Show does nothing and completes at once.
 */
using Solrivex.Common.Util;
using System.Threading.Tasks;

namespace Solrivex.Features.Toasts
{
    public class EmptyToast : ToastBase
    {
        public override async Task Show(ToastsView view, ToastConfig config)
        { 
            
        }
    }
}
