namespace MinigameEngine.Interface
{
    using System;
    using System.Collections.Generic;
    using Configuration.Elements;
    using Messaging;
    using Resources;

    /// <summary>
    /// The bonus scene seen from outside: lifecycle events, message queue and user interaction.
    /// </summary>
    public interface IBonusScene : IDisposable
    {
        /// <summary>
        /// До начала завершения бонуса
        /// </summary>
        event Action BonusFinishing;

        /// <summary>
        /// После завершения бонуса
        /// </summary>
        event Action BonusFinished;

        event Action BonusShown;

        event Action BonusUpdated;

        event Action WinStarted;

        /// <summary>
        /// Raised with the new round's index when the scene has switched to it.
        /// </summary>
        event EventHandler<int> RoundChanged;

        IConfiguration Configuration { get; }

        /// <summary>
        /// Ивент, что по какой то причине был сбой в игре. 
        /// </summary>
        event Action<MiniGameExceptionEventArgs> Exception;

        /// <summary>
        /// Event, что получено действие от пользователя
        /// </summary>
        event Action<SelectionArgs> ButtonSelected;

        /// <summary>
        /// Сообщает, если ли в данный момент взаимодействие с экраном
        /// </summary>
        bool WaitingUserInteraction { get; }

        void QueueMessages(List<BonusMessage> messages);

        int RoundIndex();

        /// <summary>
        /// Indexes sent by the server for the current selection.
        /// </summary>
        List<int> ServerIndexes();

        void InterruptBonus();

        void SkipBonus();
    }
}
