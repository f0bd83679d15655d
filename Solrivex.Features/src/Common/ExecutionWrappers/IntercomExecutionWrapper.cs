/*
 * Hides the intercom while an executable marked with SuspendAllAttribute runs, then shows it
 * minimized at its last place afterwards.
 */
using System;
using System.Collections.Generic;
using Solrivex.Common.Intercom;

namespace Solrivex.Features.Common.ExecutionWrappers
{
    class IntercomExecutionWrapper : AttributedExecutionWrapper
    {
        private readonly IAppState _appState;
        private readonly IIntercom _intercom;

        protected override List<Type> SupportedAttributes { get; } = new List<Type>
        {
            typeof(SuspendAllAttribute)
        };

        public IntercomExecutionWrapper(IAppState appState, IIntercom intercom)
        {
            _appState = appState;
            _intercom = intercom;
        }

        /// <summary>
        /// Each hook checks ActiveMachine on its own, so hiding and showing pair up only when its
        /// value is the same at both calls.
        /// </summary>
        protected override void BeforeExecutionInner(object executable)
        {
            //Do not hide if in game
            if (_appState.ActiveMachine != null)
            {
                return;
            }

            _intercom.Hide();
        }

        protected override void AfterExecutionInner(object executable)
        {
            //Do not show if in game
            if (_appState.ActiveMachine != null)
            {
                return;
            }

            // LastIntercomPlace is read from the intercom at this moment, and the intercom comes
            // back in minimized form.
            _intercom.ShowMinimized(_intercom.LastIntercomPlace);
        }
    }
}
