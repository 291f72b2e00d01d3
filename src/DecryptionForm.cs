/*
 * Recovers a hidden payload from a stego file using a key file chosen in the form. The key file
 * holds Base64 text that Decode64 turns into five lines: method name, byte offset, expected
 * payload length, a numeric key and an RC4 key string. btnDecrypt_Click checks that both paths are
 * filled in, decodes the key, round-trips it through a temporary file to split it into lines, then
 * skips offset bytes of the stego file and applies the chosen method to the rest. The output is
 * written next to the stego file with "_decrypted" appended to its name.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Stego_App
{
    public partial class DecryptionForm : Form
    {
        public DecryptionForm()
        {
            InitializeComponent();
        }

        private void DecryptionForm_Load(object sender, EventArgs e)
        {
            // This is a static setting, so it turns off WinForms cross-thread control checks for
            // every form in the process, not just this one.
            Control.CheckForIllegalCrossThreadCalls = false;
        }

        private void btnLoadKey_Click(object sender, EventArgs e)
        {
            if (keyfiledialog.ShowDialog() == DialogResult.OK)
            {
                tbKeyFile.Text = keyfiledialog.FileName;
            }
        }

        private void btnLoadStego_Click(object sender, EventArgs e)
        {
            // A fresh dialog with no filter, so any file type can be picked as the stego file.
            OpenFileDialog opd1 = new OpenFileDialog();
            if (opd1.ShowDialog() == DialogResult.OK)
            {
                tbStego.Text = opd1.FileName;
            }
        }

        public void btnDecrypt_Click(object sender, EventArgs e)
        {
            // Resets the label on each run so the " Complete!" suffix added below does not pile up
            // across clicks.
            lblResult.Text = "Result:";
            if (tbKeyFile.Text == "")
            {
                MessageBox.Show("Key file name cannot be blank!");
            }
            else if (tbStego.Text == "")
            {
                MessageBox.Show("Stego file name cannot be blank!");
            }
            else
            {
                // On bad Base64, Decode64 has already shown its own message, so the "error" result
                // only skips the work here.
                var finalkey = Decode64(File.ReadAllText(tbKeyFile.Text));
                if (finalkey != "error")
                {
                    // The decoded text goes to "tmpfile" in the working directory and is read back
                    // with ReadAllLines to split it on line breaks; the file is deleted after the
                    // switch. Fewer than five lines makes the indexing below throw.
                    File.WriteAllText("tmpfile", finalkey);

                    string stegofile = tbStego.Text;
                    var linesInKeyFile = File.ReadAllLines("tmpfile");
                    // The line order is fixed: method, offset, length, key, RC4 key. Offset,
                    // length and key stay strings and are parsed as decimal with Convert.ToInt32
                    // at each use.
                    var method = linesInKeyFile[0];
                    var offset = linesInKeyFile[1];
                    var lengthofmessage = linesInKeyFile[2];
                    var key = linesInKeyFile[3];
                    var RC4Key = linesInKeyFile[4];
                    switch (method)
                    {
                        case "XOR":
                            var bytes = File.ReadAllBytes(stegofile);
                            // Drops the header bytes: a 100-byte file with offset 40 leaves 60
                            // bytes, which must equal the length line.
                            var restbytes = bytes.Skip(Convert.ToInt32(offset)).ToArray();
                            var xoredData = new byte[restbytes.Length];
                            for (var i = 0; i < restbytes.Length; i++)
                            {
                                // Each byte is XORed with the key's low byte; key "90" (0x5A)
                                // turns a stored 0x3B into 0x61.
                                xoredData[i] = (byte)(restbytes[i] ^ Convert.ToInt32(key));
                            }
                            // A length mismatch shows a message and returns before any output file
                            // is written.
                            if (xoredData.Length == Convert.ToInt32(lengthofmessage))
                            {
                                File.WriteAllBytes(stegofile + "_decrypted", xoredData);
                                lblResult.Text += " Complete!";
                            }
                            else
                            {
                                MessageBox.Show("Corrupted file!");
                                return;
                            }
                            
                                break;
                        case "OR":
                                byte[] bytez = File.ReadAllBytes(stegofile);
                                var restbytez = bytez.Skip(Convert.ToInt32(offset)).ToArray();
                                var oredData = new byte[restbytez.Length];
                                for (var i = 0; i < restbytez.Length; i++)
                                {
                                // Same layout as the XOR case, with bitwise OR in place of XOR.
                                oredData[i] = (byte)(restbytez[i] | Convert.ToInt32(key));
                                }
                            if (oredData.Length == Convert.ToInt32(lengthofmessage))
                            {
                                File.WriteAllBytes(stegofile + "_decrypted", oredData);
                                lblResult.Text += " Complete!";
                            }
                            else
                            {
                                MessageBox.Show("Corrupted file!");
                                return;
                            }
                                break;
                        case "Left Shift":
                                byte[] bytes1 = File.ReadAllBytes(stegofile);
                                var restbytes1 = bytes1.Skip(Convert.ToInt32(offset)).ToArray();
                                var leftShiftedData = new byte[restbytes1.Length];
                                for (var i = 0; i < restbytes1.Length; i++)
                                {
                                // The cast keeps only the low 8 bits, so with key 2 a byte 0x32
                                // becomes 0xC8 and any bits shifted past bit 7 are dropped.
                                leftShiftedData[i] = (byte)(restbytes1[i] << Convert.ToInt32(key));
                                }
                            if (leftShiftedData.Length == Convert.ToInt32(lengthofmessage))
                            {
                                File.WriteAllBytes(stegofile + "_decrypted", leftShiftedData);
                                lblResult.Text += " Complete!";
                            }
                            else
                            {
                                MessageBox.Show("Corrupted file!");
                                return;
                            }
                                break;
                        case "Right Shift":
                                byte[] bytes2 = File.ReadAllBytes(stegofile);
                                var restbytes2 = bytes2.Skip(Convert.ToInt32(offset)).ToArray();
                                var rightShiftedData = new byte[restbytes2.Length];
                                for (var i = 0; i < restbytes2.Length; i++)
                                {
                                // Right shift fills from the left with zeros: with key 2, 0xC8
                                // becomes 0x32.
                                rightShiftedData[i] = (byte)(restbytes2[i] >> Convert.ToInt32(key));
                                }
                            if (rightShiftedData.Length == Convert.ToInt32(lengthofmessage))
                            {
                                File.WriteAllBytes(stegofile + "_decrypted", rightShiftedData);
                                lblResult.Text += " Complete!";
                            }
                            else
                            {
                                MessageBox.Show("Corrupted file!");
                                return;
                            }
                                break;
                        case "RC4":
                                byte[] bytes4 = File.ReadAllBytes(stegofile);
                                var restbytes4 = bytes4.Skip(Convert.ToInt32(offset)).ToArray();
                                // The RC4 key line is turned into its UTF-16 bytes rather than
                                // parsed as a number; this branch does not compare the result with
                                // the length line.
                                RC4Encryptor decrypter = new RC4Encryptor(StringToByteArray(RC4Key));
                                restbytes4 = decrypter.Decrypt(restbytes4);
                                File.WriteAllBytes(tbStego.Text + "_decrypted", restbytes4);
                            lblResult.Text += " Complete!";
                            break;
                    }
                    // A method name that matches no case writes nothing, and only the temporary
                    // file is removed.
                    File.Delete("tmpfile");
                }
            }
        }

        /// <summary>
        /// Any exception from Base64 parsing is caught, reported in a message box and replaced by
        /// the "error" string.
        /// </summary>
        public string Decode64(string str)
        {
            try
            {
                byte[] base64EncodedBytes = System.Convert.FromBase64String(str);
                return Encoding.UTF8.GetString(base64EncodedBytes);
            }
            catch (Exception)
            {
                MessageBox.Show("Something is wrong with the key file. Corrupted perhaps?");
                return "error";
            }

        }

        /// <summary>
        /// Copies the raw UTF-16 code units in memory order, two bytes per char; on little-endian
        /// hosts "AB" gives 41 00 42 00. An empty string throws ArgumentException, which also keeps
        /// RC4U from getting a zero-length key.
        /// </summary>
        static byte[] StringToByteArray(string s)
        {
            if (s.Length == 0) throw new System.ArgumentException("Invalid argument: s must be non-empty string.");
            var bytes = new byte[s.Length * sizeof(char)];
            System.Buffer.BlockCopy(s.ToCharArray(), 0, bytes, 0, bytes.Length);
            return bytes;
        }
    }
}
