using System.Threading.Tasks;

namespace Solrivex.Machines
{
    /// <summary>
    /// Shows the "something went wrong" message from inside a machine.
    /// </summary>
    public interface ISomethingWentWrongShower
    {
        Task ShowSomethingWentWrong();
    }
}
