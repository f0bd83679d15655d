/*
 * Contract for the Base64 and XOR-key file helpers that EncryptionFiles implements.
 */
namespace Solrivex.Common.Encryption {
    public interface IEncryptionFiles {
        string EncodeTo64(string filenameToEncode, string encodedFilename);
        string DecodeFrom64(string filenameToEncode, string encodedFilename);
        string Encrypt(string text, string text1);
        string Decrypt(string text);
    }
}
