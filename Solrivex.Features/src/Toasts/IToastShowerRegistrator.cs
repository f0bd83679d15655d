/*
 * Registers a factory that creates the toasts view, and unregisters it.
 */
using System;

namespace Solrivex.Features.Toasts
{
    public interface IToastShowerRegistrator
    {
        void RegisterAsync( Func<ToastsView> toastinitializer );
        void Unregister();
    }
}
