/*
 * Contract for a round: loading, showing, message processing, interaction control, interruption,
 * skipping, hiding and unloading. It also exposes the round's configuration, scene, components and
 * server indexes, and raises ButtonSelected when a button selection is made.
 */
namespace MinigameEngine.Interface
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Components;
    using Configuration.Elements;
    using Enums;
    using Messaging;
    using Resources;

    public interface IRound
    {
        RoundConfiguration Configuration { get; }

        bool IsInteractiveRound { get; }

        IResourceEntity RoundScene { get; }

        List<IRoundComponent> Components { get; }

        List<int> ServerIndexes();

        event EventHandler<SelectionArgs> ButtonSelected;
        Task ProcessMessage(RoundMessage message);

        void Load();

        Task Show();

        void DisableInteraction();

        void Interrupt();

        void SkipExecution();

        void Unload();

        Task Hide();
    }
}
