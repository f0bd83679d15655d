/*
 * Drives a slot machine's reel view by sending named events to the state machines of a main
 * placeholder node and an optional respin placeholder node, both found under the game's root node.
 * The constructor resolves services from the container, fills the main grid with initial icons and
 * reads the lengths of the hide and show animations. The action properties use those lengths as
 * waits between starting an animation and setting the IsSlotStoped and IsSlotAccelerated flags.
 * Stopping puts the current spin response's icons into per-position containers and records each
 * symbol in a position cache, which lookups, removal and state switching all read. Positions can
 * be locked so that state events skip them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.Utils;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using ReelEngine.GameStateMachine;
using Solrivex.Machines.Slots.AnimationBasedGameEngine.GameComponentProviders;
using Solrivex.Machines.Slots.AnimationBasedGameEngine.GameComponents;
using Solrivex.Machines.Slots.AnimationBasedGameEngine.Utils;
using Solrivex.Machines.Slots.GameComponentsProviders;

namespace Solrivex.Machines.Slots.AnimationBasedGameEngine
{
    public class AnimationBasedGameEngine : ISlotGameEngine
    {
        /// <summary>
        /// Wait lengths in the same units as the interval actions' Duration. Each is the
        /// placeholder's hide or show state enter-action duration plus a configured delay,
        /// truncated to int. A value stays 0 when its placeholder node was not found.
        /// </summary>
        readonly int _outgoinAnimationDuration;
        readonly int _stopAnimationDuration;
        readonly int _respinAnimationDuration;
        readonly int _stopAfterRespinAnimationDuration;

        public event Action<int> IconStopped;
        public event Action<int> RespinIconStopped;
        public IAnimationGameEngineParams EngineParams { get; private set; }
        protected String ShowAnimName { get { return EngineParams.ShowAnimName;} }
        protected String HideAnimName { get { return EngineParams.HideAnimName; }}
        protected String IdleStateName { get { return EngineParams.IdleStateName;} }
        protected String IconPlaceholderId { get { return EngineParams.IconPlaceholderId; } }
        protected String IconContainerIdFormat { get { return EngineParams.IconContainerIdFormat; } }
        protected String IconIdFormat { get { return EngineParams.IconIdFormat; } }

        public Engine EntityEngine { get; private set; }
        public Boolean Active { get; set; }
        protected ServiceContainer Container { get; private set; }
        protected Node Root { get; private set; }
        protected Node SlotPlaceholderNode { get; private set; }
        protected Node IconsStopEventTracker { get; private set; }
        protected Node RespinPlaceholderNode { get; private set; }
        protected Node RespinIconsStopEventTracker { get; private set; }
        /// <summary>
        /// Maps a grid position to the symbol id shown there. GetIconByPosition and the removal
        /// methods rely on it, so it must describe the icons that are actually placed before they
        /// are removed.
        /// </summary>
        public Dictionary<int, int> SymbolPositionCache { get; set; }
        public Dictionary<int, int> RespinSymbolPositionCache { get; set; }
        public IIconAnimationHelper AnimationHelper { get { return IconAnimationHelper; } }

        IconAnimationHelper _iconAnimationHelper;
        public IconAnimationHelper IconAnimationHelper
        {
            get
            {
                return _iconAnimationHelper ?? (_iconAnimationHelper = new IconAnimationHelper(this));
            }
        }

        public Boolean IsSlotAccelerated { get; private set; }
        public Boolean IsSlotStoped { get; private set; }
        /// <summary>
        /// Positions whose icon state must not be changed by SwitchAllIconsToState or by a state
        /// passed to AddIconToContainer. The lock methods keep it free of duplicates.
        /// </summary>
        protected List<int> LockedStateIcons = new List<int>();

        protected readonly GameStateMachine<ISpinResponse> GameStateMachine;
        public readonly IAnimationBasedGameConfig GameConfig;
        protected readonly IGameResourcesProvider GameResourceProvider;
        protected readonly IMultiSceneIconResourceProvider IconResourceProvider;
        protected readonly DynamicDrawOrdersProvider DynamicDrawOrdersProvider;

        public AnimationBasedGameEngine(ServiceContainer container, Engine entityEngine, IAnimationGameEngineParams engineParams)
        {
            SymbolPositionCache = new Dictionary<int, int>();
            RespinSymbolPositionCache = new Dictionary<int, int>();
            Container = container;
            EntityEngine = entityEngine;
            EngineParams = engineParams;
            Root = Container.GetService<ISlotGame>().GameNode;
            SlotPlaceholderNode = Root.FindById<Node>(engineParams.SlotPlaceholderId);
            // The respin placeholder is optional. With an empty id it stays null, and every respin
            // method that checks it does nothing.
            RespinPlaceholderNode = !string.IsNullOrEmpty(engineParams.RespinSlotPlaceholderId) ? Root.FindById<Node>(engineParams.RespinSlotPlaceholderId) : null;
            GameConfig = container.GetService<IAnimationBasedGameConfigProvider>().GameConfig;
            GameResourceProvider = container.GetService<IGameResourcesProvider>();
            // The `as` cast leaves this null when the registered icon provider does not implement
            // IMultiSceneIconResourceProvider.
            IconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            GameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            DynamicDrawOrdersProvider = container.GetService<DynamicDrawOrdersProvider>();
            
            // Initial icons, animation lengths and the stop tracker are set up only when the main
            // placeholder exists. Otherwise the stop and outgoing waits stay 0.
            if (SlotPlaceholderNode != null)
            {
                IInitialIconsProvider initialIconsProvider = container.GetService<IInitialIconsProvider>();
                // The provider is asked for one symbol per grid cell. For example, 5 groups with 3
                // icons each gives 15.
                SetInitialIcons(initialIconsProvider.GetInitialIcons(GameConfig.GroupsCount * GameConfig.MaxIconsPerGroup));
                // The hide and show states' enter actions must be interval actions. Otherwise the
                // cast yields null and reading Duration throws.
                _outgoinAnimationDuration = (int)((SlotPlaceholderNode.StateMachine.FindStateById(HideAnimName).EnterAction as AbstractIntervalAction).Duration + GameConfig.AfterOutgoingAnimationDelay);
                _stopAnimationDuration = (int)((SlotPlaceholderNode.StateMachine.FindStateById(ShowAnimName).EnterAction as AbstractIntervalAction).Duration + GameConfig.AfterStopAnimationdelay);
                IconsStopEventTracker = SlotPlaceholderNode.FindById(engineParams.IconsStopEventTrackerId);
                if (IconsStopEventTracker != null)
                {
                    SubscribeToIconStopEvents(IconsStopEventTracker, IconStopped);
                }
            }

            if (RespinPlaceholderNode != null)
            {
                _respinAnimationDuration = (int)((RespinPlaceholderNode.StateMachine.FindStateById(HideAnimName).EnterAction as AbstractIntervalAction).Duration + GameConfig.AfterOutgoingAnimationDelay);
                _stopAfterRespinAnimationDuration = (int)((RespinPlaceholderNode.StateMachine.FindStateById(ShowAnimName).EnterAction as AbstractIntervalAction).Duration + GameConfig.AfterStopAnimationdelay);
                RespinIconsStopEventTracker = RespinPlaceholderNode.FindById(engineParams.IconsStopEventTrackerId);
                if (RespinIconsStopEventTracker != null)
                {
                    SubscribeToIconStopEvents(RespinIconsStopEventTracker, RespinIconStopped);
                }
            }
            // Set last, so Update starts driving the entity engine only once construction has
            // finished.
            Active = true;
        }


        /// <summary>
        /// Walks the tracker's state machine for positions 0 to IconsCount-1, expecting a child
        /// state named by the position and inside it a stop state named by IconStopStateFormat.
        /// Positions lacking either state are skipped. `position` copies the loop index, so each
        /// handler keeps its own value.
        /// </summary>
        private void SubscribeToIconStopEvents(Node iconsStopEventTracker, System.Action<int> onIconStopped)
        {
            if (iconsStopEventTracker.StateMachine != null)
            {
                for (int i = 0; i < GameConfig.IconsCount; i++)
                {
                    AbstractState iconState = iconsStopEventTracker.StateMachine.FindStateById(i.ToString());
                    if (iconState != null)
                    {
                        AbstractState iconStopState = iconState.FindStateById(string.Format(EngineParams.IconStopStateFormat, i));
                        if (iconStopState != null)
                        {
                            int position = i;
                            iconStopState.Entered += () =>
                            {
                                if (RespinIconStopped != null)
                                    RespinIconStopped(position);
                            };
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Each read builds a new sequence. It clears IsSlotStoped and sends the hide event, waits
        /// the outgoing duration, then sets IsSlotAccelerated.
        /// </summary>
        public AbstractAction OutgoingAnimationAction
        {
            get
            {
                return new SequenceAction(
                    new FuncIntervalAction(() =>
                    {
                        IsSlotStoped = false;
                        StartOutgoingAnimation();
                    }, true),
                    new EmptyIntervalAction(_outgoinAnimationDuration),
                    new FuncIntervalAction(() => IsSlotAccelerated = true, true)
                    );
            }
        }

        /// <summary>
        /// Each read builds a new sequence. It puts the logo under the machine when the draw-order
        /// provider exists and clears IsSlotAccelerated. It then fills the grid from the current
        /// response and plays the show animation, waits the stop duration, and sets IsSlotStoped.
        /// </summary>
        public AbstractAction StopAnimationAction
        {
            get
            {
                return new SequenceAction(
                    new FuncIntervalAction(() =>
                    {
                        if (DynamicDrawOrdersProvider != null) DynamicDrawOrdersProvider.ShowLogoUnderMachine();
                        IsSlotAccelerated = false;
                    }, true),
                    new FuncIntervalAction(StartStoppingAnimation, true),
                    new EmptyIntervalAction(_stopAnimationDuration),
                    new FuncIntervalAction(() => IsSlotStoped = true, true)
                    );
            }

        }

        /// <summary>
        /// Same pattern as OutgoingAnimationAction but sends hide to the respin placeholder and
        /// waits the respin duration.
        /// </summary>
        public AbstractAction RespinAnimationAction
        {
            get
            {
                return new SequenceAction(
                    new FuncIntervalAction(() =>
                    {
                        IsSlotStoped = false;
                        StartRespinAnimation(); 
                    }, true),
                    new EmptyIntervalAction(_respinAnimationDuration),
                    new FuncIntervalAction(() => IsSlotAccelerated = true, true)
                    );
            }
        }

        /// <summary>
        /// Same pattern as StopAnimationAction for the respin placeholder. It does not refill
        /// icons, so respin icons must already be placed with SetRespinItemIcon.
        /// </summary>
        public AbstractAction StopAfterRespinAnimationAction
        {
            get
            {
                return new SequenceAction(
                    new FuncIntervalAction(() =>
                    {
                        if (DynamicDrawOrdersProvider != null) DynamicDrawOrdersProvider.ShowLogoUnderMachine();
                        IsSlotAccelerated = false;
                    }, true),
                    new FuncIntervalAction(StartStoppingAfterRespinAnimation, true),
                    new EmptyIntervalAction(_stopAfterRespinAnimationDuration),
                    new FuncIntervalAction(() => IsSlotStoped = true, true)
                    );
            }

        }

        /// <summary>
        /// The entity engine, and with it every queued action and animation, advances only while
        /// Active is true.
        /// </summary>
        public void Update(GameTime time)
        {
            if (Active)
            {
                EntityEngine.Update(time);
            }
        }

        /// <summary>
        /// Returns -1 for a position with no cached symbol.
        /// </summary>
        public int GetIconIdByPosition(int position)
        {
            return SymbolPositionCache.ContainsKey(position) ? SymbolPositionCache[position] : -1;
        }

        public int GetRespinIconIdByPosition(int position)
        {
            return RespinSymbolPositionCache.ContainsKey(position) ? RespinSymbolPositionCache[position] : -1;
        }

        /// <summary>
        /// Finds the container named by IconContainerIdFormat for the position, then the child
        /// named by IconIdFormat for the cached symbol id. Returns null when the position is not
        /// cached.
        /// </summary>
        public Node GetIconByPosition(int position)
        {
            if (SymbolPositionCache.ContainsKey(position))
            {
                int iconId = SymbolPositionCache[position];
                Node container = SlotPlaceholderNode.FindById<Node>(string.Format(IconContainerIdFormat, position));
                return container.FindById<Node>(String.Format(IconIdFormat, iconId));
            }
            else return null;
            
        }
        public Node GetRespinIconByPosition(int position)
        {
            if (RespinSymbolPositionCache.ContainsKey(position))
            {
                int iconId = RespinSymbolPositionCache[position];
                Node container = RespinPlaceholderNode.FindById<Node>(string.Format(IconContainerIdFormat, position));
                return container.FindById<Node>(String.Format(IconIdFormat, iconId));
            }
            else return null;
            
        }

        /// <summary>
        /// Each placeholder gets "default" and then the idle event, so the idle event is the last
        /// one its state machine receives.
        /// </summary>
        public void StopAllAnimations()
        {
            SlotPlaceholderNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
            SlotPlaceholderNode.StateMachine.SendEvent(new ParamEvent<string>(IdleStateName));
            if (RespinPlaceholderNode != null)
            {  
                RespinPlaceholderNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
                RespinPlaceholderNode.StateMachine.SendEvent(new ParamEvent<string>(IdleStateName));
            }
        }

        public void SwitchRespinPlaceholderToIdle()
        {
            if (RespinPlaceholderNode != null)
            {
                RespinPlaceholderNode.StateMachine.SendEvent(new ParamEvent<string>(IdleStateName));
            }
        }

        /// <summary>
        /// Skips positions with no cached icon, icons without a state machine, and locked
        /// positions.
        /// </summary>
        public void SwitchAllIconsToState(string state)
        {
            for (int i = 0; i < GameConfig.IconsCount; i++)
            {
                Node iconNode = GetIconByPosition(i);
                if (iconNode != null && iconNode.StateMachine != null && !IsIconStateLocked(i))
                {
                    iconNode.StateMachine.SendEvent(new ParamEvent<string>(state));
                }
            }
        }

        public void SetIconDrawOrder(int position, int drawOrder)
        {
            Node container = SlotPlaceholderNode.FindById<Node>(string.Format(IconContainerIdFormat, position));
            if (container != null)
                container.DrawOrder = drawOrder;
        }

        /// <summary>
        /// Always a single-element list, holding -1 when the position is not cached.
        /// </summary>
        public List<int> GetAnimationIconIds(int position)
        {
            return new List<int>() { GetIconIdByPosition(position) };
        }

        public List<int> GetSoundIconIds(int position)
        {
            return new List<int>() { GetIconIdByPosition(position) };
        }

        /// <summary>
        /// Passes the icon's formatted resource id and the count to the provider's CheckAndCreate.
        /// </summary>
        public void CreateIconsIfNeeded(int icon, int count)
        {
            IconResourceProvider.CheckAndCreate(string.Format(IconIdFormat, icon), count);
        }

        #region protected methods

        protected virtual void StartOutgoingAnimation()
        {
            SlotPlaceholderNode.StateMachine.SendEvent(new ParamEvent<string>(HideAnimName));
        }

        protected virtual void StartRespinAnimation()
        {
            if (RespinPlaceholderNode != null)
                RespinPlaceholderNode.StateMachine.SendEvent(new ParamEvent<string>(HideAnimName));
        }

        protected virtual void StartStoppingAfterRespinAnimation()
        {
            if (RespinPlaceholderNode != null)
                RespinPlaceholderNode.StateMachine.SendEvent(new ParamEvent<string>(ShowAnimName));
        }

        /// <summary>
        /// ClearIcons must run before the cache is cleared, because it finds each icon to remove
        /// through the cache. Symbols come from ViewReels[group][row] and land at row * GroupsCount
        /// + group. For example, with 5 groups, group 2 row 1 goes to position 7. The show event is
        /// sent only after every cell is filled.
        /// </summary>
        protected virtual void StartStoppingAnimation()
        {
            ClearIcons();
            SymbolPositionCache.Clear();
            for (int i = 0; i < GameConfig.GroupsCount; i++)
            {
                for (int j = 0; j < GameConfig.MaxIconsPerGroup; j++)
                {
                    int symbolId = GameStateMachine.CurrentResponse.ViewReels[i][j];
                    int position =(int)(j * GameConfig.GroupsCount + i);
                    SetItemIcon(position, symbolId);
                    SymbolPositionCache[position] = symbolId;
                }
            }
            SlotPlaceholderNode.StateMachine.SendEvent(new ParamEvent<string>(ShowAnimName));
        }

        /// <summary>
        /// i * MaxIconsPerGroup + j visits every position from 0 to GroupsCount*MaxIconsPerGroup-1
        /// exactly once, the same set that StartStoppingAnimation fills. The cache is left
        /// untouched.
        /// </summary>
        public void ClearIcons()
        {
            for (int i = 0; i < GameConfig.GroupsCount; i++)
            {
                for (int j = 0; j < GameConfig.MaxIconsPerGroup; j++)
                {
                    int position = (int)(i * GameConfig.MaxIconsPerGroup + j);
                    RemoveItemIcon(position);
                }
            }
        }

        /// <summary>
        /// Clears the respin cache and then empties each respin container over the same position
        /// range as ClearIcons.
        /// </summary>
        public void ClearRespinIcons()
        {
            RespinSymbolPositionCache.Clear();
            for (int i = 0; i < GameConfig.GroupsCount; i++)
            {
                for (int j = 0; j < GameConfig.MaxIconsPerGroup; j++)
                {
                    int position = (int)(i * GameConfig.MaxIconsPerGroup + j);
                    RemoveRespinItemIcon(position);
                }
            }
        }

        /// <summary>
        /// Does nothing when the container or its state machine is missing.
        /// </summary>
        protected void SwitchItemToState(int position, string state)
        {
            Node container = SlotPlaceholderNode.FindById<Node>(string.Format(IconContainerIdFormat, position));
            if (container != null && container.StateMachine != null)
            {
                container.StateMachine.SendEvent(new ParamEvent<string>(state));
            }
        }

        /// <summary>
        /// The input array is grouped by group: index j + MaxIconsPerGroup*i. The grid position is
        /// row-major: i + GroupsCount*j. For example, with 5 groups of 3, group 1 row 2 reads index
        /// 5 and fills position 11. The main placeholder ends in its idle state.
        /// </summary>
        protected void SetInitialIcons(int[] symbolIds)
        {
            for (int i = 0; i < GameConfig.GroupsCount; i++)
            {
                for (int j = 0; j < GameConfig.MaxIconsPerGroup; j++)
                {
                    int position = (int)(i + GameConfig.GroupsCount * j);
                    long symbolId = j + GameConfig.MaxIconsPerGroup * i;
                    SetItemIcon(position, symbolIds[symbolId]);
                }
            }

            SlotPlaceholderNode.StateMachine.SendEvent(new ParamEvent<string>(IdleStateName));
        }

        public void SetItemIcon(int position, int symbolId, string state = null)
        {
            List<Node> icon = IconResourceProvider.GetIconNodes(String.Format(IconIdFormat, symbolId));
            SetItemIcon(position, symbolId, icon, state);
        }

        /// <summary>
        /// The cache is updated even when no icon nodes are given, so lookups report the symbol
        /// even though nothing is added to the view.
        /// </summary>
        public void SetItemIcon(int position, int symbolId, List<Node> icon, string state = null)
        {
            SymbolPositionCache[position] = symbolId;
            if (icon != null)
            {
                Node container = SlotPlaceholderNode.FindById<Node>(string.Format(IconContainerIdFormat, position));
                AddIconToContainer(position, container, icon, state);
            }
        }

       /// <summary>
       /// allowReturn sends the removed icon back to the provider. Otherwise resetState sends it
       /// the "default" event.
       /// </summary>
       public void RemoveItemIcon(int position, Boolean allowReturn = true, Boolean resetState = true)
        {
            Node container = SlotPlaceholderNode.FindById<Node>(string.Format(IconContainerIdFormat, position));
            if (container != null)
            {
                ClearContainer(container, GetIconByPosition(position), allowReturn, resetState);
            }
        }

        /// <summary>
        /// Removes the given node rather than the cached one, and returns it to the provider
        /// whenever both container and node exist.
        /// </summary>
        public void RemoveItemIcon(int position, Node icon)
        {
            Node container = SlotPlaceholderNode.FindById<Node>(string.Format(IconContainerIdFormat, position));
            RemoveIconFromContainer(container, icon);
        }

        public void SetRespinItemIcon(int position, int symbolId, string state = null)
        {
            List<Node> icon = IconResourceProvider.GetIconNodes(String.Format(IconIdFormat, symbolId));
            SetRespinItemIcon(position, symbolId, icon, state);
        }

        public void SetRespinItemIcon(int position, int symbolId, List<Node> icon, string state = null)
        {
            RespinSymbolPositionCache[position] = symbolId;
            if (icon != null)
            {
                Node container = RespinPlaceholderNode.FindById<Node>(string.Format(IconContainerIdFormat, position));
                AddIconToContainer(position, container, icon, state);
            }
        }

        public void RemoveRespinItemIcon(int position, Boolean allowReturn = true, Boolean resetState = true)
        {
            Node container = RespinPlaceholderNode.FindById<Node>(string.Format(IconContainerIdFormat, position));
            if (container != null)
            {
                ClearContainer(container, GetRespinIconByPosition(position), allowReturn, resetState);
            }
        }

        public void RemoveRespinItemIcon(int position, Node icon)
        {
            Node container = RespinPlaceholderNode.FindById<Node>(string.Format(IconContainerIdFormat, position));
            RemoveIconFromContainer(container, icon);
        }

        public void LockIconState(int position)
        {
            if(!LockedStateIcons.Contains(position))
            {
                LockedStateIcons.Add(position);
            }
        }

        public void UnlockIconState(int position)
        {
            if (LockedStateIcons.Contains(position))
            {
                LockedStateIcons.Remove(position);
            }
        }

        public void UnlockAllIconStates()
        {
            LockedStateIcons.Clear();
        }

        public Boolean IsIconStateLocked(int position)
        {
            return LockedStateIcons.Contains(position);
        }

        #endregion

        #region privete methods

        /// <summary>
        /// With a non-empty IconPlaceholderId, each node goes into that child of the container and
        /// is dropped when the child is missing. With an empty id, it goes straight into the
        /// container. The container takes each node's draw order, so the last node's value remains.
        /// A state is sent only when one is given and the position is not locked.
        /// </summary>
        void AddIconToContainer(int position, Node container, List<Node> icon, string state)
        {
            foreach (Node node in icon)
            {
                if (container != null && node != null)
                {
                    Node placeholder = container.FindById<Node>(IconPlaceholderId);
                    if (placeholder != null && !string.IsNullOrEmpty(IconPlaceholderId))
                    {
                        placeholder.AddChild(node);
                        container.DrawOrder = node.DrawOrder;
                        if (!String.IsNullOrEmpty(state))
                        {
                            if (IsIconStateLocked(position)) continue;
                            node.StateMachine.SendEvent(new ParamEvent<string>(state));
                        }
                        
                    }
                    else if (string.IsNullOrEmpty(IconPlaceholderId))
                    {
                        container.AddChild(node);
                        container.DrawOrder = node.DrawOrder;
                        if (!String.IsNullOrEmpty(state))
                        {
                            if (IsIconStateLocked(position)) continue;
                            node.StateMachine.SendEvent(new ParamEvent<string>(state));
                        }
                    }
                }    
            }
        }

        /// <summary>
        /// Returns the icon to the provider even if the placeholder was not found and the node was
        /// not detached.
        /// </summary>
        void RemoveIconFromContainer(Node container, Node icon)
        {
            if (container != null && icon != null)
            {
                Node placeholder = container.FindById<Node>(IconPlaceholderId);
                if (placeholder != null && !string.IsNullOrEmpty(IconPlaceholderId))
                {
                    placeholder.RemoveChild(icon);
                }
                else if (string.IsNullOrEmpty(IconPlaceholderId))
                {
                    container.RemoveChild(icon);
                }
                IconResourceProvider.ReturnIcon(new List<Node>() { icon });            
            }
        }

        /// <summary>
        /// Children are removed in Remove mode when a cached icon is known, and in Deinitialize
        /// mode when none is. The icon is then either returned to the provider or, when return is
        /// disallowed and resetState is set, switched to "default".
        /// </summary>
        void ClearContainer(Node container, Node icon, Boolean allowReturn, Boolean resetState)
        {
            Node placeholder = container.FindById<Node>(IconPlaceholderId);
            if (placeholder != null && !string.IsNullOrEmpty(IconPlaceholderId))
            {
                placeholder.RemoveAllChildren(icon != null ? ComponentRemoveMode.Remove : ComponentRemoveMode.Deinitialize);
            }
            else if (string.IsNullOrEmpty(IconPlaceholderId))
            {
                container.RemoveAllChildren(icon != null ? ComponentRemoveMode.Remove : ComponentRemoveMode.Deinitialize);
            }
            if (allowReturn && icon != null)
            {
                IconResourceProvider.ReturnIcon(new List<Node>() { icon });
            }
            else if(icon != null && icon.StateMachine != null && resetState)
            {
                icon.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        #endregion
    }
}
