/*
 * Finds the BatchCommandAttribute on the enum field named by the value's ToString and returns null
 * when that field has none.
 */
using System;
using System.Reflection;

namespace Solrivex.Features.RequestBatching
{
    public static class EnumEx
    {
        public static BatchCommandAttribute GetBatchCommandAttribute(this Enum value)
        {
            return value.GetType().GetTypeInfo().GetDeclaredField(value.ToString()).GetCustomAttribute(typeof(BatchCommandAttribute), false) as BatchCommandAttribute;
        }
    }
}
