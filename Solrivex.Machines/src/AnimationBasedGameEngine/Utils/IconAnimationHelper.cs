using Pulse.Events;
using Pulse.Scene;
using reelengine.pcl.src.Utils;

namespace Solrivex.Machines.Slots.AnimationBasedGameEngine.Utils
{
    /// <summary>
    /// Класс для проигрывания анимаций иконок
    /// </summary>
    public class IconAnimationHelper : IIconAnimationHelper
    {
        /// <summary>
        /// Игровой двиг
        /// </summary>
        private AnimationBasedGameEngine _gameEngine;

        /// <summary>
        /// Конструктор
        /// </summary>
        public IconAnimationHelper(AnimationBasedGameEngine gameEngine)
        {
            _gameEngine = gameEngine;
        }

        /// <summary>
        /// Переключить иконку в определеннон состояние 
        /// </summary>
        public void SwitchIconToState(int position, string animName, bool keepLastFrame)
        {
            // Positions with no icon or no state machine are ignored without error.
            Node icon = _gameEngine.GetIconByPosition(position);

            if (icon != null && icon.StateMachine != null)
            {
                icon.StateMachine.SendEvent(new ParamEvent<string>(animName));
            }
        }

        /// <summary>
        /// Остановить проигрывание анимации на иконке
        /// </summary>
        public void StopAnimOnIcon(int position, string animName, bool keepLastFrame)
        {
            // animName and keepLastFrame are not read; the icon is always sent to "default".
            Node icon = _gameEngine.GetIconByPosition(position);

            if (icon != null && icon.StateMachine != null)
            {
                icon.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
    }
}
