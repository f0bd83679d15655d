/*
 * Loads icon scene nodes by name from a resource provider, wraps each one in a reference node that
 * takes its place in the scene, and serves them by icon id from four tables: static, blurred
 * static, animated and blurred animated. The constructor fills only the static table, so the other
 * three start empty and lookups fall back from blurred animated to animated to static. It also
 * moves the "render" and "renderAnim" nodes under the slot node. UpdateIconModel initializes the
 * wrappers in all four tables, and Dispose disposes them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;

namespace ReelEngine.DefaultGame.GameComponents
{
    public class MultiIconModel : IIconModel, IDisposable
    {
        /// <summary>
        /// Maps an icon id to its wrapper nodes; a key exists only when the name lookup for that id
        /// returned at least one node.
        /// </summary>
        protected Dictionary<int, List<Node>> StaticIcons = new Dictionary<int, List<Node>>();
        protected Dictionary<int, List<Node>> BluredStaticIcons = new Dictionary<int, List<Node>>();
        protected Dictionary<int, List<Node>> AnimIcons = new Dictionary<int, List<Node>>();
        protected Dictionary<int, List<Node>> BluredAnimIcons = new Dictionary<int, List<Node>>();

        /// <summary>
        /// When true, each collected icon that has a state machine gets the "anim" event as soon as
        /// it is wrapped.
        /// </summary>
        private readonly bool _animIconOnStart;

        public MultiIconModel(IGameResourcesProvider resourceProvider, bool animIconOnStart = false, int maxIconId = 60)
        {
            _animIconOnStart = animIconOnStart;

            // The bound is inclusive, so the default of 60 probes 61 base ids. Each base id i
            // probes three names: i itself, (i+1)*100 and 1000+(i+1); e.g. i = 2 probes icon_2,
            // icon_300 and icon_1003. With the default bound the three id ranges (0–60, 100–6100
            // in steps of 100, 1001–1061) do not overlap, which matters because Dictionary.Add
            // throws on a repeated id.
            for (var i = 0; i <= maxIconId; ++i)
            {
                CollectIcon(resourceProvider.FindIcon, i, $"icon_{i}", StaticIcons);
                var tmpIdx = (i + 1) * 100;
                CollectIcon(resourceProvider.FindIcon, tmpIdx, $"icon_{tmpIdx}", StaticIcons);
                var tmpIdx2 = 1000 + (i + 1);
                CollectIcon(resourceProvider.FindIcon, tmpIdx2, $"icon_{tmpIdx2}", StaticIcons);
            }

            // Runs after the icons are collected; a name with no match is skipped.
            CollectRender(resourceProvider, "render");
            CollectRender(resourceProvider, "renderAnim");
        }

        /// <summary>
        /// Enumerable.Min and Max throw InvalidOperationException when no static icon was found.
        /// </summary>
        public int MinStaticIconId => StaticIcons.Min(i => i.Key);

        public int MaxStaticIconId => StaticIcons.Max(i => i.Key);

        /// <summary>
        /// Initializes the tables in the order animated, blurred animated, static, blurred static.
        /// </summary>
        public void UpdateIconModel()
        {
            foreach (var icons in AnimIcons.Values)
            {
                foreach (var icon in icons)
                {
                    icon.Initialize();
                }
            }

            foreach (var icons in BluredAnimIcons.Values)
            {
                foreach (var icon in icons)
                {
                    icon.Initialize();
                }
            }

            foreach (var icons in StaticIcons.Values)
            {
                foreach (var icon in icons)
                {
                    icon.Initialize();
                }
            }

            foreach (var icons in BluredStaticIcons.Values)
            {
                foreach (var icon in icons)
                {
                    icon.Initialize();
                }
            }
        }

        /// <summary>
        /// For each node found, creates a ReferenceModelSceneObject that copies the node's state
        /// machine and draw order, makes the node its child and puts it under the node's old
        /// parent. The wrappers are then stored under idx, and a null or empty lookup adds nothing.
        /// </summary>
        protected void CollectIcon(Func<string, List<Node>> loadIconMethod, int idx, string name, Dictionary<int, List<Node>> to)
        {
            var icons = loadIconMethod(name);
            if (icons != null && icons.Any())
            {
                var refIcons = new List<Node>();
                foreach (var itm in icons)
                {
                    var iconChild = new ReferenceModelSceneObject(itm.Game, itm.ContentManager);
                    var tmpParent = itm.Parent;
                    // The node is detached first so that it can become the wrapper's child; a node
                    // with no parent leaves its wrapper unattached.
                    tmpParent?.RemoveChild(itm);
                    iconChild.StateMachine = itm.StateMachine;
                    iconChild.DrawOrder = itm.DrawOrder;

                    iconChild.AddChild(itm);
                    if (_animIconOnStart && itm.StateMachine != null)
                    {
                        itm.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                    }

                    tmpParent?.AddChild(iconChild);
                    refIcons.Add(iconChild);
                }
                to.Add(idx, refIcons);
            }
        }

        protected void CollectRender(IGameResourcesProvider resProv, string nodeName)
        {
            var newregion = resProv.FindIcon(nodeName);
            if (newregion != null && newregion.Any())
            {
                // Only the first match is moved; any other nodes with the same name stay where
                // they are.
                var newregionsingle = newregion.First();
                newregionsingle.Parent.RemoveChild(newregionsingle, ComponentRemoveMode.Remove);
                resProv.SlotNode.AddChild(newregionsingle);
            }
        }

        public bool HasStaticIcon(int iconId)
        {
            return StaticIcons.ContainsKey(iconId);
        }

        public List<Node> GetStaticIcon(int iconIndex)
        {
            // Returns null rather than an empty list when the id was never collected.
            return StaticIcons.ContainsKey(iconIndex) ? StaticIcons[iconIndex] : null;
        }

        public List<Node> GetBluredStaticIcon(int iconIndex)
        {
            // Falls back to the static icon, since the constructor fills only the static table.
            return BluredStaticIcons.ContainsKey(iconIndex) ? BluredStaticIcons[iconIndex] : GetStaticIcon(iconIndex);
        }

        public List<Node> GetAnimIcon(int iconIndex)
        {
            // Falls back to the static icon when no animated version is registered.
            return AnimIcons.ContainsKey(iconIndex) ? AnimIcons[iconIndex] : GetStaticIcon(iconIndex);
        }

        public List<Node> GetBluredAnimIcon(int iconIndex)
        {
            // Two-step fallback from blurred animated to animated to static, so an unknown id ends
            // up as null.
            return BluredAnimIcons.ContainsKey(iconIndex) ? BluredAnimIcons[iconIndex] : GetAnimIcon(iconIndex);
        }

        /// <summary>
        /// Disposes the wrappers in the same table order as UpdateIconModel; the tables are not
        /// cleared, so the getters still return the disposed nodes afterwards.
        /// </summary>
        public void Dispose()
        {
            foreach (var itm in AnimIcons)
            {
                foreach (var ic in itm.Value)
                {
                    ic.Dispose();
                }
            }

            foreach (var itm in BluredAnimIcons)
            {
                foreach (var ic in itm.Value)
                {
                    ic.Dispose();
                }
            }

            foreach (var itm in StaticIcons)
            {
                foreach (var ic in itm.Value)
                {
                    ic.Dispose();
                }
            }

            foreach (var itm in BluredStaticIcons)
            {
                foreach (var ic in itm.Value)
                {
                    ic.Dispose();
                }
            }
        }
    }
}
