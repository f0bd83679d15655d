/*
 * Sets the draw order of scene nodes once the game state machine enters Init, placing each listed
 * component above or below the node of a base component. The constructor subscribes
 * ApplyDrawOrders to Init.Entering, and ApplyDrawOrders walks the configs in list order, resolving
 * nodes through GetComponentNode. That method caches its lookups in _componentNodes, which all
 * configs share. Each assignment overwrites the last, so a component named more than once keeps
 * the value from the final entry applied. Components whose node resolves to null are left
 * untouched.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Pulse;
using Pulse.Components;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    /// <summary>
    /// Places components relative to BaseComponent: Higher entries get base plus offset, Lower
    /// entries base minus offset, for example base 10 with offset 3 gives 13 or 7.
    /// </summary>
    public class RelativeDrawOrderConfig
    {
        public SlotVisualizationComponent BaseComponent { get; set; }

        public Dictionary<SlotVisualizationComponent, int> HigherDrawOrderComponents { get; set; }

        public Dictionary<SlotVisualizationComponent, int> LowerDrawOrderComponents { get; set; }
    }

    internal class ConstantDrawOrdersProvider : GameComponentProvider
    {
        #region Fields

        /// <summary>
        /// Applied in list order, so the list must be non-null by the time Init is entered.
        /// </summary>
        private readonly List<RelativeDrawOrderConfig> _drawOrderConfigs;
        /// <summary>
        /// Keyed by component; a component with no node is stored with a null value rather than
        /// left out.
        /// </summary>
        private readonly Dictionary<SlotVisualizationComponent, Node> _componentNodes =
            new Dictionary<SlotVisualizationComponent, Node>();

        #endregion

        public ConstantDrawOrdersProvider(
            ServiceContainer container,
            List<RelativeDrawOrderConfig> drawOrderConfigs) :
            base(container)
        {
            _drawOrderConfigs = drawOrderConfigs;

            var gameStateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;

            // Applied when the game state machine enters Init, when the nodes are expected to
            // exist.
            gameStateMachine.Init.Entering += ApplyDrawOrders;
        }

        private void ApplyDrawOrders()
        {
            foreach (var drawOrderConfig in _drawOrderConfigs)
            {
                // The base's DrawOrder is read at apply time, so if an earlier config moved this
                // base node, the offsets here start from the moved value.
                var baseNode = GetComponentNode(drawOrderConfig.BaseComponent);

                if (baseNode == null)
                {
                    // Configs whose base component has no node are skipped.
                    continue;
                }

                if (drawOrderConfig.HigherDrawOrderComponents != null)
                {
                    foreach (var kvp in drawOrderConfig.HigherDrawOrderComponents)
                    {
                        var node = GetComponentNode(kvp.Key);

                        if (node != null)
                        {
                            // Offsets are added as given, so a negative value in the Higher map
                            // places the node below the base.
                            node.DrawOrder = baseNode.DrawOrder + kvp.Value;
                        }
                    }
                }

                if (drawOrderConfig.LowerDrawOrderComponents != null)
                {
                    foreach (var kvp in drawOrderConfig.LowerDrawOrderComponents)
                    {
                        var node = GetComponentNode(kvp.Key);

                        if (node != null)
                        {
                            // If a component appears in both maps of one config, this Lower
                            // assignment runs second and wins.
                            node.DrawOrder = baseNode.DrawOrder - kvp.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Looks each node up once and caches it, including a null result, so a component missing
        /// at first lookup stays missing.
        /// </summary>
        private Node GetComponentNode(SlotVisualizationComponent component)
        {
            if (!_componentNodes.ContainsKey(component))
            {
                Node node = null;

                // Only Machine, Logo and Hud resolve to a node; any other component is cached as
                // null.
                switch (component)
                {
                    case SlotVisualizationComponent.Machine:
                        node = Container.GetService<IGameResourcesProvider>().SlotNode;
                        break;
                    case SlotVisualizationComponent.Logo:
                        node = Container.GetService<FreeSpinsLogoProvider>().LogoNode;
                        break;
                    case SlotVisualizationComponent.Hud:
                        node = (Container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider).Footer;
                        break;
                }

                _componentNodes.Add(component, node);
            }

            return _componentNodes[component];
        }
    }
}
