using System;
using System.Collections.Generic;
using System.Linq;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using Pulse;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Actions;
using Solrivex.Machines.Slots.AnimationBasedGameEngine.GameComponents;
using ReelEngine.Utils;

namespace Solrivex.Machines.Slots.AnimationBasedGameEngine
{
    /// <summary>
    /// Engine that adds a collapse placeholder whose hide and show animations are run as timed
    /// sequences; the durations are read once in the constructor from the placeholder's state enter
    /// actions.
    /// </summary>
    public class CollapseAnimationBasedGameEngine : AnimationBasedGameEngine
    {
        ///<summary>
        /// Наблюдатель за скрытием иконок сворачивающихся
        ///</summary>
        public event Action IconsHideFinished
        {
            // Subscriptions are guarded by a lock because the event is raised from the animation
            // state's Entered hook, which takes a snapshot of the delegate.
            add
            {
                lock (_hideLock)
                {
                    _iconsHideFinished += value;
                }
            }
            remove
            {
                lock (_hideLock)
                {
                    _iconsHideFinished -= value;
                }
            }
        }

        ///<summary>
        /// Кэш позиций сделанных коллапсов
        ///</summary>
        public Dictionary<int, int> CollapseSymbolPositionCache { get; set; }

        // время проигрывания казравой анимации
        private readonly int _collapseHideAnimDuration;
        /// <summary>
        /// Both durations stay 0 when the placeholder node is not found, so the hide and show
        /// sequences then wait no time.
        /// </summary>
        private readonly int _collapseShowAnimDuration;

        // выполняется после скрытия сворачивающихся иконок
        private Action _iconsHideFinished;

        // замок сообщения о старте хайд
        private readonly object _hideLock = new object();

        /// <summary>
        /// Провайдер игровых параметров механиков свертывания(_collapse)
        /// </summary>
        public ICollapseAnimationGameEngineParams CollapseEngineParams => EngineParams as ICollapseAnimationGameEngineParams;

        /// <summary>
        /// Имена анимаций скрытия и отображения элементов коллапса
        /// </summary>
        protected string CollapseHideAnimName => CollapseEngineParams.CollapseHideAnimName;
        protected string CollapseShowAnimName => CollapseEngineParams.CollapseShowAnimName;

        /// <summary>
        /// Нода - плейсхолдер для элементов сворачивания колонок
        /// </summary>
        protected Node CollapsePlaceholder { get; private set; }

        /// <summary>
        /// true - когда анимация скрытия закончилась
        /// </summary>
        public bool IsCollapseFinished { get; private set; }

        /// <summary>
        /// Действие по скрытию колонок
        /// </summary>
        public AbstractAction HideIconsAnimationAction
        {
            get
            {
                // Order matters: the hide state is entered first, the wait covers the animation
                // plus the configured delay, then the enter action is ended, and only then is
                // IsCollapseFinished set.
                return new SequenceAction(
                    new FuncIntervalAction(StartHideIconsAnimation, true),
                    new EmptyIntervalAction(_collapseHideAnimDuration),
                    new FuncIntervalAction(EndHideIconsAnimation, true),
                    // АНИМАЦИЯ ЗАКОНЧИЛАСЬ
                    new FuncIntervalAction(() => IsCollapseFinished = true, true)
                    );
            }
        }

        /// <summary>
        /// Действие по отображению колонок
        /// </summary>
        public AbstractAction ShowIconsAnimationAction
        {
            get
            {
                // The flag is cleared before the show animation starts, so IsCollapseFinished is
                // true only between the end of a hide and the next show.
                return new SequenceIntervalAction(
                    new FuncIntervalAction(() => {
                         // The provider is optional; when it is null the logo step is skipped and
                         // the sequence goes on.
                         if (DynamicDrawOrdersProvider != null) DynamicDrawOrdersProvider.ShowLogoUnderMachine();
                    }, true),
                    new FuncIntervalAction(() => IsCollapseFinished = false, true),
                    new FuncIntervalAction(StartShowIconsAnimation, true),
                    new EmptyIntervalAction(_collapseShowAnimDuration),
                    new FuncIntervalAction(EndShowIconsAnimation, true));
            }
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        public CollapseAnimationBasedGameEngine(
            ServiceContainer container, 
            Engine entityEngine, 
            ICollapseAnimationGameEngineParams engineParams) : 
                base(container, entityEngine, engineParams)
        {
            // The cache maps a position to the symbol id placed there and is filled by
            // SetCollapseItemIcon.
            CollapseSymbolPositionCache = new Dictionary<int, int>();
            //Плейсхолдер символов для сворачивания
            CollapsePlaceholder = Root.FindById<Node>(engineParams.CollapsePlaceholderNodeId);

            // Without the placeholder no durations or hook are set, and the methods that use
            // CollapsePlaceholder will throw if called.
            if (CollapsePlaceholder != null)
            {
                // проигрывание анимации свертки
                _collapseHideAnimDuration = (int)(((CollapsePlaceholder.StateMachine.FindStateById(CollapseHideAnimName).EnterAction as 
                            AbstractIntervalAction).Duration + GameConfig.AfterOutgoingAnimationDelay));
                // Duration is the state's interval length plus a config delay, e.g. 800 + 200
                // gives 1000; the sum is truncated to int.
                _collapseShowAnimDuration = (int)(((CollapsePlaceholder.StateMachine.FindStateById(CollapseShowAnimName).EnterAction as 
                            AbstractIntervalAction).Duration + GameConfig.AfterStopAnimationdelay));

                // ХАК для задержки добавления иконок при сворачивании
                Action animStartHook = () =>
                {
                    // Copying the field first keeps the null check and the invocation on the same
                    // delegate, even if a handler unsubscribes concurrently.
                    var hander = _iconsHideFinished;
                    if (hander != null)
                    {
                        // Each handler is called in turn; an exception in one stops the rest from
                        // running.
                        hander.GetInvocationList().ForEach(h => h.DynamicInvoke());
                    }
                };

                // The hook runs when the hide state is entered, so subscribers fire at the start
                // of the hide animation, not at its end.
                CollapsePlaceholder.StateMachine.FindStateById(CollapseHideAnimName).Entered += animStartHook;
            }
        }

        ///<summary>
        /// Start Hide IconsCollapse holder animation
        ///</summary>
        public void StartHideIconsAnimation()
        {
            CollapsePlaceholder.StateMachine.SendEvent(new ParamEvent<string>(CollapseHideAnimName));
        }

        ///<summary>
        /// End Hide IconsCollapse holder animation
        /// (subj).EnterAction.End() Will stop animation
        /// (subj).EnterAction.WillEnd() Will end animation
        ///</summary>
        public void EndHideIconsAnimation()
        {
            // End() stops the enter action at once instead of letting it finish on its own.
            CollapsePlaceholder.StateMachine.FindStateById(CollapseHideAnimName).EnterAction.End();
        }

        /// <summary>
        /// Запускает анимацию отображения иконок
        /// </summary>
        public void StartShowIconsAnimation()
        {
            CollapsePlaceholder.StateMachine.SendEvent(new ParamEvent<string>(CollapseShowAnimName));
        }

        ///<summary>
        /// End Show IconsCollapse holder animation
        /// (subj).EnterAction.End() Will stop animation
        /// (subj).EnterAction.WillEnd() Will end animation
        ///</summary>
        public void EndShowIconsAnimation()
        {
            CollapsePlaceholder.StateMachine.FindStateById(CollapseShowAnimName).EnterAction.End();
        }

        /// <summary>
        /// Устанавливает положение иконки при коллапсе
        /// </summary>
        /// <param name="position">позиция иконки</param>
        /// <param name="symbolId">ID иконки на конкретной позиции</param>
        public void SetCollapseItemIcon(int position, int symbolId)
        {
            // получаем ноды иконки по id
            List<Node> icon = IconResourceProvider.GetIconNodes(string.Format(IconIdFormat, symbolId));

            // устанавливаем иконку в контейнер коллапса
            SetCollapseItemIcon(position, symbolId, icon);
        }

        ///<summary>
        /// Collapse symbols
        /// position - counting is on reel number
        /// symbolId - icon id on the specified position
        /// icon - new spin symbol
        ///</summary>
        public void SetCollapseItemIcon(int position, int symbolId, List<Node> icon)
        {
            // The id is cached even when icon is null, so GetCollapseIconByPosition may later look
            // up a node that was never added.
            CollapseSymbolPositionCache[position] = symbolId;
            if (icon != null)
            {
                var iconContainer = CollapsePlaceholder.FindById<Node>(string.Format(IconContainerIdFormat, position));

                foreach (var child in icon)
                {
                    if (iconContainer != null && child != null)
                    {
                        var iconPlaceholder = iconContainer.FindById<Node>(IconPlaceholderId);

                        // With a placeholder id set, children go into the inner placeholder; if
                        // that node is missing the child is skipped. With no id, children go
                        // straight into the container.
                        if (iconPlaceholder != null && !string.IsNullOrEmpty(IconPlaceholderId))
                        {
                            iconPlaceholder.AddChild(child);
                            // The container takes the draw order of the last child added.
                            iconContainer.DrawOrder = child.DrawOrder;
                        }
                        else if (string.IsNullOrEmpty(IconPlaceholderId))
                        {
                            iconContainer.AddChild(child);
                            iconContainer.DrawOrder = child.DrawOrder;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns icon placed by position
        /// </summary>
        /// <param name="position">icon position (count position from 0)</param>
        /// <returns></returns>
        public Node GetCollapseIconByPosition(int position)
        {
            // Positions never set return null; a set position whose container is missing also
            // returns null.
            if (CollapseSymbolPositionCache.ContainsKey(position))
            {
                int iconId = CollapseSymbolPositionCache[position];

                var container = CollapsePlaceholder.FindById<Node>(string.Format(IconContainerIdFormat, position));

                return container != null ? container.FindById<Node>(string.Format(IconIdFormat, iconId)) : null;
            }
            return null;
        }

        ///<summary>
        /// Reset machine view
        ///</summary>
        public void Reset()
        {
            ClearCollapseIcons();

            // "empty" and "default" are state ids sent to the placeholder's state machine.
            CollapsePlaceholder.StateMachine.SendEvent(new ParamEvent<string>("empty"));
        }

        ///<summary>
        /// Show collapse slots
        ///</summary>
        public void ShowCollapseIcons()
        {
            CollapsePlaceholder.StateMachine.SendEvent(new ParamEvent<string>("default"));
        }

        ///<summary>
        /// Remomve all slots from collapse slots holder
        ///</summary>
        public void ClearCollapseIcons()
        {
            // Every position from 0 to IconsCount - 1 is cleared, whether or not an icon was set
            // there; the cache is not emptied.
            for (int i = 0; i < GameConfig.IconsCount; i++)
            {
                RemoveCollapseItemIcon(i);
            }
        }

        /// <summary>
        /// Убивает выбранную нижнюю иконку
        /// </summary>
        public void RemoveCollapseItemIcon(int position, bool allowReturn = true)
        {
            Node reelSlot = CollapsePlaceholder.FindById<Node>(string.Format(IconContainerIdFormat, position));

            Node iconContainer = GetCollapseIconByPosition(position);

            if (reelSlot != null)
            {
                // When the cached icon is found, children are detached without extra removal
                // handling; otherwise removal uses the id-match predicate.
                reelSlot.RemoveAllChildren(iconContainer != null ? ComponentRemoveMode.Remove : ComponentRemoveMode.Deinitialize);

                if (allowReturn && iconContainer != null)
                {
                    // With allowReturn the node goes back to the resource provider; otherwise it
                    // stays with the caller and is reset to its "default" state for reuse.
                    IconResourceProvider.ReturnIcon(new List<Node> { iconContainer });
                }
                else if (iconContainer != null && iconContainer.StateMachine != null)
                {
                    iconContainer.StateMachine.SendEvent(new ParamEvent<string>("default"));
                }
            }
        }
    }
}
