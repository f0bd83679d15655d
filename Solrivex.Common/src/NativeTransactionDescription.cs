/*
 * Four settable strings describing a native store transaction, with no checks.
 */
namespace Solrivex.Common
{
    public class NativeTransactionDescription
    {
        public string Id { get; set; }

        public string Status { get; set; }

        public string Error { get; set; }

        public string Receipt { get; set; }
    }
}
