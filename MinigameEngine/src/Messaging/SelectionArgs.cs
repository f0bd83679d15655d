/*
 * Event data for a selection in a named button set: the action, the chosen index and an optional
 * value to send. ServerIndex is not set by the constructor and stays null until it is assigned.
 */
using System;
using MinigameEngine.Enums;

namespace MinigameEngine.Messaging
{
    public class SelectionArgs : EventArgs
    {
        public SelectionArgs(string buttonsSetName, SelectAction selectAction, int selectedIndex, int? sendValue = null)
        {
            ButtonsSetName = buttonsSetName;
            SelectAction = selectAction;
            SelectedIndex = selectedIndex;
            SendValue = sendValue;
        }

        public SelectAction SelectAction { get; set; }

        public int SelectedIndex { get; set; }

        public string ButtonsSetName { get; set; }

        public int? SendValue { get; set; }

        public int? ServerIndex { get; set; }
    }
}
