/*
 * Fires a send on the sender component kept in the message properties, passing a selected index
 * and an optional selected value taken from the resolved parameters. Each resolved parameter set
 * sends at most once, and every path returns a completed task.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MinigameEngine.Components;
using MinigameEngine.Configuration;
using MinigameEngine.Utils;

namespace MinigameEngine.Execute.Executors
{
    public class SenderExecutor : IterateExecutor
    {
        /// <summary>
        /// The selected value is optional. When it is null it is dropped during resolution, so no
        /// such key reaches IteratePlay.
        /// </summary>
        public SenderExecutor(string executeSend, string executeSendSelectedIndex, string executeSendSelectedValue = null)
            : base(new Dictionary<string, string>
            {
                { ConfigConstants.ExecuteSend, executeSend},
                {ConfigConstants.ExecuteSendSelectedIndex, executeSendSelectedIndex},
                { ConfigConstants.ExecuteSendSelectedValue, executeSendSelectedValue}
            })
        {
        }

        public SenderExecutor(Dictionary<string, object> json)
            : this(
                json.GetValue<string>(ConfigConstants.ExecuteSend, null),
                json.GetValue<string>(ConfigConstants.ExecuteSendSelectedIndex, null),
                json.GetValue<string>(ConfigConstants.ExecuteSendSelectedValue, null)
            )
        {
        }

        public override Task IteratePlay(IMessageContext context, Dictionary<string, string> paramsList, ExecuteHelper helper, CancellationToken token)
        {
            MiniGameEngineTestLogger.AddTestLog("MGE: Sender Executor iterate play");
            // The component is read from the properties under the ExecuteSend constant. A stored
            // object of another type makes the cast throw, while a null entry ends the call below.
            var sendComponent = (SenderComponent)(paramsList.ContainsKey(ConfigConstants.ExecuteSend) ? context.Message.Properties[ConfigConstants.ExecuteSend] : context.Message.Properties[ConfigConstants.ExecuteSend]);
            if (sendComponent == null)
                return Task.FromResult((object)null);

            var hasSelectedIndex = paramsList.ContainsKey(ConfigConstants.ExecuteSendSelectedIndex);
            var selectedIndex = 0;

            // Nothing is sent when the selected index is missing or is not an integer. For
            // example, "2" sends index 2, while "two" returns quietly.
            if (!hasSelectedIndex || !int.TryParse(paramsList[ConfigConstants.ExecuteSendSelectedIndex], out selectedIndex))
                return Task.FromResult((object)null);

            var hasSelectedValue = paramsList.ContainsKey(ConfigConstants.ExecuteSendSelectedValue);
            var selectedValue = 0;

            // A missing or non-integer selected value sends null instead of a number. For example,
            // "5" passes 5, and an absent value passes null.
            if (hasSelectedValue && int.TryParse(paramsList[ConfigConstants.ExecuteSendSelectedValue], out selectedValue))
            {
                sendComponent.InvokeSend(selectedIndex, selectedValue);
            }
            else
            {
                sendComponent.InvokeSend(selectedIndex, null);
            }
            return Task.FromResult((object)null);
        }
    }
}
