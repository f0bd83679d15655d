/*
 * Treats each added value as a frame time in milliseconds, sorts frames into time bands and writes
 * one summary string under the key.
 */
using System;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.Common.Analytics.Processor
{
    public class FpsProcessor : IAnalyticsProcessor
    {
        private int _below30Time;

        private int _below20Time;

        private int _framesCount;

        private int _totalTime;

        private int _blockedFrames;

        private int _blockedTime;

        public void Add(int delta)
        {
            ++_framesCount;

            _totalTime += delta;

            // The bands do not overlap: above 200 counts as blocked, 51 to 200 as below 20 fps,
            // and 34 to 50 as below 30 fps. Frames of 33 or less fall in no band.
            if (delta > 200)
            {
                _blockedFrames++;
                _blockedTime += delta;
            }
            else if (delta > 50)
            {
                _below20Time += delta;
            }
            else if (delta > 33)
            {
                _below30Time += delta;
            }
        }

        public void Postprocess(string key, Dictionary<string, string> props)
        {
            if (_framesCount > 0)
            {
                // For example, 60 frames totalling 1000 give an AvgFps of 60.
                var str = string.Format("Below20FpsDuration:{0} Below30FpsDuration:{1} AvgFps:{2} TotalDuration:{3} BlockedDuration:{4} BlockedFrames:{5}",
                    _below20Time,
                    _below30Time,
                    (int) Math.Round(_framesCount*1000f/_totalTime),
                    _totalTime,
                    _blockedTime,
                    _blockedFrames);
                props.Add(key, str);
            }
        }
    }
}
