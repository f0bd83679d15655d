using Pulse;

namespace SlotTestEngine
{
    /// <summary>
    /// Test log manager.
    /// </summary>
    public interface ITestLogManager
    {
        /// <summary>
        /// Captures the log async.
        /// </summary>
        /// <param name="game">Game.</param>
        /// <param name="gameId">Game identifier.</param>
        void CaptureLogAsync(Game game, string gameId);
    }
}
