/*
 * Parses command-line options once, in the constructor, through a Mono.Options option set whose
 * callbacks write each value into a property or the action list. Every value stays a raw string,
 * including screen sizes and scale factor. IsNeedToUseSavedResponses is derived from two of the
 * parsed values. Arguments the option set does not recognize are returned by Parse and discarded.
 */
using System;
using System.Collections.Generic;
using Solrivex.Common.Dev;
using Mono.Options;
using System.Linq;

namespace Solrivex.Dev
{
    public class CommandLineArgumentError : Exception
    {
        public CommandLineArgumentError(string msg) : base(msg)
        {
        }
    }

    public class CommandLineArgs : ICommandLineArgs
    {
        public string PathToSavedResponses { get; private set; } = null;
        List<string> _actionsToStart = new List<string>();

        public CommandLineArgs(IEnumerable<string> args)
        {
            ParseArgs(args);
        }

        public bool IsNeedToUseSavedResponses
        {
            // Only null is checked for the response config, so passing it with an empty value
            // still counts, while the test config must be non-empty.
            get { return PathToSavedResponses != null || !string.IsNullOrEmpty(TestSuitePath); }
        }

        public IEnumerable<string> ActionsToStart
        {
            get { return _actionsToStart; }
        }

        public string TestSuitePath { get; private set; }

        public string TestOutputPath { get; private set; }
        public string TestPassedMessage { get; private set; }
        public string ScreenHeight { get; private set; }
        public string ScreenWidth { get; private set; }
        public string ScaleFactor { get; private set; }


        void ParseArgs(IEnumerable<string> args)
        {
            // The trailing "=" makes each option require a value; repeating an option overwrites
            // the earlier value.
            var p = new OptionSet
            {
                {"c|response_config=", "URL to config with saved responses", path => PathToSavedResponses = path},
                {"a|actions=", "Comma separated list of action which will be runned at start", actions => _actionsToStart = SplitText(actions, ',')},
                {"tc|test_config=", "Test config URL ", url => TestSuitePath = url},
                {"to|test_output=", "Test results file path", path => TestOutputPath = path },
                {"tpm|test_passed_message=", "Test passed message", message => TestPassedMessage = message },
                {"scr_h|screen_height=", "Device screen height",  screenHeight => ScreenHeight = screenHeight },
                {"scr_w|screen_width=", "Device screen width", screenWidth => ScreenWidth = screenWidth },
                {"scale|scale_factor=", "Scale factor", scale => ScaleFactor = scale },
            };
            p.Parse(args);
        }

        List<string> SplitText(string text, char delimiter)
        {
            var parsedMachines = text.Split(delimiter);
            int count = parsedMachines.Length;
            // Drops a single trailing empty entry: "a,b," splits to ["a","b",""] and yields [a,b],
            // and "" yields an empty list, but "a,,b" keeps its middle empty entry.
            if (parsedMachines.Last() == "")
            {
                count = parsedMachines.Length - 1;
            }
            var actions = new List<string>();
            for (int i = 0; i < count; i++)
            {
                actions.Add(parsedMachines[i]);
            }
            return actions;
        }
    }
}
