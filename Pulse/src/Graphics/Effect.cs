/*
 * Base class for render effects. Each effect records the device and render support, lists the
 * interfaces it serves, and folds those interfaces into a bitmask through one shared Type2Bit.
 * Subclasses implement Begin, End and Equals, and fetch shader programs through GetProgram, which
 * holds on to the last program it returned.
 */
using System;

namespace Pulse.Graphics
{
    public abstract class Effect : IEquatable<Effect>
    {
        /// <summary>
        /// Static, so every effect instance maps a given interface type through the same instance.
        /// </summary>
        private static readonly Type2Bit Type2Bit = new Type2Bit();

        private IProgram _program;
        private ulong _defines;

        public readonly Type[] ImplementedInterfaces;
        public readonly ulong ImplementedInterfacesMask;

        public readonly IGraphicsDevice Device;
        public readonly RenderSupport RenderSupport;

        public abstract void Begin();

        public abstract void End();

        public abstract bool Equals(Effect other);

        public static ulong GetInterfaceMask(Type type)
        {
            return Type2Bit.GetBit(type);
        }

        public static ulong GetInterfaceMask<T>()
        {
            return GetInterfaceMask(typeof(T));
        }

        protected Effect(RenderSupport renderSupport, params Type[] implementedInterfaces)
        {
            RenderSupport = renderSupport;
            Device = renderSupport.GraphicsDevice;
            ImplementedInterfaces = implementedInterfaces;
            // The mask is the OR of each interface's bit, so the same interfaces in any order give
            // the same mask.
            for (var i = 0; i < implementedInterfaces.Length; ++i)
                ImplementedInterfacesMask |= Type2Bit.GetBit(implementedInterfaces[i]);
        }

        protected T GetProgram<T>(ulong defines) where T : class
        {
            // Goes to the ProgramManager only when the defines change or no program is held yet.
            // Each effect instance keeps just one cached program.
            if (_defines != defines || _program == null)
            {
                _defines = defines;
                _program = RenderSupport.ProgramManager.GetResource(new ProgramDescription { Defines = defines, Type = typeof(T) });
            }
            // The "as" cast returns null if the fetched program does not implement T.
            return _program as T;
        }
    }
}
