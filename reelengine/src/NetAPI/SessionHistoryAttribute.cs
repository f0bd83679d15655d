using System;

namespace ReelEngine.NetAPI
{
    /// <summary>
    /// Marks a response property that the session history keeps: whether its value is loaded into
    /// the state manager, and whether it is loaded as an event.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class SessionHistoryAttribute : Attribute
    {
        public bool LoadIntoStateManager { get; set; }
        public bool LoadAsEvent { get; set; }
    }
}
