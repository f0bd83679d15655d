/*
 * Development launch settings: replay of saved responses, actions to start, test paths and a test
 * message, and screen sizing. Height, width and scale are strings, so callers must parse them.
 */
using System;
using System.Collections.Generic;

namespace Solrivex.Common.Dev
{
    public interface ICommandLineArgs
    {
        Boolean IsNeedToUseSavedResponses { get; }
        IEnumerable<String> ActionsToStart { get; }
        String PathToSavedResponses { get; }
        String TestSuitePath { get; }
        String TestOutputPath { get; }
        String TestPassedMessage { get; }
        String ScreenHeight { get; }
        String ScreenWidth { get; }
        String ScaleFactor { get; }
    }
}
