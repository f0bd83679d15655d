/*
 * Shares a dictionary of variables with messages: each message receives every entry as a value,
 * plus the component itself under "declarationComponent".
 */
namespace MinigameEngine.Components
{
    using System.Collections.Generic;
    using Configuration.Elements;
    using Messaging;
    using Resources;

    public class VariablesComponent : RoundComponentBase
    {
        #region Properties

        public const string DeclarationComponent = "declarationComponent";

        public Dictionary<string, object> Variables { get; private set; }

        #endregion

        public VariablesComponent(List<IResourceEntity> source, ComponentConfiguration componentConfiguration)
            : base(source, componentConfiguration.Name)
        {
            Variables = new Dictionary<string, object>();
        }

        public override void ProcessMessage(RoundMessage message)
        {
            MiniGameEngineTestLogger.AddTestLog($"MGE: Variable Component process message {message.Type}");

            base.ProcessMessage(message);
            foreach (var variable in Variables)
            {
                // The dictionary starts empty, so entries appear only after they are added through
                // Variables.
                message.SetValue(variable.Key, variable.Value);
            }

            message.SetValue(DeclarationComponent, this);
        }
    }
}
