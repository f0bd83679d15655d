/*
 * Wraps a delegate that takes a component and three arguments. It can be invoked with typed
 * arguments or with an object array, and it reports its parameter types by index.
 */
using System;

namespace Pulse.Components;

public class MethodHolder<T, P1, P2, P3> : IMethodHolder<P1, P2, P3>, IMethodHolder
    where T : IReflectComponent
{
    private readonly Action<T, P1, P2, P3> _action;

    public MethodHolder(Action<T, P1, P2, P3> action)
    {
        _action = action;
    }

    public int ParametersCount {
        get { return 3; }
    }

    public Type this[int index] {
        get {
            // Indexes 0 to 2 give P1 to P3; any other index gives null.
            switch (index)
            {
                case 0 :
                    return typeof(P1);
                case 1 :
                    return typeof(P2);
                case 2 :
                    return typeof(P3);
            }

            return null;
        }
    }

    public void Invoke(IReflectComponent instance, params object[] parameters)
    {
        // Needs at least three elements castable to P1, P2 and P3, and an instance castable to T;
        // otherwise the indexing or the casts throw.
        _action((T)instance, (P1)parameters[0], (P2)parameters[1], (P3)parameters[2]);
    }

    public void Invoke(IReflectComponent instance, P1 param1, P2 param2, P3 param3)
    {
        _action((T)instance, param1, param2, param3);
    }
}
