/*
 * Maps view node types to ViewInfo entries registered by subclasses, resolving an unregistered
 * type through the first registered key it is assignable to and caching that result under the
 * requested type; GetTypeBySceneName searches the same dictionary by value instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Pulse.Scene;

namespace Solrivex.Common.View {
    public class ViewConfigurationBase : IViewConfiguration {
        public ViewInfo GetViewInfo(Type viewType) {
            lock (_viewInfos) {
                if (!_viewInfos.ContainsKey(viewType)) {
                    // When several registered keys are assignable, the first in dictionary
                    // enumeration order wins.
                    var type = FindBaseType(viewType);
                    // With no assignable key, null is returned and nothing is cached.
                    if (type == null) {
                        return null;
                    }

                    _viewInfos[viewType] = _viewInfos[type];
                }

                return _viewInfos[viewType];
            }
        }

        public ViewInfo GetViewInfo<TView>()
            where TView : Node {
            return GetViewInfo(typeof(TView));
        }

        private Type FindBaseType(Type viewType) {
            return _viewInfos.Keys.FirstOrDefault(
                type => type.GetTypeInfo().IsAssignableFrom(viewType.GetTypeInfo()));
        }

        private readonly Dictionary<Type, ViewInfo> _viewInfos = new Dictionary<Type, ViewInfo>();

        protected void AddViewInfo(Type viewType, ViewInfo viewinfo) {
            _viewInfos[viewType] = viewinfo;
        }

        public Type GetTypeBySceneName(string sceneName) {
            foreach (var item in _viewInfos) {
                if (item.Value.BaseSceneName == sceneName) {
                    return item.Key;
                }
            }
            // Reached only when no entry's BaseSceneName equals sceneName.
            return null;
        }
    }
}
