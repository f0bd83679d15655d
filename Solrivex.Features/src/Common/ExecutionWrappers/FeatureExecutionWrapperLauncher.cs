/*
 * Extends the base launcher's wrapper list with this feature's wrappers. The Autofac lifetime
 * scope is passed straight to the base, and the override returns the base's types followed by five
 * feature wrapper types in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using Solrivex.Common.ExecutionWrappers;

namespace Solrivex.Features.Common.ExecutionWrappers
{
    public class FeatureExecutionWrapperLauncher : ExecutionWrapperLauncher
    {
        public FeatureExecutionWrapperLauncher(ILifetimeScope lifetimeScope)
            : base(lifetimeScope)
        {
        }

        public override IEnumerable<Type> GetExecutionWrappers()
        {
            IEnumerable<Type> wrappersFromBase = base.GetExecutionWrappers();
            var ourWrappers = new List<Type>();

            // We should add execution wrappers that should be always executed here
            ourWrappers.Add(typeof(SuspendLobbySoundsExecutionWrapper));
            ourWrappers.Add(typeof(PlayLobbySoundExecutionWrapper));
            ourWrappers.Add(typeof(SuspendGameExecutionWrapper));
            ourWrappers.Add(typeof(IntercomExecutionWrapper));
            ourWrappers.Add(typeof(SuspendGameSoundsExecutionWrapper));
            // Concat is lazy and keeps duplicates, so a type the base already returns would appear
            // twice.
            return wrappersFromBase.Concat(ourWrappers);
        }

    }
}
