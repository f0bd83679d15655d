/*
 * Base for models that write parameters into effects, with a bit mask of the effect interfaces
 * they set.
 */
using System;
using Pulse.Graphics;

namespace Pulse.Scene
{
    public abstract class AbstractEffectModel
    {
        public readonly UInt64 InterfacesMask;

        public abstract void ApplyParams(Effect effect);

        protected AbstractEffectModel(UInt64 interfacesMask)
        {
            InterfacesMask = interfacesMask;
        }
    }
}
