/*
 * Application settings: a float sound level, and on/off flags for notifications, sharing and
 * jackpot, plus an Init call.
 */
namespace Solrivex.Common.Services
{
    public interface IAppSettings
    {
        #region Init

        void Init();

        #endregion

        #region Sounds

        /// <summary>
        /// Sound is a float, not a bool, so it holds a level rather than only on or off.
        /// </summary>
        float Sounds { get; set; }

        #endregion

        #region Notifications

        bool Notifications { get; set; }

        #endregion

        #region Sharing

        bool Sharing { get; set; }

        #endregion

        #region Jackpot

        bool Jackpot { get; set; }
        #endregion
    }
}
