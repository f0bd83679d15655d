/*
 * Stores, for each round index, the property dictionaries added for it in arrival order. They can
 * be read by round and sequence number, as a whole round, or as the last entry of the highest
 * round.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MinigameEngine.Components;

namespace MinigameEngine.Messaging
{
    public class BonusContext : IBonusContext
    {
        /// <summary>
        /// The position in each list is the sequence number used by GetProperties.
        /// </summary>
        private readonly Dictionary<int, List<Dictionary<string, object>>> _roundProperties = new Dictionary<int, List<Dictionary<string, object>>>();
        public IStorageRepositoryProvider StorageRepositoryProvider { get; set; }

        /// <summary>
        /// Save properties for current round
        /// </summary>
        /// <param name="roundIndex">round number</param>
        /// <param name="properties">message property collection</param>
        public void AddProperties(int roundIndex, Dictionary<string, object> properties)
        {
            List<Dictionary<string, object>> roundPropertiesList;
            // A round's list is created on its first add, so every stored list holds at least one
            // dictionary.
            if (_roundProperties.ContainsKey(roundIndex))
            {
                roundPropertiesList = _roundProperties[roundIndex];
            }
            else
            {
                roundPropertiesList = new List<Dictionary<string, object>>();
                _roundProperties.Add(roundIndex, roundPropertiesList);
            }
            roundPropertiesList.Add(properties);
        }

        /// <summary>
        /// Get properties for current round
        /// </summary>
        /// <param name="roundIndex">round number</param>
        /// <param name="propertiesIndex">round properties sequence number</param>
        public Dictionary<string, object> GetProperties(int roundIndex, int propertiesIndex)
        {
            Dictionary<string, object> res = null;
            List<Dictionary<string, object>> roundPropertiesList;

            if (_roundProperties.TryGetValue(roundIndex, out roundPropertiesList))
            {
                // An index at or past the count gives null instead of throwing.
                if (propertiesIndex < roundPropertiesList.Count)
                {
                    res = roundPropertiesList[propertiesIndex];
                }
            }

            return res;
        }
        /// <summary>
        /// Get properties for current round
        /// </summary>
        /// <param name="roundIndex">round number</param>
        public List<Dictionary<string, object>> GetProperties(int roundIndex)
        {
            List<Dictionary<string, object>> result;
            // An unknown round gives null.
            _roundProperties.TryGetValue(roundIndex, out result);
            return result;
        }

        public Dictionary<string, object> GetLastProperties()
        {
            // This picks the highest round index, not the most recently added one, and takes the
            // last dictionary in that round; First throws InvalidOperationException when nothing
            // has been stored.
            return _roundProperties.OrderByDescending(pair => pair.Key).First().Value.Last();
        }
    }
}
