/*
 * Gives a flow action's name: the TypeName of a FlowActionAttribute declared directly on its
 * class, not inherited, or ToString() when there is none.
 */
using System.Reflection;
using Solrivex.Common.Flows;

namespace Solrivex.Common.Util
{
    public static class FlowActionExtensions
    {
        public static string GetTypeName(this IFlowAction flowAction)
        {
            var attr = flowAction.GetType().GetTypeInfo().GetCustomAttribute(typeof(FlowActionAttribute), false) as FlowActionAttribute;
            return attr == null
                ? flowAction.ToString()
                : attr.TypeName;
        }
    }
}
