// Encrypt and decrypt jobs, run through FormEncrypt and FormDecrypt as the start window builds
// them (.datx enabled, path limit 240), and the rules they rest on.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using System.Windows.Forms;
using System.Xml.Linq;
using EncryptDecrypt;
using Hash;
using Utilities.Security;
using Xunit;

namespace Tests
{
    /// <summary>
    /// xUnit creates a new instance for each test, so each test gets its own folder from the
    /// constructor, and Dispose removes that folder with everything left in it.
    /// </summary>
    public class CryptTests : IDisposable
    {
        /// <summary>
        /// Eight characters, the only length FormKeyInput accepts; the wrong key used below,
        /// "Ab3$efG8", differs only in its last character.
        /// </summary>
        private const string KEY = "Ab3$efG7";
        /// <summary>
        /// The GUID in "N" format adds 32 hex digits without hyphens, so no two instances share a
        /// folder; several tests assert the exact list of files in it.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "eCryptTest" + Guid.NewGuid().ToString("N"));

        public CryptTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            // The recursive delete also removes folders that a test creates, such as the one in
            // EncryptionThatFailsIsReportedAndLeavesNoCopies.
            Directory.Delete(dir, true);
        }

        private string NewFile(string name, byte[] content)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllBytes(path, content);
            return path;
        }

        /// <summary>Selects files in the encrypt dialog and encrypts them with key.</summary>
        private List<string> Encrypt(bool isDATXEnabled, string key, params string[] files)
        {
            // 240 is the path length limit the forms are built with, the same value the decrypt
            // helper uses.
            return Encrypt(new FormEncrypt(isDATXEnabled, 240), key, files);
        }

        private List<string> Encrypt(FormEncrypt form, string key, params string[] files)
        {
            // Ui.Choose answers only the window whose caption is the form's file dialog title; any
            // other window opened during the click is recorded and closed.
            var seen = Ui.Run(() => Ui.Click(form, "btnOpen_Click"), Ui.Choose(form, files));
            // The answer returns true only for FormKeyInput, so the timer leaves that dialog to
            // close through OK; message boxes shown during encryption return false and are
            // recorded, then closed.
            seen.AddRange(Ui.Run(() => Ui.Click(form, "btnEncrypt_Click"), f =>
            {
                if (!(f is FormKeyInput)) return false;
                Ui.Get<TextBox>(f, "txtBoxKEY").Text = key;
                Ui.Get<Button>(f, "btnOK").PerformClick();
                return true;
            }));
            // Holds the "caption: text" entries of both steps, file selection first, so assertions
            // can search message texts.
            return seen;
        }

        /// <summary>Selects files in the decrypt dialog and decrypts them with key.</summary>
        private List<string> Decrypt(string key, params string[] files)
        {
            // true selects the .datx mode, as in the encrypt helper.
            return Decrypt(new FormDecrypt(true, 240), key, files);
        }

        private List<string> Decrypt(FormDecrypt form, string key, params string[] files)
        {
            var seen = Ui.Run(() => Ui.Click(form, "btnOpen_Click"), Ui.Choose(form, files));
            // Decryption takes its key from the form's own text box rather than a dialog, so it is
            // set after choosing files and before the click.
            Ui.Get<TextBox>(form, "txtBoxKEY").Text = key;
            // No answer is passed, so every window the decryption opens is recorded and closed.
            seen.AddRange(Ui.Run(() => Ui.Click(form, "btnDecrypt_Click")));
            return seen;
        }

        [Fact]
        public void DatxFilesDecryptWithTheSameKeyToTheOriginals()
        {
            // Umlauts make the UTF-8 text multi-byte, so a byte-exact round trip is checked, not
            // just ASCII.
            byte[] text = System.Text.Encoding.UTF8.GetBytes("Zählerstände Januar;4711\n");
            // 70000 bytes of i*7 cut to a byte, e.g. i = 37 gives 259, stored as 3; the file is
            // larger than 65536 bytes.
            byte[] binary = Enumerable.Range(0, 70000).Select(i => (byte)(i * 7)).ToArray();
            string[] originals = { NewFile("Zaehler.csv", text), NewFile("Bericht.pdf", binary), NewFile("Notiz.xml", text) };

            var seen = Encrypt(true, KEY, originals);
            Assert.Contains(seen, s => s.Contains("Es wurden 3 Dateien verschlüsselt."));
            // An .xml file whose encrypted file is named after it, like the original.
            File.Move(Directory.GetFiles(dir, "*.xml.datx").Single(), Path.Combine(dir, "Notiz.xml.datx"));
            // The renamed .xml.datx file counts here, so exactly three encrypted files must exist.
            string[] encrypted = Directory.GetFiles(dir, "*.datx");
            Assert.Equal(3, encrypted.Length);
            // Nothing else may remain besides originals and encrypted files.
            Assert.Empty(Directory.GetFiles(dir).Except(encrypted).Except(originals));
            // The originals move aside, so the files checked below can only come from decryption,
            // under the original names.
            foreach (string original in originals) File.Move(original, original + ".alt");

            // All three files are decrypted in one selection, which gives the multi-file summary
            // asserted next.
            seen = Decrypt(KEY, encrypted);
            Assert.Contains(seen, s => s.StartsWith("Mehrfach-Dateientschlüsselung: 3 von 3 Dateien entschlüsselt"));
            // Byte comparison against the source arrays, not against the renamed .alt files.
            Assert.Equal(text, File.ReadAllBytes(originals[0]));
            Assert.Equal(binary, File.ReadAllBytes(originals[1]));
            Assert.Equal(text, File.ReadAllBytes(originals[2]));
            // No file named *.datx.xml or *.bzip2 may remain after decrypting.
            Assert.Empty(Directory.GetFiles(dir, "*.datx.xml").Concat(Directory.GetFiles(dir, "*.bzip2")));
        }

        [Fact]
        public void DatFileDecryptsToItsContent()
        {
            // 5000 'x' plus "Ende" gives 5004 bytes.
            byte[] content = System.Text.Encoding.UTF8.GetBytes(new string('x', 5000) + "Ende");
            string original = NewFile("Daten.txt", content);

            // false selects the .dat mode, which names the result "Daten.txt.dat" as found on the
            // next line.
            Encrypt(false, KEY, original);
            string encrypted = Directory.GetFiles(dir, "*.txt.dat").Single();
            // Encryption in .dat mode must leave no *.gz or *.bak file behind.
            Assert.Empty(Directory.GetFiles(dir, "*.gz").Concat(Directory.GetFiles(dir, "*.bak")));
            // Removing the original lets the later read prove the file was recreated by
            // decryption.
            File.Delete(original);

            // The dialog of the .dat mode offers .dat files; a wrong key is reported and leaves no copies.
            var form = new FormDecrypt(false, 240);
            // The file dialog filter is read from the form's private field.
            Assert.Equal("Verschlüsselte Dateien (*.dat)|*.dat", Ui.Get<OpenFileDialog>(form, "openFileDialog").Filter);
            var seen = Decrypt(form, "Ab3$efG8", encrypted);
            Assert.Contains(seen, s => s.Contains("konnte nicht entschlüsselt werden"));
            Assert.Contains(seen, s => s.Contains("Es wurde keine Datei entschlüsselt!"));
            // After the failed attempt the folder holds only the encrypted file.
            Assert.Equal(new[] { encrypted }, Directory.GetFiles(dir));

            // The same form instance is used again after the failure, with the right key.
            seen = Decrypt(form, KEY, encrypted);
            Assert.Contains(seen, s => s.Contains("Die ausgewählte Datei wurde entschlüsselt."));
            // The decrypted name is the encrypted one minus ".dat": "Daten.txt.dat" becomes
            // "Daten.txt".
            Assert.Equal(content, File.ReadAllBytes(encrypted.Substring(0, encrypted.Length - ".dat".Length)));
        }

        [Fact]
        public void WrongKeyOrWrongHashEndsInTheErrorMessage()
        {
            string original = NewFile("Geheim.txt", new byte[] { 1, 2, 3, 4, 5 });
            // Encrypt's list of windows is not needed here, only the resulting file.
            Encrypt(true, KEY, original);
            File.Delete(original);
            string encrypted = Directory.GetFiles(dir, "*.datx").Single();

            var seen = Decrypt("Ab3$efG8", encrypted);
            Assert.Contains(seen, s => s.Contains("konnte nicht entschlüsselt werden") && s.Contains("korrekte Schlüssel"));
            Assert.Contains(seen, s => s.Contains("Es wurde keine Datei entschlüsselt!"));
            // A failed decryption must not recreate the original.
            Assert.False(File.Exists(original));

            // The same file with a hash value in its envelope that does not match its content.
            SecureString key = new SecureString();
            // Built char by char, the way FormKeyInput builds its key.
            foreach (char c in KEY) key.AppendChar(c);
            string xml = Path.Combine(dir, "envelope.xml");
            // Decrypting the .datx file directly yields its XML envelope, written to envelope.xml.
            Assert.True(OSEncrpytDecrypt.DecryptFileAES256(key, encrypted, xml));
            string good = Path.Combine(dir, "Alpha.txt.datx");
            // An untouched copy of the valid file is kept as Alpha.txt.datx for the last step.
            File.Copy(encrypted, good);
            XDocument envelope = XDocument.Load(xml);
            // 128 zeros, the length of the SHA2_512 hex string OSHash gives, so only the value
            // differs.
            envelope.Root.Element("FI").Element("HV").Value = new string('0', 128);
            envelope.Save(xml);
            // Re-encrypted with the same key, so decryption succeeds and only the hash comparison
            // can fail.
            OSEncrpytDecrypt.EncryptFileAES256(key, xml, encrypted);
            // The plain envelope is removed so the folder holds only encrypted files again.
            File.Delete(xml);

            seen = Decrypt(KEY, encrypted);
            Assert.Contains(seen, s => s.Contains("konnte nicht entschlüsselt werden"));
            Assert.Contains(seen, s => s.Contains("Es wurde keine Datei entschlüsselt!"));
            Assert.False(File.Exists(original));
            // The failed hash check must leave no *.bzip2 file behind.
            Assert.Empty(Directory.GetFiles(dir, "*.bzip2"));

            // The failing file chosen before the good one, whose shown name sorts first: only the good one is ticked.
            string tampered = Path.Combine(dir, "Zeta.txt.datx");
            // "Zeta" sorts after "Alpha", so the failing file is chosen first but shown last.
            File.Move(encrypted, tampered);
            var form = new FormDecrypt(true, 240);
            // Both files go through one selection; the tampered one is listed first.
            seen = Decrypt(form, KEY, tampered, good);
            Assert.Contains(seen, s => s.Contains("Die ausgewählte Datei wurde entschlüsselt."));
            // Shown names drop ".datx"; only the file that passed is ticked.
            Assert.Equal(new[] { "Alpha.txt" }, Ui.Get<CheckedListBox>(form, "checkedListBoxOutput").CheckedItems.Cast<string>());
        }

        [Fact]
        public void EncryptionThatFailsIsReportedAndLeavesNoCopies()
        {
            string original = NewFile("Liste.txt", new byte[] { 1, 2, 3 });
            // A new form is built here because the handler below hooks its status bar before
            // encrypting.
            var form = new FormEncrypt(true, 240);
            // Just before the encryption a folder takes the place of the encrypted file, so writing it fails.
            Ui.Get<StatusBar>(form, "statusBar1").TextChanged += (sender, e) =>
            {
                // Reacts only to the status text set just before encryption; earlier status
                // changes pass through.
                if (((Control)sender).Text != "Status: Datei wird verschlüsselt...") return;
                // At that moment exactly one .xml file exists in the folder; ChangeExtension turns
                // name.xml into name.txt.datx, where a folder is created.
                Directory.CreateDirectory(Path.ChangeExtension(Directory.GetFiles(dir, "*.xml").Single(), ".txt.datx"));
            };

            var seen = Encrypt(form, KEY, original);
            // The failure message, a count of 0 and no success message are all expected.
            Assert.Contains(seen, s => s.Contains("konnte nicht verschlüsselt werden"));
            Assert.Contains(seen, s => s.Contains("Es wurden 0 Dateien verschlüsselt."));
            Assert.DoesNotContain(seen, s => s.Contains("Die ausgewählte Datei wurde verschlüsselt"));
            // Neither the .xml file nor the blocking folder nor any encrypted file may remain;
            // only the original is left.
            Assert.Equal(new[] { original }, Directory.GetFiles(dir));
            // After the failure the open button is enabled again, so a new selection is possible.
            Assert.True(Ui.Get<Button>(form, "btnOpen").Enabled);
        }

        [Fact]
        public void OSHashGivesTheKnownValueOfEachAlgorithm()
        {
            // The three ASCII bytes "abc", whose digests are widely published test values.
            string file = NewFile("abc.txt", System.Text.Encoding.ASCII.GetBytes("abc"));
            var expected = new Dictionary<OSHash.HashAlgorithm, string>
            {
                { OSHash.HashAlgorithm.MD5, "900150983CD24FB0D6963F7D28E17F72" },
                { OSHash.HashAlgorithm.SHA256, "BA7816BF8F01CFEA414140DE5DAE2223B00361A396177A9CB410FF61F20015AD" },
                { OSHash.HashAlgorithm.SHA2_512, "DDAF35A193617ABACC417349AE20413112E6FA4E89A97EA20A9EEEE64B55D39A2192992A274FC1A836BA3C23A3FEEBBD454D4423643CE80E2A9AC94FA54CA49F" },
            };
            foreach (var pair in expected)
            {
                // The hash is returned through the ref parameter, so it is reset before each
                // algorithm.
                string hash = string.Empty;
                OSHash.OSComputeHashFromFile(file, pair.Key, ref hash);
                // Exact match: uppercase hex digits with no separators.
                Assert.Equal(pair.Value, hash);
            }
        }

        [Fact]
        public void GZipHelperReportsFailuresInItsMessage()
        {
            // Failures are expected only in message; an exception escaping either call would fail
            // the test.
            string message = string.Empty;
            using (var helper = new GZipStreamHelper())
            {
                // The source file does not exist.
                helper.CompressFile(Path.Combine(dir, "fehlt.txt"), Path.Combine(dir, "fehlt.gz"), ref message);
                Assert.NotEmpty(message);

                // Cleared so the next assertion sees only the second call's message.
                message = string.Empty;
                // Ten bytes that do not begin with the gzip magic bytes 1F 8B.
                helper.DecompressFile(NewFile("kein.gz", new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 }), Path.Combine(dir, "kein.txt"), ref message);
                Assert.NotEmpty(message);
            }
        }

        [Fact]
        public void OpenChecksRefuseWrongSelections()
        {
            // One-byte files; only their names and path lengths matter here.
            string plain = NewFile("Bericht.txt", new byte[1]);
            // A name with only the .datx part and no original extension, which triggers the
            // old-program message.
            string twoParts = NewFile("Bericht.datx", new byte[1]);

            var form = new FormDecrypt(true, 240);
            var seen = Ui.Run(() => Ui.Click(form, "btnOpen_Click"), Ui.Choose(form, plain));
            Assert.Contains(seen, s => s.StartsWith("Bitte prüfen Sie Ihre Auswahl: Es können nur verschlüsselte Dateien"));
            seen = Ui.Run(() => Ui.Click(form, "btnOpen_Click"), Ui.Choose(form, twoParts));
            Assert.Contains(seen, s => s.StartsWith("Altes Verschlüsselungsprogramm entdeckt"));
            // Both refused selections leave the decrypt button disabled.
            Assert.False(Ui.Get<Button>(form, "btnDecrypt").Enabled);

            // A limit one below the path's length, so the path is one character too long: a
            // 40-character path gives a limit of 39.
            var encrypt = new FormEncrypt(true, plain.Length - 1);
            seen = Ui.Run(() => Ui.Click(encrypt, "btnOpen_Click"), Ui.Choose(encrypt, plain));
            Assert.Contains(seen, s => s.Contains("ist länger als " + (plain.Length - 1) + " Zeichen"));
            // The too-long path leaves the encrypt button disabled.
            Assert.False(Ui.Get<Button>(encrypt, "btnEncrypt").Enabled);
        }

        [Fact]
        public void KeyDialogRefusesAShortKeyAndCancelEncryptsNothing()
        {
            string original = NewFile("Brief.doc", new byte[] { 42 });
            var form = new FormEncrypt(true, 240);
            Ui.Run(() => Ui.Click(form, "btnOpen_Click"), Ui.Choose(form, original));
            var seen = Ui.Run(() => Ui.Click(form, "btnEncrypt_Click"), f =>
            {
                if (!(f is FormKeyInput)) return false;
                // BeginInvoke queues the clicks until the dialog's modal loop runs; clicking OK
                // with "kurz" shows a modal warning that the timer records and closes, after which
                // Abbrechen cancels.
                f.BeginInvoke((Action)(() =>
                {
                    Ui.Get<TextBox>(f, "txtBoxKEY").Text = "kurz";
                    Ui.Get<Button>(f, "btnOK").PerformClick();
                    Ui.Get<Button>(f, "btnAbbrechen").PerformClick();
                }));
                return true;
            });
            // "kurz" has 4 characters, so the length check fails.
            Assert.Contains(seen, s => s.Contains("besteht aus 8 Zeichen"));
            Assert.Contains(seen, s => s.StartsWith("Verschlüsselung abgebrochen"));
            // After the cancel the folder holds only the original; nothing was encrypted.
            Assert.Equal(new[] { original }, Directory.GetFiles(dir));
        }
    }
}
