/*
 * Describes one child controller of a composite: which controller type to build, the key it is
 * stored under, whether it draws into the parent's view or gets its own, an optional type resolved
 * to create that view, and an optional check deciding whether the child is enabled.
 */
using System;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Services;
using Pulse.Scene;

namespace Solrivex.Common.Controllers
{
    public class CompositeChildRegistration
    {
        public Type BaseChildType { get; }
        /// <summary>
        /// ChildType is the only settable property, so the controller type can be changed after
        /// construction; the storage key stays BaseChildType whenever that is set.
        /// </summary>
        public Type ChildType { get; set; }
        public Type LeftSideChildType { get; }
        public Type RightSideChildType { get; }
        public bool UseParentView { get; }
        public Type CustomViewCreator { get; }

        private readonly Func<IClientProperties, IDownloadableResourceManager, bool> _enableCheckFunc;

        public CompositeChildRegistration(Type childType, bool useParentView = false,
            Func<IClientProperties, IDownloadableResourceManager, bool> enableCheckFunc = null,
            Type baseChildType = null, Type leftSideChildType = null, Type rightSideChildType = null,
            Type customViewCreator = null)
        {
            ChildType = childType;
            LeftSideChildType = leftSideChildType;
            RightSideChildType = rightSideChildType;
            UseParentView = useParentView;
            _enableCheckFunc = enableCheckFunc;
            BaseChildType = baseChildType;
            CustomViewCreator = customViewCreator;
        }

        public bool IsEnabled(IClientProperties clientProperties,
            IDownloadableResourceManager downloadableResourceManager)
        {
            // With no check supplied the child counts as enabled; otherwise the delegate's result
            // is returned as is.
            return _enableCheckFunc?.Invoke(clientProperties, downloadableResourceManager) ?? true;
        }
    }
}
