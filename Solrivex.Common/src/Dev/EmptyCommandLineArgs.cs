/*
 * Returns fixed defaults for every ICommandLineArgs value: no saved responses, no actions to
 * start, empty strings for paths, test values and screen size, and a scale factor of "1,0".
 */
using System.Collections.Generic;

namespace Solrivex.Common.Dev
{
    public class EmptyCommandLineArgs: ICommandLineArgs
    {
        public bool IsNeedToUseSavedResponses
        {
            get { return false; }
        }

        public IEnumerable<string> ActionsToStart
        {
            // Each read builds a new empty list, so a caller that changes it has no effect on
            // later reads.
            get { return new List<string>(); }
        }

        public string PathToSavedResponses
        {
            get { return string.Empty; }
        }

        public string TestSuitePath
        {
            get { return string.Empty; }
        }

        public string TestOutputPath
        {
            get { return string.Empty; }
        }

        public string TestPassedMessage
        {
            get { return string.Empty; }
        }

        public string ScreenHeight 
        { 
            get { return string.Empty; }
        }

        public string ScreenWidth 
        { 
            get { return string.Empty; }
        }

        public string ScaleFactor 
        { 
            // The only property with a non-empty value; it is written with a comma between the
            // digits.
            get { return "1,0"; }
        }

    }
}
