using Pulse;

namespace SlotTestEngine
{
    /// <summary>
    /// Test screenshot manager.
    /// </summary>
    public interface ITestScreenshotManager
    {
        /// <summary>
        /// Captures the async.
        /// </summary>
        /// <param name="game">Game.</param>
        /// <param name="gameId">Game identifier.</param>
        /// <param name="name">Name.</param>
        void CaptureAsync(Game game, string gameId, string name);
    }
}
