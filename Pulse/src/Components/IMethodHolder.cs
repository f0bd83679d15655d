/*
 * Defines reflective method invokers. The base interface exposes the parameter count, the
 * parameter type at each index and an untyped params invoke. Generic variants add typed invokes
 * for one, two or three parameters.
 */
using System;

namespace Pulse.Components;

public interface IMethodHolder
{
    int ParametersCount { get; }

    Type this[int index] { get; }

    void Invoke(IReflectComponent instance, params object[] parameters);
}

public interface IMethodHolder<in P1> : IMethodHolder
{
    void Invoke(IReflectComponent instance, P1 param1);
}

public interface IMethodHolder<in P1, in P2> : IMethodHolder
{
    void Invoke(IReflectComponent instance, P1 param1, P2 param2);
}

public interface IMethodHolder<in P1, in P2, in P3> : IMethodHolder
{
    void Invoke(IReflectComponent instance, P1 param1, P2 param2, P3 param3);
}
