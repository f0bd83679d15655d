/*
 * Tags a class with a type name string, readable afterwards through TypeName.
 */
using System;

namespace Solrivex.Common.Flows
{
    public class FlowActionAttribute : Attribute
    {
        public string TypeName { get; private set; }

        public FlowActionAttribute(string typeName)
        {
            TypeName = typeName;
        }
    }
}
