/*
 * Lets code send a selection as if a button had been pressed. Each message carries the component
 * under its ExecuteSend key, and InvokeSend raises Invoked with a SelectionArgs built from the
 * configured select action. Init, Deinit and Start only log, and Stop additionally clears _active.
 */
namespace MinigameEngine.Components
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using Configuration.Elements;
    using Enums;
    using Messaging;
    using MetroLog;
    using Resources;

    public class SenderComponent : RoundComponentBase
    {
        #region Public events

        /// <summary>
        /// Starts with an empty handler, so raising the event needs no null check.
        /// </summary>
        public event EventHandler<SelectionArgs> Invoked = (e, i) => { };

        #endregion

        #region Public properties

        public SenderSetConfiguration Configuration { get; }

        public const string SenderKey = "ExecuteSend";

        #endregion

        #region Private fields

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("BonusEngine: SenderComponent");

        private bool _active;

        #endregion

        public SenderComponent(SenderSetConfiguration configuration, List<IResourceEntity> source)
            : base(source, configuration.Name)
        {
            this.Configuration = configuration;
        }

       

        public void InvokeSend(int selectedIndex, int? selectedValue = null)
        {
            // The value is passed only for SendValue; every other action sends the index alone.
            // Both forms use the button set name "defaultSenderButtonSetName".
            SelectionArgs sendArgs = this.Configuration.SelectAction == SelectAction.SendValue ?
                new SelectionArgs("defaultSenderButtonSetName", this.Configuration.SelectAction,
                selectedIndex, selectedValue) :
                new SelectionArgs("defaultSenderButtonSetName", this.Configuration.SelectAction, selectedIndex);

            Invoked.Invoke(this, sendArgs);
        }

        #region Public methods

        public override void ProcessMessage(RoundMessage message)
        {
            MiniGameEngineTestLogger.AddTestLog($"MGE: Sender Component process message {message.Type}");

            base.ProcessMessage(message);
            // With Name "s" the key is "s.ExecuteSend"; without a name it is just "ExecuteSend".
            message.SetValue(GetComponentKey(SenderKey), this);
        }

        public override void Init()
        {
            MiniGameEngineTestLogger.AddTestLog($"MGE: Sender Component init");
        }

        public override void Deinit()
        {
            MiniGameEngineTestLogger.AddTestLog($"MGE: Tutorial Component deinit");
        }

        public void Start(CancellationToken token)
        {
            MiniGameEngineTestLogger.AddTestLog($"MGE: Tutorial Component start");
        }

        public async void Stop(CancellationToken token)
        {
            MiniGameEngineTestLogger.AddTestLog($"MGE: Tutorial Component stop");
            if (_active)
            {
                _active = false;
            }
        }

        #endregion
    }
}
