/*
 * Pairs an effect factory with the interface types that the effects it creates can serve.
 */
using System;
using System.Collections.Generic;

namespace Pulse.Graphics
{
    class EffectCreator
    {
        private readonly Type[] _array;
        private readonly Func<RenderSupport,Type[],Effect> _func;

        public EffectCreator(Func<RenderSupport, Type[], Effect> func, params Type[] types)
        {
            _array = types;
            _func = func;
        }

        public Effect CreateEffect(RenderSupport renderSupport, Type[] interfaces)
        {
            return _func(renderSupport, interfaces);
        }

        /// <summary>
        /// True when every type in iset is among the registered types; the registered list may
        /// contain more.
        /// </summary>
        public bool IsSupersetOf(ISet<Type> iset)
        {
            return iset.IsSubsetOf(_array);
        }
    }
}
