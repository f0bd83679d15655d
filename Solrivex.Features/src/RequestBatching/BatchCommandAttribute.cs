/*
 * Attribute holding a Type, read from enum fields by GetBatchCommandAttribute.
 */
using System;

namespace Solrivex.Features.RequestBatching
{
    public class BatchCommandAttribute : Attribute
    {
        public Type Type { get; private set; }
        
        public BatchCommandAttribute(Type type)
        {
            Type = type;
        }
    }
}
