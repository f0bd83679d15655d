/*
 * Loads icon scene nodes by numeric id into four tables (static, blurred static, animated, blurred
 * animated) while the model is built. Each node found is wrapped in a new
 * ReferenceModelSceneObject, and the wrapper takes the node's place under its old parent. Each
 * constructor loop step probes three ids: i, (i+1)*100 and 1000+i+1. Getters fall back from the
 * blurred or animated table to a simpler one, ending at null when even the static table lacks the
 * id. UpdateIconModel initializes every stored wrapper and Dispose disposes every one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using Pulse.Scene;
using Pulse;
using Pulse.Events;
using ReelEngine.Utils;
using MetroLog;

namespace ReelEngine.DefaultGame.GameComponents {
    public class IconModel : IIconModel, IDisposable {
        /// <summary>
        /// Key is the icon id. The value holds one wrapper for each node the provider returned
        /// under that id's name; ids with nothing found have no key.
        /// </summary>
        protected Dictionary<int, List<Node>> StaticIcons = new Dictionary<int, List<Node>>();
        protected Dictionary<int, List<Node>> BluredStaticIcons = new Dictionary<int, List<Node>>();
        protected Dictionary<int, List<Node>> AnimIcons = new Dictionary<int, List<Node>>();
        protected Dictionary<int, List<Node>> BluredAnimIcons = new Dictionary<int, List<Node>>();

        /// <summary>
        /// When true, every collected icon that has a state machine is sent an "anim" event as soon
        /// as it is loaded.
        /// </summary>
        private bool _animIconOnStart;

        public IconModel(IGameResourcesProvider resourceProvider, bool animIconOnStart = false, int maxIconId = 60) {
            _animIconOnStart = animIconOnStart;
            // The bound is inclusive, so the default 60 gives i from 0 to 60.
            for (var i = 0; i <= maxIconId; ++i) {
                CollectIcon(resourceProvider.FindIcon, i, string.Format("icon_{0}", i), StaticIcons);
                CollectIcon(resourceProvider.FindBluredIcon, i, string.Format("icon_{0}_blur", i), BluredStaticIcons);
                CollectIcon(resourceProvider.FindIcon, i, string.Format("anim_{0}", i), AnimIcons);
                CollectIcon(resourceProvider.FindIcon, i, string.Format("blur_{0}", i), BluredAnimIcons);

                // Second id range, multiples of 100: i=0 gives 100 and i=60 gives 6100, so with
                // the default it never collides with ids 0 to 60.
                var j = (i + 1) * 100;
                CollectIcon(resourceProvider.FindIcon, j, string.Format("icon_{0}", j), StaticIcons);
                CollectIcon(resourceProvider.FindBluredIcon, j, string.Format("icon_{0}_blur", j), BluredStaticIcons);
                CollectIcon(resourceProvider.FindIcon, j, string.Format("anim_{0}", j), AnimIcons);
                CollectIcon(resourceProvider.FindIcon, j, string.Format("blur_{0}", j), BluredAnimIcons);

                // Third id range, starting at 1001: i=0 gives 1001 and i=60 gives 1061.
                var k = 1000 + (i + 1);
                CollectIcon(resourceProvider.FindIcon, k, string.Format("icon_{0}", k), StaticIcons);
                CollectIcon(resourceProvider.FindBluredIcon, k, string.Format("icon_{0}_blur", k), BluredStaticIcons);
                CollectIcon(resourceProvider.FindIcon, k, string.Format("anim_{0}", k), AnimIcons);
                CollectIcon(resourceProvider.FindIcon, k, string.Format("blur_{0}", k), BluredAnimIcons);
            }
            // The "render" and "renderAnim" nodes are not stored in any table; they are moved
            // under the provider's SlotNode.
            CollectRender(resourceProvider, "render");
            CollectRender(resourceProvider, "renderAnim");
        }

        /// <summary>
        /// Enumerable.Min and Max throw InvalidOperationException if no static icon was collected.
        /// </summary>
        public int MinStaticIconId {
            get {
                return StaticIcons.Min(i => i.Key);
            }
        }

        public int MaxStaticIconId {
            get {
                return StaticIcons.Max(i => i.Key);
            }
        }

        /// <summary>
        /// Covers all four tables, animated ones first.
        /// </summary>
        public void UpdateIconModel() {
            foreach (var iconsByLevel in AnimIcons.Values) {
                foreach (var iconNode in iconsByLevel) {
                    iconNode.Initialize();
                }
            }
            foreach (var iconsByLevel in BluredAnimIcons.Values) {
                foreach (var iconNode in iconsByLevel) {
                    iconNode.Initialize();
                }
            }
            foreach (var iconsByLevel in StaticIcons.Values) {
                foreach (var iconNode in iconsByLevel) {
                    iconNode.Initialize();
                }
            }
            foreach (var iconsByLevel in BluredStaticIcons.Values) {
                foreach (var iconNode in iconsByLevel) {
                    iconNode.Initialize();
                }
            }
        }

        /// <summary>
        /// Returns without adding a key when the loader gives null or an empty list, which is what
        /// makes HasStaticIcon false for that id. The dictionary Add at the end throws
        /// ArgumentException if idx was already collected into the same table.
        /// </summary>
        protected void CollectIcon(Func<string, List<Node>> loadIconMethod, int idx, string name, Dictionary<int, List<Node>> to) {
            var iconFromArt = loadIconMethod(name);
            if (iconFromArt == null || !iconFromArt.Any())
                return;
            var resultIconsList = new List<Node>();
            foreach (var icon in iconFromArt) {
                var iconBaseNode = new ReferenceModelSceneObject(icon.Game, icon.ContentManager);
                var oldParent = icon.Parent;
                // The icon is detached first so it can become the wrapper's child; the wrapper is
                // then attached to that same parent.
                if (oldParent != null) {
                    oldParent.RemoveChild(icon);
                }

                // The wrapper takes the icon's StateMachine and DrawOrder, so code that sorts or
                // drives the wrapper sees the icon's values.
                iconBaseNode.StateMachine = icon.StateMachine;
                iconBaseNode.DrawOrder = icon.DrawOrder;
                iconBaseNode.AddChild(icon);
                if (_animIconOnStart && icon.StateMachine != null) {
                    icon.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                }
                // Icons that had no parent stay parentless inside their wrapper.
                if(oldParent != null) {
                    oldParent.AddChild(iconBaseNode);
                }
                resultIconsList.Add(iconBaseNode);
            }
            to.Add(idx, resultIconsList);
        }

        /// <summary>
        /// Only the first node found under the name is moved, and it is removed in Deinitialize
        /// mode before it is re-added under SlotNode.
        /// </summary>
        protected void CollectRender(IGameResourcesProvider resProv, string nodeName) {
            var iconFromArt = resProv.FindIcon(nodeName);
            if (iconFromArt == null || !iconFromArt.Any())
                return;

            var icon = iconFromArt.First();
            icon.Parent.RemoveChild(icon, ComponentRemoveMode.Deinitialize);
            resProv.SlotNode.AddChild(icon);
        }

        public bool HasStaticIcon(int iconId) {
            return StaticIcons.ContainsKey(iconId);
        }

        /// <summary>
        /// Returns null for an unknown id.
        /// </summary>
        public List<Node> GetStaticIcon(int iconIndex) {
            return StaticIcons.ContainsKey(iconIndex) ? StaticIcons[iconIndex] : null;
        }

        /// <summary>
        /// Falls back to the static icon, and then to null.
        /// </summary>
        public List<Node> GetBluredStaticIcon(int iconIndex) {
            return BluredStaticIcons.ContainsKey(iconIndex)
                ? BluredStaticIcons[iconIndex]
                : GetStaticIcon(iconIndex);
        }

        public List<Node> GetAnimIcon(int iconIndex) {
            return AnimIcons.ContainsKey(iconIndex) ? AnimIcons[iconIndex] : GetStaticIcon(iconIndex);
        }

        /// <summary>
        /// Chain is blurred anim, then anim, then static, then null. Example: with only icon_5
        /// loaded, GetBluredAnimIcon(5) returns StaticIcons[5].
        /// </summary>
        public List<Node> GetBluredAnimIcon(int iconIndex) {
            return BluredAnimIcons.ContainsKey(iconIndex) ? BluredAnimIcons[iconIndex] : GetAnimIcon(iconIndex);
        }

        /// <summary>
        /// Disposes the wrappers in the same table order that UpdateIconModel initializes them.
        /// </summary>
        public void Dispose() {
            foreach(var animIcon in AnimIcons) {
                foreach(var node in animIcon.Value) {
                    node.Dispose();
                }
            }
            foreach (var animIcon in BluredAnimIcons) {
                foreach (var node in animIcon.Value) {
                    node.Dispose();
                }
            }
            foreach (var animIcon in StaticIcons) {
                foreach (var node in animIcon.Value) {
                    node.Dispose();
                }
            }
            foreach (var animIcon in BluredStaticIcons) {
                foreach (var node in animIcon.Value) {
                    node.Dispose();
                }
            }
        }
    }
}
