/*
 * Declares a source of view metadata, each entry paired with its type.
 */
using System;
using System.Collections.Generic;
using Pulse.Scene;

namespace Solrivex.Common.View
{
    public interface IViewInfoProvider
    {
        IList<Tuple<Type, ViewInfo>> GetViewInfos();
    }
}
