/*
 * Defines the result types LogoutGameResult, GoToMachineGameResult and BackToLobbyGameResult on a
 * common base that can carry an async ScheduledAction.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Network.Api.Game.Dto;

namespace Solrivex.Features.Common
{
    public abstract class GameResult
    {
        #region Properties

        /// <summary>
        /// Null unless a caller assigns it.
        /// </summary>
        public Func<Task> ScheduledAction { get; set; }
        
        #endregion
    }

    public class LogoutGameResult : GameResult
    {
    }

    public class GoToMachineGameResult : GameResult
    {
        #region Properties

        public Machine TargetMachine { get; }
        /// <summary>
        /// False unless the constructor is given true.
        /// </summary>
        public bool Force { get; }

        #endregion

        #region ctor

        public GoToMachineGameResult(Machine targetMachine, bool force = false)
        {
            TargetMachine = targetMachine;
            Force = force;
        }

        #endregion
    }

    public class BackToLobbyGameResult : GameResult
    {
        #region Properties

        /// <summary>
        /// LobbyPosition, ScrollToPage and ScrollToMachine are set only by the constructors; the
        /// remaining properties have public setters.
        /// </summary>
        public LobbyPosition LobbyPosition { get; private set; }
        /// <summary>
        /// Nullable, and set only by the page constructor; null means no page was requested.
        /// </summary>
        public int? ScrollToPage { get; private set; }
        public Machine ScrollToMachine { get; private set; }
        public string ScrollToMachineId { get; set; }
        public Machine DownloadMachine { get; set; }
        public bool NavigateFromChallenge { get; set; }
        
        public bool ForceStartAfterDownload { get; set; }
        
        public FlowActionDescription BackToLobbyAction { get; set; }
        #endregion

        #region ctor

        /// <summary>
        /// Defaults the lobby position to LobbyPosition.Games.
        /// </summary>
        public BackToLobbyGameResult() : this(LobbyPosition.Games)
        {
        }

        public BackToLobbyGameResult(LobbyPosition lobbyPosition)
        {
            LobbyPosition = lobbyPosition;
        }
        
        /// <summary>
        /// Each constructor sets either a machine or a page, never both.
        /// </summary>
        public BackToLobbyGameResult(LobbyPosition lobbyPosition, Machine scrollToMachine)
        {
            LobbyPosition = lobbyPosition;
            ScrollToMachine = scrollToMachine;
        }

        public BackToLobbyGameResult(LobbyPosition lobbyPosition, int scrollToPage)
        {
            LobbyPosition = lobbyPosition;
            ScrollToPage = scrollToPage;
        }

        #endregion
    }
}
