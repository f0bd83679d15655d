/*
 * Declares an empty class with only a parameterless constructor.
 */
using Solrivex.Dev.TestSuite.Touches;

namespace Solrivex.Dev.TestSuite
{
    public class TestSuiteTouchActivator
    {
        public TestSuiteTouchActivator()
        {

        }
    }
}
