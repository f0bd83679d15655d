namespace SlotTestEngine
{
    /// <summary>
    /// Test exit manager.
    /// </summary>
    public interface ITestExitManager
    {
        /// <summary>
        /// Exits the activity.
        /// </summary>
        void ExitActivity();
    }
}
