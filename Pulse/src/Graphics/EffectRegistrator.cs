/*
 * Registry of effect factories, grouped by how many interfaces each one covers. CreateEffect
 * reduces the requested types to a set of interfaces. It then searches the groups from that set's
 * size upward and returns an effect from the first factory that covers the set. A covering factory
 * with the fewest registered interfaces is therefore preferred. ComposeEffect requests an effect
 * covering an existing effect's interfaces plus one more.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pulse.Graphics
{
    public class EffectRegistrator
    {
        /// <summary>
        /// The largest interface count registered so far; it is the upper bound of the search in
        /// CreateEffect.
        /// </summary>
        private int _maxInterfacesCount;
        private readonly Dictionary<int, List<EffectCreator>> _effectCollection;
        private readonly RenderSupport _renderSupport;

        public EffectRegistrator(RenderSupport renderSupport)
        {
            _renderSupport = renderSupport;
            _effectCollection = new Dictionary<int, List<EffectCreator>>();
        }

        public void RegisterEffect(Func<RenderSupport, Type[], Effect> func, params Type[] types)
        {
             List<EffectCreator> list;
            // TryGetValue leaves list null for an unseen count, which creates a new group below.
            _effectCollection.TryGetValue(types.Length, out list);
            if (list == null)
            {
                list = new List<EffectCreator>();
                _effectCollection[types.Length] = list;
                if (_maxInterfacesCount < types.Length)
                    _maxInterfacesCount = types.Length;
            }
            // Within a group, registration order sets priority, because the search returns the
            // first match.
            list.Add(new EffectCreator(func, types));
        }

        public Effect CreateEffect(params Type[] types)
        {
            return CreateEffect((IReadOnlyList<Type>)types);
        }

        public Effect CreateEffect(IReadOnlyList<Type> types)
        {
            if (types.Count > 0)
            {
                var set = new HashSet<Type>();
                var cnt = types.Count;
                for (var i = 0; i < cnt; ++i)
                {
                    // Each requested type is replaced by the interfaces InterfaceHelper returns
                    // for it. The set drops duplicates, so an interface asked for twice counts
                    // once.
                    var array = InterfaceHelper.ExcludeBaseInterfaces(typeof(Effect), types[i]);
                    set.UnionWith(array);
                }
                var index = set.Count;
                if (index > 0)
                {
                    // Factories with fewer interfaces than the set cannot cover it. For a
                    // two-interface request, the search tries group 2, then 3, and so on up to the
                    // maximum.
                    for (; index <= _maxInterfacesCount; ++index)
                    {
                        List<EffectCreator> current;
                        _effectCollection.TryGetValue(index, out current);
                        if (current != null)
                        {
                            for (int i = current.Count, j = 0; j < i; ++j)
                            {
                                EffectCreator effectCreator = current[j];
                                if (effectCreator.IsSupersetOf(set))
                                {
                                    // The factory receives the requested set, not its own
                                    // registered list, as the effect's interfaces.
                                    var arr = new Type[set.Count];
                                    set.CopyTo(arr);
                                    return effectCreator.CreateEffect(_renderSupport, arr);
                                }
                            }
                        }
                    }
                }
            }

            // Returns null for an empty request or when no factory covers the set.
            return null;
        }

        /// <summary>
        /// A null type gives null even when an effect is supplied. A null effect simply requests
        /// the single type.
        /// </summary>
        public Effect ComposeEffect(Effect effect, Type type)
        {
            Effect newEffect = null;
            if (type != null)
            {
                if (effect != null)
                {
                    var list = new List<Type>(effect.ImplementedInterfaces);
                    list.Add(type);
                    newEffect = CreateEffect(list);
                }
                else
                {
                    newEffect = CreateEffect(type);
                }
            }
            return newEffect;
        }
    }
}
