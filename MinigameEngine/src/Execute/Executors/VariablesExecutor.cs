/*
 * Updates a named variable held by the VariablesComponent stored in the message property
 * declarationComponent. It either assigns a new value or applies Add, Sub, Mul or Div to the
 * current value, then mirrors the result into the message with SetValue. Values are kept as
 * strings in the component and parsed as doubles for arithmetic.
 */
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Threading;
using MinigameEngine.Utils;
using MinigameEngine.Resources;
using MinigameEngine.Components;
using MetroLog;


namespace MinigameEngine.Execute.Executors
{
    public class VariablesExecutor : IterateExecutor
    {
        public VariablesExecutor(string variable, string operation, string value) 
            : base(new Dictionary<string, string>
                     {
                     {"Variable", variable },
                     {"Operation", operation},
                     {"Value", value}
            } ) { }

        public VariablesExecutor(Dictionary<string, object> json) 
            : this(     json.GetValue<string>("Variable"),
                        json.GetValue<string>("Operation"),
                        json.GetValue<string>("Value") )  { }

        public override Task IteratePlay(IMessageContext context, Dictionary<string, string> paramsList, ExecuteHelper helper, CancellationToken token)
        {
			MiniGameEngineTestLogger.AddTestLog("MGE: Variable Executor iterate play");
            VariablesComponent vc = context.Message.Properties["declarationComponent"] as VariablesComponent;

            string op = paramsList["Operation"];
            string varName = paramsList["Variable"];
            // val is used only when assigning into Variables. The message value and the arithmetic
            // path below both use the raw Value text.
            string val = helper.RemoveCommaIfRequired(paramsList["Value"]);

            // Assign works the same for a new name and an existing one.
            if (op == "Assign")
            {
                if (vc.Variables.ContainsKey(varName))
                {
                    vc.Variables[varName] = val;
                }
                else
                {
                    vc.Variables.Add(varName, val);                    
                }

                context.Message.SetValue(varName, paramsList["Value"]);
            }
            else if (op == "Add" || op == "Sub" || op == "Mul" || op == "Div")
            {
                double firstValue, secondValue;
                // Both the stored text and Value must parse, or nothing changes. For example, a
                // stored "10" with Sub and Value "3" gives 7, which is stored back as "7" and sent
                // to the message as the double 7. Div by "0" gives a double infinity or NaN
                // instead of an exception.
                if (helper.TryParseDouble((string)vc.Variables[varName], out firstValue) &&
                    helper.TryParseDouble(paramsList["Value"], out secondValue))
                {
                    Log.Trace("Base variable: " + firstValue + " Operation: " + op + " Value: " + secondValue,
                              null);
                    double resultValue = 0;
                    if (op == "Add")
                        resultValue = firstValue + secondValue;
                    else if (op == "Sub")
                        resultValue = firstValue - secondValue;
                    else if (op == "Mul")
                        resultValue = firstValue * secondValue;
                    else if (op == "Div")
                        resultValue = firstValue / secondValue;

                    Log.Trace("Variable result: " + resultValue, null);
                    // Stored back as text so that a later operation can parse it again.
                    vc.Variables[varName] = resultValue.ToString();

                    context.Message.SetValue(varName, resultValue);
                }
            }

            return Task.FromResult<object>(null);
        }

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("BonusEngine: VariablesExecutor");
    }
}
