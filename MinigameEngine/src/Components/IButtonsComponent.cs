namespace MinigameEngine.Components
{
    using System;
    using Enums;
    using Execute;
    using Messaging;
    using Resources;

    public interface IButtonsComponent : IRoundComponent
    {
        /// <summary>
        /// Тупой вариант костыля для обнуления сообщения о выборе в 2х экранах когда некоторые кнопки переиспользуються между ними
        /// </summary>
        SelectAction SelectAction { get; }

        event EventHandler<SelectionArgs> Clicked;

        void Disable();
    }
}
