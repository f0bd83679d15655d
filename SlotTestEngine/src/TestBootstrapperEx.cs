/*
 * Adds Autofac extensions that narrow an assembly-scanning registration to types built on a given
 * base type. ShouldInheritableFrom adds a filter to the scanning activator data. For an interface,
 * the filter keeps types whose implemented interfaces include it; for anything else, it keeps
 * types that are subclasses of it. The generic overload forwards typeof(T), and both return the
 * same builder so calls can be chained.
 */
namespace SlotTestEngine
{
    using System;
    using System.Linq;
    using System.Reflection;

    using Autofac.Builder;

    internal static class TestBootstrapperEx
    {
        public static IRegistrationBuilder<object, Autofac.Features.Scanning.ScanningActivatorData, DynamicRegistrationStyle>
            ShouldInheritableFrom(
            this IRegistrationBuilder<object, Autofac.Features.Scanning.ScanningActivatorData, DynamicRegistrationStyle>
            registration,
            Type type)
        {
            if (registration == null)
            {
                throw new ArgumentNullException("registration");
            }

            // IsSubclassOf is false for interfaces, so interfaces need their own test against
            // ImplementedInterfaces.
            if (type.GetTypeInfo().IsInterface)
            {
                registration.ActivatorData.Filters.Add(t => t.GetTypeInfo().ImplementedInterfaces.Contains(type));
            }
            else
            {
                // IsSubclassOf excludes the type itself, so filtering on a class keeps only its
                // descendants and skips that class.
                registration.ActivatorData.Filters.Add(t => t.GetTypeInfo().IsSubclassOf(type));
            }

            return registration;
        }

        public static IRegistrationBuilder<object, Autofac.Features.Scanning.ScanningActivatorData, DynamicRegistrationStyle>
            ShouldInheritableFrom<T>(
            this IRegistrationBuilder<object, Autofac.Features.Scanning.ScanningActivatorData, DynamicRegistrationStyle>
            registration)
        {
            return registration.ShouldInheritableFrom(typeof(T));
        }
    }
}
