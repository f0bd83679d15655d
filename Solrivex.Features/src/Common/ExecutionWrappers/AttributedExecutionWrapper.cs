/*
 * Runs a subclass's before and after hooks only for executables whose type carries one of the
 * attribute types the subclass lists. BeforeExecution and AfterExecution each repeat the attribute
 * check and, on a match, call the hook synchronously. The returned task is already completed and
 * holds false when the hook was skipped and true when it ran.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Solrivex.Common.ExecutionWrappers;

namespace Solrivex.Features.Common.ExecutionWrappers
{
    public abstract class AttributedExecutionWrapper : IExecutionWrapper
    {
        protected abstract List<Type> SupportedAttributes { get; }

        protected abstract void BeforeExecutionInner(object executable);
        protected abstract void AfterExecutionInner(object executable);

        private bool HasAttribute(object executable)
        {
            // Passing true includes attributes inherited from base classes; an empty
            // SupportedAttributes list matches nothing.
            return SupportedAttributes.Any(attrType => executable.GetType().GetTypeInfo().GetCustomAttribute(attrType, true) != null);
        }

        protected T GetAttribute<T>(object executable) where T : Attribute
        {
            // Looks only at attributes declared on the executable's own type, so it can return
            // null for a type that HasAttribute matched through inheritance.
            return executable.GetType().GetTypeInfo().GetCustomAttribute(typeof(T), false) as T;
        }

        public Task BeforeExecution(object executable)
        {
            if (!HasAttribute(executable))
            {
                return Task.FromResult(false);
            }
            BeforeExecutionInner(executable);
            return Task.FromResult(true);
        }

        public Task AfterExecution(object executable)
        {
            if (!HasAttribute(executable))
            {
                return Task.FromResult(false);
            }
            AfterExecutionInner(executable);
            return Task.FromResult(true);
        }

    }
}
