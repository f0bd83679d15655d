/*
 * Shows the privacy popup in a state chosen from the platform and the visible consent sections.
 * SetupState stores the flags and then, on the game context, sends the platform hint to the page.
 * It also sends an underscore-joined marks string to the platform node, which is looked up by id
 * from the hint.
 */
using System.Collections.Generic;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Resources;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Shared.Utils;
using Pulse;
using Pulse.Components;
using Pulse.Scene;

namespace Solrivex.Features.Privacy.UI
{
    public class PrivacyPopup : PopupsPrivacyGdprViewBase
    {
        private string _platformHint;
        private bool _showFb;
        private readonly Dictionary<string, string> _platformStates;
        private bool _showPlatform;
        private bool _showSubscribe;
        private bool _appTrackingAuthorized;

        public PrivacyPopup(Node root, IViewFactory viewFactory, IResourceManager resourceManager) : base(root)
        {
            // These keys must match the values from PrivacyController.GetPlatformHint. Any other
            // hint makes PlatformNode throw KeyNotFoundException.
            _platformStates = new Dictionary<string, string> {{"uwp", "UWPTexts"}, {"ios", "IOSTexts"}, {"android", "AndroidTexts"}};
        }

        /// <summary>
        /// For example, the hint "android" finds the node with id "AndroidTexts_no_cbx". The node
        /// is looked up again on every access.
        /// </summary>
        public Node PlatformNode => Page.FindById(_platformStates[_platformHint] + "_no_cbx");

        public void SetupState(string platformHint, bool showPlatform, bool showFb, bool showSubscribe, bool appTrackingAuthorized)
        {
            _platformHint = platformHint;
            _showFb = showFb;
            _showPlatform = showPlatform;
            _showSubscribe = showSubscribe;
            _appTrackingAuthorized = appTrackingAuthorized;

            // The hint is copied into a local so the marshalled lambda sends the value from this
            // call.
            var state = platformHint;
            ContextMarshaller.Marshal(Game, () =>  {
                Page.SendEvent(state);

                List<string> marks = new List<string>();
                
                // When tracking is not authorized, only "att_restricted" is sent and the three
                // section flags are ignored.
                if (!_appTrackingAuthorized)
                {
                    marks.Add("att_restricted");
                }
                else
                {
                    if (_showPlatform) marks.Add("privacy");
                    if (_showSubscribe) marks.Add("subscribe");
                    if (_showFb) marks.Add("fb");
                }

                // For example, with tracking authorized and all three flags set, the event sent is
                // "privacy_subscribe_fb".
                var marksState = string.Join("_", marks);
                PlatformNode.SendEvent(marksState);
            });
        }
    }
}
