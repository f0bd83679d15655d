/*
 * Builds interval actions that call a reflected method on a component when they run.
 * FuncActionContext carries the target, the method holder, the raw parameters and the end flag.
 * FuncActionCreator wraps the call in a FuncIntervalAction, either without an argument or, in the
 * generic overload, with the first raw parameter converted to T beforehand.
 */
using System;
using System.Text;
using Pulse.Components;
using Pulse.Actions.Interval;

namespace Pulse.Scene.Builders
{
    internal struct FuncActionContext
    {
        public readonly IMethodHolder MethodHolder;
        public readonly IReflectComponent Instance;
        public readonly object[] Params;
        public readonly bool DoOnEnd;

        public FuncActionContext(IReflectComponent component, IMethodHolder methodHolder, object[] prm, bool doOnEnd)
        {
            Instance = component;
            MethodHolder = methodHolder;
            Params = prm;
            DoOnEnd = doOnEnd;
        }
    }

	internal class FuncActionCreator : IGenericFunctions<FuncActionContext, AbstractIntervalAction>
	{

        public AbstractIntervalAction Function(FuncActionContext context)
        {
            var target = context.Instance;
            var method = context.MethodHolder;
            return new FuncIntervalAction(() => method.Invoke(target), context.DoOnEnd);
        }

        public AbstractIntervalAction Function<T>(FuncActionContext context) where T : IEquatable<T>
        {
            // Only Params[0] is read, and it is converted once here, so every run of the action
            // passes the same value.
            var param = ResourceConverter.Convert<T>(context.Params[0]);
            var target = context.Instance;
            // Throws InvalidCastException if the holder was not built as IMethodHolder<T> for this
            // same T.
            var method = (IMethodHolder<T>)context.MethodHolder;
            return new FuncIntervalAction(() => method.Invoke(target, param), context.DoOnEnd);
        }

    }
}
