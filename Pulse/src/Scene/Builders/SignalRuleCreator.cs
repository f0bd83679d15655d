/*
 * Builds rule objects from scene rule resources. RuleBuilder chooses a path from the resource's
 * Type string and records the runtime type of each parameter. It then passes those types, a
 * context and a creator to Type2Generic.Process, which calls one of the creator's Function
 * overloads. The generic overload converts the first parameter to T with
 * ResourceConverter.Convert.
 */
using Pulse.Resource.SceneJson;
using Pulse.Rules;

namespace Pulse.Scene.Builders
{
    public class SignalRuleCreator: IGenericFunctions<SignalRuleContext, AbstractRule>
    {
        public AbstractRule Function(SignalRuleContext context)
        {
            return new SignalRule(context.SignalSource, context.SignalName);
        }

        public AbstractRule Function<T>(SignalRuleContext context) where T : System.IEquatable<T>
        {
            // Only Params[0] is used. An empty array throws IndexOutOfRangeException, and a null
            // first parameter becomes default(T).
            var arg0 = ResourceConverter.Convert<T>(context.Params[0]);
            return new SignalRule<T>(context.SignalSource, context.SignalName, arg0);
        }
    }

    public class ParameterRuleCreator: IGenericFunctions<ParameterRuleContext, AbstractRule>
    {
        public AbstractRule Function(ParameterRuleContext context)
        {
            throw new System.NotSupportedException();
        }

        public AbstractRule Function<T>(ParameterRuleContext context) where T : System.IEquatable<T>
        {
            var arg0 = ResourceConverter.Convert<T>(context.Params[0]);
            return new ParameterRule<T>(arg0);
        }
    }

    public class RuleBuilder
    {
        /// <summary>
        /// The creators hold no state, so one static instance of each is shared by every builder.
        /// </summary>
        private static readonly ParameterRuleCreator ParameterRuleCreator = new ParameterRuleCreator();
        private static readonly SignalRuleCreator SignalRuleCreator = new SignalRuleCreator();
        
        public BaseRuleResource[] RuleResources;
        /// <summary>
        /// Indexed by a signal rule's Signal value, so it must be assigned before BuildRule meets a
        /// signal rule.
        /// </summary>
        public SignalEventInfo[] SignalEventInfos;

        public AbstractRule BuildRule(BaseRuleResource ruleResource)
        {
            // Type names match case-sensitively. Any other name returns null, and a null Type
            // throws NullReferenceException.
            if (ruleResource.Type.Equals("signal")) return CreateSignalRule(ruleResource);
            if (ruleResource.Type.Equals("param")) return CreateParameterRule(ruleResource);
            return null;
        }
        
        private AbstractRule CreateSignalRule(BaseRuleResource resource)
        {
            var ruleResource = (SignalRuleResource)resource;
            var signalInfo = SignalEventInfos[ruleResource.Signal];
            var array = new System.Type[ruleResource.Parameters.Length];
            for (int i = 0; i < ruleResource.Parameters.Length; i++)
            {
                // Each parameter must be non-null, since GetType on null throws
                // NullReferenceException.
                array[i] = ruleResource.Parameters[i].GetType();
            }
            var context = new SignalRuleContext
            {
                SignalName = signalInfo.SignalName,
                SignalSource = signalInfo.Source, 
                Params = ruleResource.Parameters
            };
            return Type2Generic.Process<SignalRuleContext, AbstractRule>(array, context, SignalRuleCreator);
        }
        
        private AbstractRule CreateParameterRule(BaseRuleResource resource)
        {
            var ruleResource = (ParameterRuleResource)resource;
            var array = new System.Type[ruleResource.Parameters.Length];
            for (int i = 0; i < ruleResource.Parameters.Length; i++)
            {
                array[i] = ruleResource.Parameters[i].GetType();
            }
            var context = new ParameterRuleContext
            {
                Params = ruleResource.Parameters
            };
            return Type2Generic.Process<ParameterRuleContext, AbstractRule>(array, context, ParameterRuleCreator);
        }
    }
}
