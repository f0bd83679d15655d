/*
 * A do-nothing IQACalculator: GetLines returns null and GetSlotDebugLines returns an empty array.
 */
using System.Collections.Generic;
using Pulse;

namespace Solrivex.Machines.Slots.Cheat.Calculators;

public class ProdQACalculator : IQACalculator
{
    public ProdQACalculator(ServiceContainer container)
    {
    }

    public void Init()
    {
    }

    public List<string> GetLines()
    {
        return null;
    }

    public string[] GetSlotDebugLines(IQACalculator calculator)
    {
        return new string[0];
    }
}
