/*
 * Wraps a share checkbox button. Its pressed state is read as IsShare, and the button is touchable
 * only between Init and Deinit.
 */
namespace MinigameEngine.Components
{
    using System.Collections.Generic;
    using Messaging;
    using Resources;

    public class ShareComponent : RoundComponentBase
    {
        #region Private fields

        private readonly IButtonEntity _shareCheckbox;

        #endregion

        #region Constructors

        public ShareComponent(IButtonEntity btn)
            : base(new List<IResourceEntity>() { btn })
        {
            _shareCheckbox = btn;
        }

        #endregion

        #region Properties

        /// <summary>
        /// True while the button is down.
        /// </summary>
        public bool IsShare => _shareCheckbox.Down;

        #endregion

        #region Public methods

        public override void Init()
        {
            MiniGameEngineTestLogger.AddTestLog($"MGE: Share Component init");

            if (_shareCheckbox != null)
            {
                MiniGameEngineTestLogger.AddTestLog($"MGE: Button node {_shareCheckbox.Id} set IsTouchable = true");
                // Enabled on Init and disabled again on Deinit, so the checkbox accepts touches
                // only while the component is active.
                _shareCheckbox.IsTouchable = true;
            }
        }

        public override void Deinit()
        {
            MiniGameEngineTestLogger.AddTestLog($"MGE: Share Component deinit");
            if (_shareCheckbox != null)
            {
                MiniGameEngineTestLogger.AddTestLog($"MGE: Button node {_shareCheckbox.Id} set IsTouchable = false");
                _shareCheckbox.IsTouchable = false;
            }
        }

        #endregion
    }
}
