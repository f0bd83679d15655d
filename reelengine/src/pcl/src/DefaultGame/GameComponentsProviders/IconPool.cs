/*
 * Caches the node groups that make up one icon, keyed by the Id of each group's first node, so
 * that icons can be reused instead of rebuilt. PutIcon detaches and deactivates a returned group
 * while its id's pool is under the cap, and disposes it otherwise. GetIcon takes the most recently
 * returned usable group, resets its state machines and activates it, or calls the generator when
 * nothing is pooled. PutIcon and TryGetIcon work on the pool under a lock on the dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Utils;

namespace reelengine.pcl.src.DefaultGame.GameComponentsProviders
{
      public class IconPool : IDisposable
      {
            /// <summary>
            /// Each id maps to a stack of icons, each icon being one node list as handed to
            /// PutIcon.
            /// </summary>
            private readonly Dictionary<string, List<List<Node>>> _icons;
            private readonly Func<string, List<Node>> _iconGenerator;
            private int _defaultMaxPoolSize = 3;
            private readonly Dictionary<string, int> _maxPoolSize;

            /// <summary>
            /// maxPoolSize may be null or leave out ids; such ids use defaultPoolSize.
            /// </summary>
            public IconPool(Func<string, List<Node>> iconGenerator, Dictionary<string, int> maxPoolSize, int defaultPoolSize = 3)
            {
                  _defaultMaxPoolSize = defaultPoolSize;
                  _icons = new Dictionary<string, List<List<Node>>>();
                  _iconGenerator = iconGenerator;
                  _maxPoolSize = maxPoolSize;
            }

            public List<Node> GetIcon(string iconId)
            {
                  var result = TryGetIcon(iconId);
                  if (result != null)
                  {
                        // Freshly generated icons are activated here as well, not only pooled
                        // ones.
                        result.ForEach(node => node.Active = true);
                  }
                  return result;
            }

            public int GetAvailableIconsCount(string iconId)
            {
                  if (!_icons.ContainsKey(iconId)) return 0;
                  return _icons[iconId].Count;
            }

            public void PutIcon(List<Node> icon)
            {
                  // Empty lists, or lists whose first node is null, are ignored, because the first
                  // node's Id is the pool key.
                  if (icon != null && icon.Any() && icon.FirstOrDefault() != null)
                        lock (_icons)
                        {

                              string iconId = icon.FirstOrDefault().Id;
                              if (!_icons.ContainsKey(iconId))
                                    _icons.Add(iconId, new List<List<Node>>());
                              // With the default cap of 3, a fourth icon returned for the same id
                              // is disposed instead of pooled.
                              if (_icons[iconId].Count < GetMaxPoolSize(iconId))
                              {
                                    icon.ForEach(node =>
                                    {
                                          var p = node.Parent;
                                          p?.RemoveChild(node);
                                          node.Active = false;
                                    });

                                    _icons[iconId].Add(icon);
                              }
                              else
                              {
                                    icon.ForEach(node =>
                                    {
                                          if (!node.IsDisposed)
                                          {
                                                var p = node.Parent;
                                                p?.RemoveChild(node);
                                                node.Dispose();
                                          }
                                    });
                              }
                        }
            }

            public void Dispose()
            {
                  // Disposes only the nodes still held in the pool; the dictionary itself is not
                  // cleared.
                  _icons.ForEach(icon => icon.Value.ForEach(nodes => nodes.ForEach(node => node.Dispose())));
            }

            private List<Node> TryGetIcon(string iconId)
            {
                  lock (_icons)
                  {
                        if (_icons.ContainsKey(iconId) && _icons[iconId].Any())
                        {
                              var res = _icons[iconId].Last();
                              _icons[iconId].Remove(res);
                              // An entry whose nodes were disposed or reattached after pooling is
                              // dropped without being disposed, and the next entry is tried,
                              // recursing until a usable one turns up or the pool is empty.
                              if (res.Any(i => i.IsDisposed || i.Parent != null))
                              {
                                    return TryGetIcon(iconId);
                              }
                              else
                              {
                                    res.ForEach(node =>
                                   {
                                         // Restarts each node's state machine and sends it a
                                         // "default" event, so the icon does not keep state from
                                         // its last use.
                                         node.RestartStateMachine();
                                         node.StateMachine?.SendEvent(new ParamEvent<string>("default"));
                                   });
                              }
                              return res;
                        }
                  }
                  // Reached only when the pool has no usable entry for the id; the generator runs
                  // outside the lock.
                  return _iconGenerator.Invoke(iconId);
            }

            private int GetMaxPoolSize(string iconId)
            {
                  return (_maxPoolSize != null && _maxPoolSize.ContainsKey(iconId)) ? _maxPoolSize[iconId] : _defaultMaxPoolSize;
            }
      }
}
