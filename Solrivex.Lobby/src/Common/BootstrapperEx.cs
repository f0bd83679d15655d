/*
 * Narrows an Autofac assembly-scanning registration to types that derive from a given class or
 * implement a given interface, returning the same builder so further scanning calls can be
 * chained.
 */
using System;
using System.Linq;
using System.Reflection;
using Autofac;
using Autofac.Builder;
using Autofac.Features.Scanning;

namespace Solrivex.Lobby.Common
{
    static class BootstrapperEx
    {
        public static IRegistrationBuilder<object, ScanningActivatorData, DynamicRegistrationStyle> InheritableFrom(this IRegistrationBuilder<object, ScanningActivatorData, DynamicRegistrationStyle> registration, Type type)
        {
            if (registration == null) throw new ArgumentNullException(nameof(registration));

            // Interfaces are matched via the implemented-interface list; classes via IsSubclassOf,
            // which excludes the base class itself.
            if (type.GetTypeInfo().IsInterface)
                registration.ActivatorData.Filters.Add(t => t.GetTypeInfo().ImplementedInterfaces.Contains(type));
            else
                registration.ActivatorData.Filters.Add(t => t.GetTypeInfo().IsSubclassOf(type));

            return registration;
        }

        /// <summary>
        /// Forwards typeof(T) to the non-generic overload.
        /// </summary>
        public static IRegistrationBuilder<object, ScanningActivatorData, DynamicRegistrationStyle> InheritableFrom<T>(this IRegistrationBuilder<object, ScanningActivatorData, DynamicRegistrationStyle> registration)
        {
            return registration.InheritableFrom(typeof(T));
        }
    }
}
