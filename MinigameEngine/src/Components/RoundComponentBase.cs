/*
 * Base class that stores a component's source entities and name, registers the component on each
 * message, and provides logging lifecycle hooks that subclasses override.
 */
namespace MinigameEngine.Components
{
    using System;
    using System.Collections.Generic;
    using Execute;
    using Messaging;
    using Resources;

    public abstract class RoundComponentBase :
        IRoundComponent
    {
        #region Properties

        public const string ComponentTemplate = "{0}.{1}";

        public RoundComponentBase(List<IResourceEntity> source, string name = null)
        {
            Source = source;
            Name = name;
        }

        public List<IResourceEntity> Source { get; private set; }

        public string Name { get; private set; }

        public virtual void ProcessMessage(RoundMessage message)
        {
            MiniGameEngineTestLogger.AddTestLog($"MGE: Round Component Base process message {message.Type}");

            if (Name != null)
            {
                // Stores the component in the message under its own name so that later steps can
                // find it. Unnamed components are not registered.
                message.SetValue(Name, this);
            }
        }

        public virtual void Init()
        {
            MiniGameEngineTestLogger.AddTestLog($"MGE: Round Component Base init");
        }

        public virtual void Deinit()
        {
            MiniGameEngineTestLogger.AddTestLog($"MGE: Round Component Base deinit");
        }

        public virtual void Execute(string method, IMessageContext context, Dictionary<string, string> args)
        {
            MiniGameEngineTestLogger.AddTestLog($"MGE: Round Component Base execute");
        }

        #endregion

        #region Protected methods

        protected string GetComponentKey(string key)
        {
            // Prefixes a key with the name, so Name "dice" with key "random" gives "dice.random".
            // A null or empty name returns the key unchanged.
            return !string.IsNullOrEmpty(Name) ? string.Format(ComponentTemplate, Name, key) : key;
        }

        #endregion
    }
}
