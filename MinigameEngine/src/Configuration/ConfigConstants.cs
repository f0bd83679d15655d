/*
 * Holds the string keys that the configuration classes use to look up values in parsed JSON
 * dictionaries, plus the operation and command names some executors compare against. Several keys
 * have the same text, such as "Type", "Name", "Value", "Format", "Count", "Property" and
 * "ServerIndex", because they are read from different objects. StateExecutor, TutorialExecutor and
 * VariablesExecutor write the same texts as string literals instead of using these constants, so
 * renaming a value here does not change what they look for.
 */
namespace MinigameEngine.Configuration
{
    public class ConfigConstants
    {
        /// <summary>
        /// Top-level keys: JsonConfigurationReader reads Rounds as a list of round objects and
        /// SharedResources as an optional list of resource objects.
        /// </summary>
        public const string Rounds = "Rounds";
        public const string SharedResources = "SharedResources";
        public const string ResourceName = "Name";
        /// <summary>
        /// ResourcesConfiguration reads MobileZip, MobileScene and Name from each shared resource
        /// object.
        /// </summary>
        public const string ZipName = "MobileZip";
        public const string SceneName = "MobileScene";
        public const string RoundType = "Type";
        public const string Components = "Components";
        
        /// <summary>
        /// Same text as ButtonsServerIndex. ButtonSetConfiguration reads this key and accepts
        /// either one integer or an array of integers.
        /// </summary>
        public const string ServerIndex = "ServerIndex";
        public const string NextRoundMap = "NextRoundMap";
        
        public const string ExecuteSection = "Execute";
        
        /// <summary>
        /// ComponentConfiguration reads these two from every component object and passes
        /// ComponentType.ButtonSet as the default for Type.
        /// </summary>
        public const string ComponentType = "Type";
        public const string ComponentName = "Name";
        // ButtonSet config
        public const string SendValue = "SendValue";
        /// <summary>
        /// ButtonSetConfiguration reads these keys. IndexesTemplate is optional and yields a null
        /// template when absent, while Template is always wrapped.
        /// </summary>
        public const string SelectAction = "SelectAction";
        public const string DisableTouchTrigger = "DisableTouchTrigger";
        public const string Template = "Template";
        public const string IndexesTemplate = "IndexesTemplate";
        public const string ButtonsServerIndex = "ServerIndex";

        // ItemsTemplate Config
        public const string TemplateFormat = "Format";
        public const string TemplateCount = "Count";
        
        // ItemsTemplate condition
        public const string Condition = "Condition";
        /// <summary>
        /// ConditionConfiguration keeps Property and Value as strings and passes Equality as the
        /// default Operation.
        /// </summary>
        public const string ConditionProperty = "Property";
        public const string ConditionOperation = "Operation";
        public const string ConditionValue = "Value";

        // RandomGenerator
        public const string RandomGeneratorType = "GeneratorType";
        public const string RandomGeneratorMode = "GeneratorMode";

        // HistoryItems
        public const string HistoryMessageProperty = "HistoryMessageProperty";
        
        // Tutorial component
        public const string TutorialDelay = "Delay";
        public const string TutorialStartExecute = "StartExecute";
        public const string TutorialStopExecute = "StopExecute";

        // State executor
        public const string ElementId = "ElementId";
        /// <summary>
        /// The state executors use the same texts as dictionary keys. ConditionNotInState names a
        /// state whose being entered stops the State event from being sent.
        /// </summary>
        public const string StateId = "State";
        public const string ConditionNotInState = "ConditionNotInState";

        // Change executor
        public const string PropertyValue = "Value";
        public const string ValueFormat = "Format";
        public const string EndValueFormat = "EndFormat";
        public const string Property = "Property";

        // Waiting state executor
        public const string TargetStateId = "TargetState";
        public const string TargetEvent = "TargetEvent";
        public const string ListenerId = "ListenerId";
        public const string MessageType = "MessageType";
        public const string ExecuteData = "ExecuteData";
        /// <summary>
        /// Parsed as milliseconds for Task.Delay. A value of -1 is replaced by the state machine's
        /// duration for the State id.
        /// </summary>
        public const string Duration = "Duration";

        // Send message executor
        public const string ParentId = "ParentId";
        public const string NodeOperation = "NodeOperation";
        public const string DestinationElementId = "DestinationElementId";
        public const string ExecuteSend = "ExecuteSend";
        public const string ExecuteSendSelectedIndex = "ExecuteSendSelectedIndex";
        public const string ExecuteSendSelectedValue = "ExecuteSendSelectedValue";

        // Change property
        public const string PropertyStartValue = "StartValue";
        public const string PropertyEndValue = "EndValue";
        public const string PropertyDurationMultiplierValue = "DurationMultiplierValue";

        // Gestures
        public const string ExecutionType = "ExecutionType";

        // Transition
        public const string StepDuration = "StepDuration";

        // Duration counter cleaner
        public const string TargetGesture = "TargetGesture";

        // Variables executor
        public const string VariableName = "Variable";
        public const string OperationName = "Operation";
        /// <summary>
        /// VariablesExecutor compares against these exact, case-sensitive texts. Any other
        /// operation leaves the variable unchanged.
        /// </summary>
        public const string OperationSubtract = "Sub";
        public const string OperationAdd = "Add";
        public const string OperationMultiply = "Mul";
        public const string OperationDivision = "Div";
        public const string OperationAssign = "Assign";
        public const string OperationValue = "Value";

        // Tutorial executor
        public const string TutorialName = "TutorialName";
        public const string TutorialState = "TutorialState";
        /// <summary>
        /// TutorialExecutor switches on these three values, and an unmatched TutorialState does
        /// nothing.
        /// </summary>
        public const string TutorialStart = "Start";
        public const string TutorialStop = "Stop";
        public const string TutorialRestart = "Restart";

        // Delayed component executor
        public const string TargetComponentName = "ComponentName";
        public const string ComponentMethod = "ComponentMethod";

        // Random next executor
        public const string RandomNextCount = "Count";
        public const string RandomNextMethod = "Next";

        // Button executor
        public const string ButtonReinit = "Reinit";
        public const string ButtonUpdate = "Update";
    }
}
