/*
 * A "login"/"selectUser" event that writes the value enum's description, the selected user id as
 * FeatureId, and the ids offered for selection, as one caller-formatted string, as
 * AdditionalParams.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.ClientEventsTracking
{
    public class SelectUserEvent : BaseClientEvent
    {
        private readonly SelectUserEventValue _value;
        private readonly string _selectedUserId;
        private readonly string _idsToSelect;


        public SelectUserEvent(SelectUserEventValue value, string idsToSelect, string selectedUserId)
            : base("login", "selectUser")
        {
            _value = value;
            _selectedUserId = selectedUserId;
            _idsToSelect = idsToSelect;
        }

        /// <summary>
        /// Used before a user is chosen; FeatureId is then written as null.
        /// </summary>
        public SelectUserEvent(SelectUserEventValue value, string idsToSelect)
            : this(value, idsToSelect, null)
        { }

        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);

            model.EventValue = _value.GetDescription();
            model.FeatureId = _selectedUserId;
            model.AdditionalParams = _idsToSelect;
        }
    }
}
