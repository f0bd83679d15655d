/*
 * Supplies the values that personal jackpot counters show, built from the
 * InternalJackpotsSpecGroup on the current spin response or, if that has none, the previous one.
 * GetResponseInitialJackpotValues and GetResponseForceInitialJackpotValues each return one value
 * per jackpot. When the configured jackpots provider has current amounts, those are added index by
 * index. Both selectors can write initial values back into a group's JackPotValues and can append
 * "JackpotIncrement" groups to the current response, so they change shared response data as well
 * as reading it. ForceResetJackpotValueInternal takes the forced list and redraws animation nodes
 * through inherited spin action providers and recorded values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.NetAPI;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game170
{
    /// <summary>
    /// The _gameStateMachine, _configuredJackpotsProvider, _currentJackpotValues,
    /// _jackPotSpinActionProviders and _jackpotAnimNodeIdFormat members used here are not declared
    /// in this class, so they come from the base provider.
    /// </summary>
    class Game170SpinningPersonalJackpotCounterProvider : SpinningPersonalJackpotCounterProvider
    {
        /// <summary>
        /// Always passes false for loadScene and null for the indexes to the base, then keeps the
        /// given indexes in _spinningJackpotIndexes itself.
        /// </summary>
        public Game170SpinningPersonalJackpotCounterProvider(ServiceContainer container, string jackpotValueNodeIdFormat, string jackpotAnimNodeIdFormat, string bonusSelectedViewRegex, int textIncrementDuration, bool loadScene = false, List<int> spinningJackpotIndexes = null, int maxDigitCount = 8, bool isNeedCentering = false) : base(container, jackpotValueNodeIdFormat, jackpotAnimNodeIdFormat, bonusSelectedViewRegex, textIncrementDuration, false, null, maxDigitCount,
            isNeedCentering, false)
        {
            // This assignment runs after the base constructor has finished, so anything the base
            // does during construction happens before _spinningJackpotIndexes is set. A null
            // argument is stored as null.
            _spinningJackpotIndexes = spinningJackpotIndexes;

        }

        /// <summary>
        /// Redraws every animation node of jackpot id at its reset value; nodes already showing
        /// that value only get SetJackpotValue.
        /// </summary>
        public void ForceResetJackpotValueInternal(int id)
        {
            // The forced selection is used, so with personal data every jackpot gets its initial
            // value plus the personal amount, whether or not a win occurred.
            var vals = GetResponseForceInitialJackpotValues();
            // Nothing is done for an empty list or an id at or past its end; with three values, id
            // 3 returns here.
            if (vals == null || vals.Count <= id)
                return;
            // A node's position in this list is the index i into _jackPotSpinActionProviders[id]
            // and _currentJackpotValues[id], so the providers must be in the same order as the
            // found nodes and at least as many.
            var pjNodes = Container.GetService<ISlotGame>().GameNode.FindAllById<Node>(String.Format(_jackpotAnimNodeIdFormat, id));
            for (int i = 0; i < pjNodes.Count; i++)
            {
                // A node is redrawn when nothing is recorded for this id and index, or the
                // recorded value differs from the reset value.
                if (pjNodes[i] != null && pjNodes[i]?.StateMachine != null && (!_currentJackpotValues.ContainsKey(id) || !_currentJackpotValues[id].ContainsKey(i) || _currentJackpotValues[id][i] != vals[id]))
                {
                    // Drawing is switched off while the state machine returns to "default", then
                    // back on before the new numbers are drawn.
                    _jackPotSpinActionProviders[id][i].SetDrawActive(false);
                    pjNodes[i].StateMachine.SendEvent(new ParamEvent<string>("default"));
                    _jackPotSpinActionProviders[id][i].SetDrawActive(true);
                    // The value drawn is the same reset value that is recorded just below, so the
                    // next pass finds this node up to date.
                    _jackPotSpinActionProviders[id][i].drawNumbers(vals[id], true);
                    // Records the shown value and writes the initial value back into the jackpot
                    // group, so later reads start from the reset amount.
                    if (!_currentJackpotValues.ContainsKey(id))
                        _currentJackpotValues[id] = new Dictionary<int, double>();
                    _currentJackpotValues[id][i] = vals[id];
                    // The write-back goes to the current response's group if it has one, otherwise
                    // to the previous response's group; if neither has one, nothing is written.
                    if (!(_gameStateMachine.CurrentResponse.AdditionalData is InternalJackpotsSpecGroup))
                    {
                        if (_gameStateMachine.PreviousResponse.AdditionalData is InternalJackpotsSpecGroup)
                            (_gameStateMachine.PreviousResponse.AdditionalData as InternalJackpotsSpecGroup)
                                .JackPotValues[id] =
                                (_gameStateMachine.PreviousResponse.AdditionalData as InternalJackpotsSpecGroup)
                                    .JackPotInitialValues[id];
                    }
                    else
                        (_gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup)
                                    .JackPotValues[id] =
                                (_gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup)
                                    .JackPotInitialValues[id];
                }
                else
                {
                    // This branch is reached for null nodes, nodes without a state machine, and
                    // nodes already recorded at the reset value.
                    SetJackpotValue(id, vals[id]);
                }
            }
        }

        /// <summary>
        /// Picks the jackpot group from the current response, falling back to the previous one;
        /// returns an empty list when neither has one.
        /// </summary>
        protected List<double> GetResponseForceInitialJackpotValues()
        {
            // The current response is preferred. When it has no group, PreviousResponse is
            // dereferenced, so it must not be null at that point.
            var group = _gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup;
            if (group == null)
            {
                if (!(_gameStateMachine.PreviousResponse.AdditionalData is InternalJackpotsSpecGroup))
                {
                    // A new empty list is returned, so callers get Count 0 and
                    // ForceResetJackpotValueInternal returns early.
                    return new List<double>();
                }
                group = _gameStateMachine.PreviousResponse.AdditionalData as InternalJackpotsSpecGroup;
            }

            // Any(x => false) is always false, so this branch runs whenever CurrentJackpots is not
            // null, and personal amounts are added per index.
            if (_configuredJackpotsProvider?.CurrentJackpots != null && !_configuredJackpotsProvider.CurrentJackpots.Any(x => false))
            {
                var jackpotValues = new List<double>();
                // Non-empty initial values choose the branch below; otherwise the running
                // JackPotValues are used with the personal amount added.
                if (group?.JackPotInitialValues!=null && group.JackPotInitialValues.Any())
                {
                    List<SpecialSymbolGroup> v = null;
                    // Each "JackPotWin" group adds a "JackpotIncrement" group carrying the
                    // pre-reset value of the won jackpot. The response list grows on every call.
                    if (_gameStateMachine.CurrentResponse?.SpecialSymbolGroups?.Any(x => x.Type == "JackPotWin") ?? false)
                    {
                        v = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(x => x.Type == "JackPotWin")
                            .ToList();
                        foreach (var spec in v)
                        {
                            // TotalJackPotWin is read from JackPotValues at the index given by
                            // CollectCount, and a null CollectCount reads index 0. An index beyond
                            // the list throws.
                            _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Add(new SpecialSymbolGroup()
                            {
                                Type = "JackpotIncrement",
                                TotalJackPotWin = group.JackPotValues[spec.CollectCount.GetValueOrDefault()]
                            });
                        }
                    }
                    // With initial values present, every jackpot reports its initial value plus
                    // the personal amount.
                    for(int i =  0 ; i< group.JackPotInitialValues.Count;i++)
                    {
                        // CurrentJackpots needs at least as many entries as JackPotInitialValues.
                        // For example, initial 100 plus personal 5 reports 105.
                        jackpotValues.Add(group.JackPotInitialValues[i] + _configuredJackpotsProvider.CurrentJackpots[i]);
                    }
                    
                    
                } 
                else
                {for (int i = 0; i < group.JackPotValues.Count; i++)
                {
                    // This is the running value plus the personal amount; JackPotValues 250 with
                    // personal 5 gives 255.
                    jackpotValues.Add(group.JackPotValues[i] + _configuredJackpotsProvider.CurrentJackpots[i]);
                }}
                
                // The returned list is always a new list here, so the caller can change it without
                // touching the group.
                return jackpotValues;
            }
            else
            {
                // Without personal data and without initial values, the group's own JackPotValues
                // list is returned, not a copy.
                if (group.JackPotInitialValues == null || !group.JackPotInitialValues.Any())
                {
                    return group.JackPotValues;
                }
                else
                {
                    // Each result below is either the running value or the initial value, with no
                    // personal amount, since this branch runs only without CurrentJackpots.
                    var jackpotValues = new List<double>();
                    SpecialSymbolGroup v = null;
                    if (_gameStateMachine.CurrentResponse?.SpecialSymbolGroups?.Any(x => x.Type == "JackPotWin") ?? false)
                        v = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "JackPotWin");
                    for (int i = 0; i < group.JackPotInitialValues.Count; i++)
                    {
                        // Only the first "JackPotWin" group counts here: its CollectCount index
                        // resets to the initial value and the others keep their current value.
                        // With no win, all jackpots show initial values.
                        if (v !=null && v.CollectCount != i)
                            jackpotValues.Add(group.JackPotValues[i]);
                        else if (v != null && v.CollectCount == i)
                        {
                            // The won index reports its initial value and also has that value
                            // written into the group, so the next read of JackPotValues already
                            // shows the reset amount.
                            jackpotValues.Add(group.JackPotInitialValues[i]);
                            if (!(_gameStateMachine.CurrentResponse.AdditionalData is InternalJackpotsSpecGroup))
                            {
                                if (_gameStateMachine.PreviousResponse.AdditionalData is InternalJackpotsSpecGroup)
                                    (_gameStateMachine.PreviousResponse.AdditionalData as InternalJackpotsSpecGroup)
                                        .JackPotValues[i] =
                                        (_gameStateMachine.PreviousResponse.AdditionalData as InternalJackpotsSpecGroup)
                                            .JackPotInitialValues[i];
                            }
                            else
                                (_gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup)
                                    .JackPotValues[i] =
                                    (_gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup)
                                        .JackPotInitialValues[i];
                        }
                        else
                        {
                            jackpotValues.Add(group.JackPotInitialValues[i]);
                        }
                    }
                    // The result has one entry per initial value, even if JackPotValues holds a
                    // different number of entries.
                    return jackpotValues;
                }
                
            }
        }

        /// <summary>
        /// Same selection as the forced variant, except that with personal data only jackpots named
        /// by a "JackPotWin" group reset, and the rest keep their current value plus the personal
        /// amount.
        /// </summary>
        protected override List<double> GetResponseInitialJackpotValues()
        {
            // The group is chosen the same way as in the forced variant: the current response
            // first, then the previous one, otherwise an empty list.
            var group = _gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup;
            if (group == null)
            {
                if (!(_gameStateMachine.PreviousResponse.AdditionalData is InternalJackpotsSpecGroup))
                {
                    return new List<double>();
                }
                group = _gameStateMachine.PreviousResponse.AdditionalData as InternalJackpotsSpecGroup;
            }

            // As in the forced variant, this branch runs whenever CurrentJackpots is not null.
            if (_configuredJackpotsProvider?.CurrentJackpots != null && !_configuredJackpotsProvider.CurrentJackpots.Any(x=>false))
            {
                var jackpotValues = new List<double>();
                if (group?.JackPotInitialValues!=null && group.JackPotInitialValues.Any())
                {
                    List<SpecialSymbolGroup> v = null;
                    if (_gameStateMachine.CurrentResponse?.SpecialSymbolGroups?.Any(x => x.Type == "JackPotWin") ?? false)
                    {
                        v = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(x => x.Type == "JackPotWin")
                            .ToList();
                        foreach (var spec in v)
                        {
                            // Increment entries are added before the loop below, so
                            // TotalJackPotWin holds the running value before any won index is
                            // overwritten with its initial value.
                            _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Add(new SpecialSymbolGroup()
                            {
                                Type = "JackpotIncrement",
                                TotalJackPotWin = group.JackPotValues[spec.CollectCount.GetValueOrDefault()]
                            });
                        }
                    }
                    // For example, with three jackpots and one win on index 1, indexes 0 and 2
                    // give running value plus personal amount, and index 1 gives initial value
                    // plus personal amount and is written back.
                    for(int i =  0 ; i< group.JackPotInitialValues.Count;i++)
                    {
                        // Any index collected by any "JackPotWin" group is reset; an index no
                        // group names keeps its running value.
                        if (v!= null && v.All(x => x.CollectCount != i))
                        {
                            // A CollectCount of null never equals i, so a win group without
                            // CollectCount leaves every index in this branch.
                            jackpotValues.Add(group.JackPotValues[i] + _configuredJackpotsProvider.CurrentJackpots[i]);
                        }
                        else if (v != null && v.Any(x => x.CollectCount == i))
                        {
                            // Every index named by any JackPotWin group is reset here, not only
                            // the first group's index as in the non-personal branch.
                            jackpotValues.Add(group.JackPotInitialValues[i] + _configuredJackpotsProvider.CurrentJackpots[i]);
                            // The write-back target follows the same rule as in
                            // ForceResetJackpotValueInternal: the current group if present,
                            // otherwise the previous one.
                            if (!(_gameStateMachine.CurrentResponse.AdditionalData is InternalJackpotsSpecGroup))
                            {
                                if (_gameStateMachine.PreviousResponse.AdditionalData is InternalJackpotsSpecGroup)
                                    (_gameStateMachine.PreviousResponse.AdditionalData as InternalJackpotsSpecGroup)
                                        .JackPotValues[i] =
                                        (_gameStateMachine.PreviousResponse.AdditionalData as InternalJackpotsSpecGroup)
                                            .JackPotInitialValues[i];
                            }
                            else
                                (_gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup)
                                    .JackPotValues[i] =
                                    (_gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup)
                                        .JackPotInitialValues[i];
                        }
                        else
                        {
                            // Reached only when there is no "JackPotWin" group, so every jackpot
                            // shows initial plus personal amount.
                            jackpotValues.Add(group.JackPotInitialValues[i] + _configuredJackpotsProvider.CurrentJackpots[i]);
                        }
                    }
                    
                    
                } 
                else
                {for (int i = 0; i < group.JackPotValues.Count; i++)
                {
                    // Without initial values, no win handling happens and no increment groups are
                    // added. Each entry is simply the running value plus the personal amount.
                    jackpotValues.Add(group.JackPotValues[i] + _configuredJackpotsProvider.CurrentJackpots[i]);
                }}
                
                return jackpotValues;
            }
            else
            {
                // When JackPotInitialValues is null or empty, the group's own list is returned, so
                // changes the caller makes reach the response data.
                if (group.JackPotInitialValues == null|| !group.JackPotInitialValues.Any())
                {
                return group.JackPotValues;
                }
                else
                {
                    var jackpotValues = new List<double>();
                    SpecialSymbolGroup v = null;
                    // From here the logic matches the forced variant's non-personal branch. Only
                    // the first JackPotWin index resets and is written back, other indexes keep
                    // their running values, and with no win every index shows its initial value.
                    if (_gameStateMachine.CurrentResponse?.SpecialSymbolGroups?.Any(x => x.Type == "JackPotWin") ?? false)
                        v = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "JackPotWin");
                    for (int i = 0; i < group.JackPotInitialValues.Count; i++)
                    {
                        // A win group whose CollectCount is null does not equal any i, so every
                        // index keeps its running value and nothing is reset.
                        if (v !=null && v.CollectCount != i)
                            jackpotValues.Add(group.JackPotValues[i]);
                        else if (v != null && v.CollectCount == i)
                        {
                            jackpotValues.Add(group.JackPotInitialValues[i]);
                            if (!(_gameStateMachine.CurrentResponse.AdditionalData is InternalJackpotsSpecGroup))
                            {
                                if (_gameStateMachine.PreviousResponse.AdditionalData is InternalJackpotsSpecGroup)
                                    (_gameStateMachine.PreviousResponse.AdditionalData as InternalJackpotsSpecGroup)
                                        .JackPotValues[i] =
                                        (_gameStateMachine.PreviousResponse.AdditionalData as InternalJackpotsSpecGroup)
                                            .JackPotInitialValues[i];
                            }
                            else
                                (_gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup)
                                    .JackPotValues[i] =
                                    (_gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup)
                                        .JackPotInitialValues[i];
                        }
                        else
                        {
                            jackpotValues.Add(group.JackPotInitialValues[i]);
                        }
                    }
                    // As in the forced variant, no "JackpotIncrement" groups are added on this
                    // path.
                    return jackpotValues;
                    }
                
            }
        }
    }
}
