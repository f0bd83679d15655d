/*
 * Runs a bonus minigame as a sequence of rounds built from configuration, and sends every change
 * through one message queue. Callers and rounds post batches of BonusMessage to QueueMessages, and
 * the queue hands each batch to ProcessMessages. ProcessMessages finishes the current round,
 * prepares the next, sends it Init and Start, and swaps the visible round once Init is done.
 * Button presses from the active round come back through OnButtonSelected and become click, finish
 * or skip messages on the same queue. Shared resource scenes load with the first round and stay
 * loaded until Dispose; when no next round exists, the scene raises its finishing and finished
 * events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MinigameEngine.Configuration.Elements;
using MinigameEngine.Enums;
using MinigameEngine.Execute.Utils;
using MinigameEngine.Interface;
using MinigameEngine.Messaging;
using MinigameEngine.Resources;
using MinigameEngine.Utils;
using MetroLog;

namespace MinigameEngine
{
    public class BonusScene : IBonusScene
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("BonusEngine: BonusScene");

        private readonly BonusContext _bonusContext;
        private readonly IConfiguration _configuration;
        private readonly IResourceEntity _parent;
        
        /// <summary>
        /// Each batch passed to Add is handed to ProcessMessages under the shared token; SkipRound
        /// and InterruptBonusInternal call Clear before they post or stop.
        /// </summary>
        private readonly ExecutionQueue<List<BonusMessage>> _processingQueue;
        private readonly IResourceManager _resourceManager;
        private readonly IBonusEventAsyncProcessor _bonusEventAsyncProcessor;

        /// <summary>
        /// _round is the active round; _prevRound is the round it replaced, kept until
        /// SwitchToNextRound hides and unloads it, or until the bonus ends.
        /// </summary>
        private IRound _round;
        private IRound _prevRound;
        private SharedResources _sharedResources;
        private CancellationToken _token;

        /// <summary>
        /// Properties of the last RoundMessage processed for the active round; OnButtonSelected
        /// writes the clicked button into this same dictionary before sending it back.
        /// </summary>
        private Dictionary<string, object> _currentProperties;
        private List<IResourceEntity> _externalScenes;
       
        /// <summary>
        /// Only stores dependencies and creates the queue and shared resources; nothing loads until
        /// the first ChangeRoundMessage is processed. The async processor is optional, and each of
        /// its hooks is skipped when it is null.
        /// </summary>
        public BonusScene(IResourceEntity parent, IConfiguration configuration, IResourceManager resourceManager, 
            BonusContext bonusContext, List<IResourceEntity> externalScenes, CancellationToken token, IBonusEventAsyncProcessor bonusEventAsyncProcessor = null)
        {
            _bonusEventAsyncProcessor = bonusEventAsyncProcessor;
            _externalScenes = externalScenes;
            _token = token;
            _parent = parent;
            _configuration = configuration;
            _resourceManager = resourceManager;
            _processingQueue = new ExecutionQueue<List<BonusMessage>>(ProcessMessages, token);
            _bonusContext = bonusContext;
            _sharedResources = new SharedResources(_parent, configuration.SharedResources.ToList(), resourceManager, _token);
            WaitingUserInteraction = true;
            
        }

        public IResourceEntity Parent { get => _parent; }

        /// <summary>
        /// Position of the active round in _configuration.Rounds, -1 until the first round is
        /// prepared; a local index out of range leaves it unchanged.
        /// </summary>
        private int _localRoundIndex = -1;
        
        /// <summary>
        /// Unlike the other events this one has no empty default handler, so it is invoked with ?.
        /// and, with no subscribers, every caught exception is rethrown.
        /// </summary>
        public event Action<MiniGameExceptionEventArgs> Exception;
        
        /// <summary>
        /// True while the active round accepts input; QueueMessages clears it when a round change
        /// is accepted, and SwitchToNextRound sets it again once the next round is shown.
        /// </summary>
        public bool WaitingUserInteraction { get; private set; }

        public event Action BonusShown = delegate {};
        public event Action<SelectionArgs> ButtonSelected = delegate { };
        public event Action BonusFinishing = delegate { };
        public event Action BonusFinished = delegate { };
        public event Action BonusUpdated = delegate { };

        public event Action WinStarted = delegate {};

        /// <summary>
        /// Raised with the new round's local index once that round is shown and waits for input.
        /// </summary>
        public event EventHandler<int> RoundChanged = delegate { };

        public IConfiguration Configuration => _configuration;

        public int RoundIndex()
        {
            return _localRoundIndex;
        }

        /// <summary>
        /// Throws NullReferenceException while no round is active, before the first round or after
        /// the bonus finishes.
        /// </summary>
        public List<int> ServerIndexes()
        {
            return _round.ServerIndexes();
        }
        
        /// <summary>
        /// Called after the new round has processed Init. The new round is shown before the
        /// previous one is hidden, and the previous one is unloaded only if cancellation was not
        /// requested during its Hide; with no previous round this is the first round, so BonusShown
        /// is raised instead. RoundChanged fires last.
        /// </summary>
        private async Task SwitchToNextRound()
        {
            await _round.Show();
            
            WaitingUserInteraction = true;
            if (_prevRound != null)
            {
                await _prevRound.Hide();
                _token.ThrowIfCancellationRequested();
                
                _prevRound.Unload();
            }
            else
            {
                BonusShown();
            }
            RoundChanged(this, _localRoundIndex);
        }

        /// <summary>
        /// Defaults to the next local index, but the current round's first selectedTypes value can
        /// redirect through its NextRoundMap. Example: at index 2 with selectedTypes "bonusA"
        /// mapped to 5, the result is 5; with no match it is 3.
        /// </summary>
        private int GetNextRoundIndex(ChangeRoundMessage message)
        {
            var result = _localRoundIndex + 1;

            if (_round != null && message.CurrentRoundProperties != null)
            {
                var type = message.CurrentRoundProperties.GetFirstOrDefault<string>("selectedTypes", null);
                if (type != null && _round.Configuration.NextRoundMap.ContainsKey(type))
                {
                    result = _round.Configuration.NextRoundMap[type];
                }
            }
            
            return result;
        }
        
        /// <summary>
        /// Returns false when no round configuration matches, which ProcessMessages treats as the
        /// end of the bonus. Shared resources load only when there is no previous round; otherwise
        /// the outgoing round's button handler is detached so only the active round reaches
        /// OnButtonSelected.
        /// </summary>
        private bool PrepareNextRound(int roundIndex, bool isServerIndex)
        {
            _prevRound = _round;
            if (_prevRound == null)
            {
                _sharedResources.Load();
                _token.ThrowIfCancellationRequested();
            }
            else
            {
                _prevRound.ButtonSelected -= OnButtonSelected;    
            }

            RoundConfiguration roundConfiguration = null;
            
            if (isServerIndex)
            {
                // The server index is matched against each round's ServerIndexes, and the first
                // round listing it wins; its position in Rounds becomes the local index.
                roundConfiguration = _configuration.Rounds.FirstOrDefault((config) => config.ServerIndexes.Contains(roundIndex));
                _localRoundIndex = _configuration.Rounds.IndexOf(roundConfiguration);
            }
            else
            {
                // A local index past the end leaves roundConfiguration null, which ends the bonus.
                if (roundIndex < _configuration.Rounds.Count)
                {
                    roundConfiguration = _configuration.Rounds.ElementAt(roundIndex);
                    _localRoundIndex = roundIndex;
                }
            }

            if (roundConfiguration != null)
            {
                var sharedResources = new List<IResourceEntity>(_sharedResources.ResourceScenes);
                
                if (_externalScenes != null)
                {
                    sharedResources.AddRange(_externalScenes);
                }
                
                // The round receives the shared scenes plus any external scenes, with Union
                // dropping duplicates.
                _round = new Round(_parent, _externalScenes == null ? _sharedResources.ResourceScenes : _sharedResources.ResourceScenes.Union(_externalScenes).ToList(), roundConfiguration, _resourceManager, _bonusContext, _token);
                _round.ButtonSelected += OnButtonSelected;
                _round.Load();

                // A non-interactive round advances by itself: a Next change is queued right after
                // loading, carrying the last context properties as both current and next
                // properties.
                if (!_round.IsInteractiveRound)
                {
                    var nextRoundProperties = new Dictionary<string, object>(_bonusContext.GetLastProperties());
                    
                    var messages = new List<BonusMessage>
                    {
                        new ChangeRoundMessage(ChangeRoundType.Next, -1, false) { CurrentRoundProperties = nextRoundProperties, NextRoundProperties = nextRoundProperties }
                    };
                    
                    QueueMessages(messages);
                }
                
                return true;
            }

            return false;
        }

        /// <summary>
        /// The clicked set and index are written into the dictionary of the last processed round
        /// message, so the click message carries them alongside that round's properties.
        /// </summary>
        private void OnButtonSelected(object sender, SelectionArgs e)
        {
            var props = _currentProperties;
            props.SetValue("selectedButtonsSet", e.ButtonsSetName);
            props.SetValue("clickedButtonIndex", e.SelectedIndex);
            
            switch (e.SelectAction)
            {
                case SelectAction.SendIndex:
                case SelectAction.SendValue:
                    Log.Trace($"{e.SelectAction}: {(e.SelectAction == SelectAction.SendValue ? e.SendValue : e.SelectedIndex)}");
                    // Only SendIndex and SendValue raise ButtonSelected; actions not listed here
                    // post the same click message without raising it.
                    ButtonSelected(e);
                    _processingQueue.Add(new List<BonusMessage>
                                {
                                    new RoundMessage(RoundMessageType.Click, props)
                                }, true);
                    break;
                case SelectAction.FinishRound:
                    FinishRound();
                    break;
                // Jumps to the first non-Animation round after the current one; if no such round
                // remains, the selection is ignored.
                case SelectAction.InterruptRound:
                    var skipRoundConfiguration = _configuration.Rounds
                                                    .Skip(_localRoundIndex + 1)
                                                    .FirstOrDefault(configuration => configuration.Type != RoundType.Animation);
                    if (skipRoundConfiguration != null)
                    {
                        SkipRound(_configuration.Rounds.IndexOf(skipRoundConfiguration));
                    }
                    break;
                default:
                    _processingQueue.Add(new List<BonusMessage>
                    {
                        new RoundMessage(RoundMessageType.Click, props)
                    }, true);
                    break;
            }
        }

        /// <summary>
        /// Goes through QueueMessages, so the request is dropped while an interactive round is
        /// already leaving.
        /// </summary>
        private void FinishRound(Dictionary<string, object> props = null)
        {
            Log.Trace("Finish round");
            
            var nextRoundProperties = props ?? new Dictionary<string, object>(_bonusContext.GetLastProperties());
            
            var messages = new List<BonusMessage>
            {
                new ChangeRoundMessage(ChangeRoundType.Next, -1, false) { CurrentRoundProperties = nextRoundProperties, NextRoundProperties = nextRoundProperties }
            };
                
            QueueMessages(messages);
        }

        /// <summary>
        /// Pending batches are cleared and the round is told to skip before the Specific change to
        /// a local index is queued.
        /// </summary>
        private void SkipRound(int nextRoundIndex, Dictionary<string, object> props = null)
        {
            Log.Trace("Interrupt round");
            _processingQueue.Clear();
            
            var nextRoundProperties = props ?? new Dictionary<string, object>(_bonusContext.GetLastProperties());
            
            _round.SkipExecution();
            
            var messages = new List<BonusMessage>
            {
                new ChangeRoundMessage(ChangeRoundType.Specific, nextRoundIndex, false) { NextRoundProperties = nextRoundProperties }
            };
                
            QueueMessages(messages);
        }
        
        /// <summary>
        /// Stops both rounds and empties the queue without unloading anything or raising events;
        /// shared resources stay loaded until Dispose.
        /// </summary>
        private void InterruptBonusInternal()
        {
            _processingQueue.Clear();
            if (_round != null)
            {
                _round.Interrupt();
                _round = null;
            }

            if (_prevRound != null)
            {
                _prevRound.Interrupt();
                _prevRound = null;
            }
        }

        public void InterruptBonus()
        {
            Log.Trace("Interrupt bonus");
            InterruptBonusInternal();
        }

        /// <summary>
        /// Unlike InterruptBonus, this tells subscribers the bonus has ended, raising
        /// BonusFinishing then BonusFinished without the async hooks.
        /// </summary>
        public void SkipBonus()
        {
            Log.Trace("Skip bonus");
            InterruptBonusInternal();
            BonusFinishing();
            BonusFinished();
        }

        /// <summary>
        /// A batch holding a ChangeRoundMessage is dropped whole while an interactive round is no
        /// longer waiting for input, so repeated finish requests cause only one change. Only the
        /// first change message in the batch is examined.
        /// </summary>
        public void QueueMessages(List<BonusMessage> messages)
        {
            if (messages.Any(message => message is ChangeRoundMessage))
            {
                if (_round != null && _round.IsInteractiveRound && !WaitingUserInteraction)
                {
                    return;
                }

                var changeRoundMessage = messages.OfType<ChangeRoundMessage>().First();
                // A change whose index is among the active round's server indexes restarts that
                // round: the change is replaced in place by a Start message flagged
                // multipleRoundStart, and input stays enabled.
                if (_round != null && _round.ServerIndexes().Contains(changeRoundMessage.RoundIndex))
                {
                    var index = messages.IndexOf(changeRoundMessage);
                    messages.RemoveAt(index);
                    changeRoundMessage.NextRoundProperties.Add("multipleRoundStart", "True");
                    messages.Insert(index, new RoundMessage(RoundMessageType.Start, changeRoundMessage.NextRoundProperties));
                }
                else
                {
                    // Otherwise the round stops taking input until SwitchToNextRound shows its
                    // successor.
                    WaitingUserInteraction = false;

                    if (_round != null)
                    {
                        _round.DisableInteraction();
                    }
                }
            }
            _processingQueue.Add(messages, false);
        }

        /// <summary>
        /// Messages in a batch run in order, and nested batches are awaited recursively. A change
        /// finishes the current round, prepares the next and sends it Init then Start; Init is what
        /// triggers the visible swap. Cancellation is checked after each awaited step.
        /// </summary>
        private async Task ProcessMessages(List<BonusMessage> messages)
        {
            try
            {
                foreach (var message in messages)
                {
                    if (message is ChangeRoundMessage changeRoundMessage)
                    {
                        if (_round != null)
                        {
                            await ProcessMessages(new List<BonusMessage>
                            {
                                new RoundMessage(RoundMessageType.Finish, changeRoundMessage.CurrentRoundProperties)
                            });
                            _token.ThrowIfCancellationRequested();
                        }

                        var nextRoundAvailable = false;
                        switch (changeRoundMessage.Type)
                        {
                            case ChangeRoundType.Next:
                                nextRoundAvailable = PrepareNextRound(GetNextRoundIndex(changeRoundMessage), false);
                                break;
                            case ChangeRoundType.Specific:
                                nextRoundAvailable = PrepareNextRound(changeRoundMessage.RoundIndex, changeRoundMessage.IsServerIndex);
                                break;
                        }

                        if (nextRoundAvailable)
                        {
                            await ProcessMessages(new List<BonusMessage>
                            {
                                new RoundMessage(RoundMessageType.Init, changeRoundMessage.NextRoundProperties),
                                new RoundMessage(RoundMessageType.Start, changeRoundMessage.NextRoundProperties)
                            });
                            _token.ThrowIfCancellationRequested();
                        }
                        else
                        {
                            // With no next round the bonus ends: the before hook, BonusFinishing,
                            // the after hook, then the last round is hidden before BonusFinished.
                            // PrepareNextRound has already moved that round into _prevRound, which
                            // stays loaded until Dispose.
                            if (_bonusEventAsyncProcessor != null)
                            {
                                await _bonusEventAsyncProcessor.ProcessBeforeBonusFinishEvent();
                            }
                            BonusFinishing();
                            if (_bonusEventAsyncProcessor != null)
                            {
                                await _bonusEventAsyncProcessor.ProcessAfterBonusFinishEvent();
                            }

                            _round = null;
                            if (_prevRound != null)
                            {
                                await _prevRound.Hide();
                                _token.ThrowIfCancellationRequested();
                            }

                            BonusFinished();
                        }
                    }
                    else if (message is RoundMessage roundMessage)
                    {
                        // Round messages that arrive with no active round, such as after the bonus
                        // has ended, are ignored.
                        if (_round != null)
                        {
                            _currentProperties = roundMessage.Properties;
                            // WinStarted fires before the round handles a Win, while BonusUpdated
                            // fires after a Win or Lose has been handled.
                            if (roundMessage.Type == RoundMessageType.Win)
                            {
                                if (_bonusEventAsyncProcessor != null)
                                {
                                    await _bonusEventAsyncProcessor.ProcessBeforeWinEvent();
                                }
                                WinStarted();
                            }
                            await _round.ProcessMessage(roundMessage);
                            _token.ThrowIfCancellationRequested();

                            if (roundMessage.Type == RoundMessageType.Init)
                            {
                                await SwitchToNextRound();
                                _token.ThrowIfCancellationRequested();
                            }
                            
                            if (roundMessage.Type == RoundMessageType.Lose || roundMessage.Type == RoundMessageType.Win)
                            {
                                if (_bonusEventAsyncProcessor != null)
                                {
                                    await _bonusEventAsyncProcessor.ProcessBeforeBonusUpdatedEvent();
                                }
                                BonusUpdated();
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Subscribers can mark the exception Handled to stop it propagating. This also
                // catches OperationCanceledException from the cancellation checks, and because the
                // method calls itself, an unhandled exception from a nested batch is reported
                // again at each outer level.
                var eventArg = new MiniGameExceptionEventArgs(e);
                Exception?.Invoke(eventArg);
                
                if(!eventArg.Handled)
                    throw;
            }
        }

        /// <summary>
        /// Unloads both rounds and the shared resources and nulls them, so a second call does
        /// nothing.
        /// </summary>
        public void Dispose()
        {
            if (_prevRound != null)
            {
                _prevRound.Unload();
                _prevRound = null;
            }

            if (_round != null)
            {
                _round.Unload();
                _round = null;
            }

            if (_sharedResources != null)
            {
                _sharedResources.Unload();
                _sharedResources = null;
            }
        }
    }
}
