/*
 * Turns bundled text content into Base64, optionally masks it with a repeating XOR key, and writes
 * the result to a new file under $Files/spins in local storage. The result is also returned to the
 * caller. Decrypt applies the same XOR key sequence to a string and then decodes the Base64, so it
 * undoes Encrypt's steps in reverse order. EncodeTo64 does only the Base64 step and does not use
 * the key. The key is built once in the constructor and shared by both XOR passes.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Solrivex.Common.FileSystem;
using Solrivex.Common.Services;
using Pulse;

namespace Solrivex.Common.Encryption {
    public partial class EncryptionFiles : IEncryptionFiles {
        private readonly Game _game;
        private readonly ILocalFileSystem _localFileSystem;
        private byte[] Key { set; get; }

        private Encoding Encoding { set; get; }

        public EncryptionFiles(Game game, ILocalFileSystem localFileSystem, string key) {
            _game = game;
            _localFileSystem = localFileSystem;
            Encoding = Encoding.UTF8;
            // Zero bytes are removed from the key, so no data byte is XORed with 0 and left
            // unchanged.
            Key = Encoding.GetBytes(key)
                .Where(b => b != 0)
                .ToArray();
        }

        public string EncodeTo64(string fileToEncode, string encodedFile) {
            string base64;
            // Reads the whole content file under stubs/game2 as text; its UTF-8 bytes are then
            // Base64-encoded.
            using (Stream input = _game.ContentManager.OpenStream(String.Format("stubs/game2/" + fileToEncode))) {
                using (StreamReader textReader = new StreamReader(input)) {
                    base64 = textReader.ReadToEnd();

                    byte[] byteText = Encoding.UTF8.GetBytes(base64);

                    //convert string base64
                    base64 = Convert.ToBase64String(byteText);
                }
            }


            using (Stream output = _localFileSystem.GetDirectory(Path.Combine("$Files", "spins")).GetFile(encodedFile).Open(
                OpenFileMode.CreateNew, FileAccessMode.ReadWrite)) {
                byte[] data = Encoding.UTF8.GetBytes(base64);
                output.Write(data, 0, data.Length);
                output.Flush();
            }

            return base64;
        }

        public string Decrypt(string cipherText) {
            var encryptedBytes = Encoding.UTF8.GetBytes(cipherText);
            int counter = 0;
            // Same key walk as in Encrypt: counter is pre-incremented, so with a 3-byte key, bytes
            // 1 to 4 use Key[1], Key[2], Key[0], Key[1].
            var decryptedBytes = encryptedBytes.Select(b => (byte)(b ^ Key[++counter % Key.Length])).ToArray();

            // The unmasked bytes are expected to be Base64 text; Convert.FromBase64String throws
            // FormatException when they are not.
            var base64ecnodedBytes = Convert.FromBase64String(Encoding.UTF8.GetString(decryptedBytes, 0, decryptedBytes.Length));

            return Encoding.UTF8.GetString(base64ecnodedBytes, 0, base64ecnodedBytes.Length);
        }

        public string Encrypt(string fileToEncode, string encodedFile) {
            string base64;
            using (Stream input = _game.ContentManager.OpenStream(String.Format("stubs/game2/" + fileToEncode))) {
                using (StreamReader textReader = new StreamReader(input)) {
                    base64 = textReader.ReadToEnd();

                    var byteText = System.Text.Encoding.UTF8.GetBytes(base64);

                    base64 = Convert.ToBase64String(byteText);
                }
            }

            int counter = 0;
            // Each Base64 byte is XORed with the key starting at Key[1]; for example, with a
            // 4-byte key the fifth byte uses Key[5 % 4] = Key[1].
            var encodedBytes = Encoding.GetBytes(base64).Select(b => (byte)(b ^ Key[++counter % Key.Length])).ToArray();
            // The masked bytes are read back as UTF-8 text, and that text, re-encoded, is both
            // written to the file and returned.
            var text = Encoding.UTF8.GetString(encodedBytes, 0, encodedBytes.Length);

            using (Stream output = _localFileSystem.GetDirectory(Path.Combine("$Files", "spins")).GetFile(encodedFile).Open(
                OpenFileMode.CreateNew, FileAccessMode.ReadWrite)) {
                var data = System.Text.Encoding.UTF8.GetBytes(text);
                output.Write(data, 0, data.Length);
                output.Flush();
            }
            return text;
        }
    }
}
