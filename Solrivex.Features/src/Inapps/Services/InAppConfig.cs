/*
 * Lists the action configuration types that InAppConfiguration resolves from the container.
 */
using System;
using System.Collections.Generic;

namespace Solrivex.Features.Inapps.Services
{
    public class InAppConfig
    {
        public List<Type> ActionConfigurations { get; set; }
    }
}
