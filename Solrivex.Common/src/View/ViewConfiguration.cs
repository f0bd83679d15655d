/*
 * Maps view types to their ViewInfo. The map is filled at construction from every
 * IViewInfoProvider resolved from the scope, and a later entry for the same type overwrites an
 * earlier one. A lookup by type falls back to a registered base type or interface and caches the
 * result under the requested type. Lookups by resource path or scene name scan the stored entries
 * and return the first match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Autofac;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Pulse.Scene;

namespace Solrivex.Common.View
{
	public class ViewConfiguration : IViewConfiguration
	{
		private readonly Dictionary<Type, ViewInfo> _viewInfos = new Dictionary<Type, ViewInfo>();

		public ViewConfiguration(ILifetimeScope lifetimeScope)
		{
			PopulateViewInfo(lifetimeScope);
		}

		private void PopulateViewInfo(ILifetimeScope lifetimeScope)
		{
			foreach (var provider in lifetimeScope.Resolve<IEnumerable<IViewInfoProvider>>())
			{
				provider.GetViewInfos().DoForEach(pair => AddViewInfo(pair.Item1, pair.Item2));
			}
		}

		public ViewInfo GetViewInfo(Type viewType)
		{
            lock (_viewInfos)
            {
                if (!_viewInfos.ContainsKey(viewType))
                {
                    // Takes the first stored key that viewType can be assigned to; when there is
                    // no such key, the result is null and nothing is cached.
                    Type baseType = FindBaseType(viewType);
                    if (baseType == null)
                    {
                        return null;
                    }

                    _viewInfos[viewType] = _viewInfos[baseType];
                }

                return _viewInfos[viewType];
            }
		}

		public ViewInfo GetViewInfo<TView>() where TView : Node
		{
			return GetViewInfo(typeof(TView));
		}

		private Type FindBaseType(Type viewType)
		{
			return _viewInfos.Keys.FirstOrDefault(type => type.GetTypeInfo().IsAssignableFrom(viewType.GetTypeInfo()));
		}

		protected void AddViewInfo(Type viewType, ViewInfo viewinfo)
		{
			_viewInfos[viewType] = viewinfo;
		}

		public KeyValuePair<Type, ViewInfo> GetViewInfo(string resourcePath, string sceneName)
		{
			// When nothing matches, this returns a pair whose key and value are both null.
			return _viewInfos.FirstOrDefault(info => info.Value.ResourcePath == resourcePath &&
													info.Value.BaseSceneName == sceneName);
		}

		public Type GetTypeBySceneName(string sceneName)
		{
			foreach (var pair in _viewInfos)
			{
				if (pair.Value.BaseSceneName == sceneName)
				{
					return pair.Key;
				}
			}
			return null;
		}
	}
}
