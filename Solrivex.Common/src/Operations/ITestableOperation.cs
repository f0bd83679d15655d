using System;

namespace Solrivex.Common.Operations
{
    /// <summary>
    /// Interface for testable operations. Should provide generation of log messages for locating various element.
    /// </summary>
    public interface ITestableOperation: IOperation
    {
        /// <summary>
        /// Description of element and complete path to it's label, used by protractor.
        /// Example: 'Settings panel: Sounds On/Off button' OperationName.TestMessages/testLabelName
        /// Should be set by TestOperationController or it's descendants.
        /// </summary>
        Action<string> TestLogReceived { get; set; }
    }
}
