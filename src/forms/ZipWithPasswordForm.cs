/*
 * Dialog that collects a zip file name and a password, with a password generator whose character
 * options persist between uses. When shown, it restores the saved options through Storage, or
 * falls back to defaults, and generates a first password. OK stores the current options and closes
 * with DialogResult.OK, after which the caller reads GetZipFileName and GetPassword. The alphabets
 * box and the upper and lower case boxes keep each other in step through their CheckedChanged
 * handlers.
 */
using Valritec.OfficeAddins.Outlook.libs;
using System;
using System.Windows.Forms;

namespace Valritec.OfficeAddins.Outlook.forms
{
    public partial class ZipWithPasswordForm : Form
    {
        private const string keySavedOptions = "PasswordGenerator.Options";

        public ZipWithPasswordForm(string zipFileName)
        {
            InitializeComponent();
            this.zipFileName.Text = zipFileName;
        }

        private void generatePasswordButton_Click(object sender, EventArgs e)
        {
            var password = PasswordGenerator.Generate(GetOptions());
            passwordText.Text = password;
            passwordText.Focus();
            passwordText.SelectAll();
        }

        private PasswordGenerator.Options GetOptions()
        {
            // The length control holds a decimal, so its value is floored to an int; for example,
            // 10.7 becomes 10.
            return new PasswordGenerator.Options()
            {
                Length = (int)Math.Floor(length.Value),
                UpperCase = upperCase.Checked,
                LowerCase = lowerCase.Checked,
                Numbers = numbers.Checked,
                Symbols = symbols.Checked,
            };
        }

        private void LoadFromSavedOptions()
        {
            try
            {
                var options = Storage.Get<PasswordGenerator.Options>(keySavedOptions);
                // Setting these values fires the CheckedChanged handlers, so alphabets follows the
                // restored case boxes. A missing key, or a length outside the control's range,
                // throws and lands in the catch, which then applies every default.
                length.Value = options.Length;
                upperCase.Checked = options.UpperCase;
                lowerCase.Checked = options.LowerCase;
                numbers.Checked = options.Numbers;
                symbols.Checked = options.Symbols;
            }
            catch
            {
                // Ignore errors and load default option
                alphabets.Checked = true;
                length.Value = 10;
                upperCase.Checked = true;
                lowerCase.Checked = true;
                numbers.Checked = true;
                symbols.Checked = true;
            }
        }

        private void SaveOptions()
        {
            Storage.Put(keySavedOptions, GetOptions());
        }
        private void copyPasswordButton_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(passwordText.Text);
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal form once this handler returns. Options are
            // saved only on OK, so cancelling keeps the previously stored ones.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            SaveOptions();
        }

        public string GetPassword()
        {
            return passwordText.Text;
        }
        public string GetZipFileName()
        {
            return zipFileName.Text;
        }

        private void alphabets_CheckedChanged(object sender, EventArgs e)
        {
            // Checking alphabets checks both case boxes, and unchecking it clears both.
            upperCase.Checked = alphabets.Checked;
            lowerCase.Checked = alphabets.Checked;
        }

        private void upperCase_CheckedChanged(object sender, EventArgs e)
        {
            // Alphabets turns on when both case boxes are checked and off when neither is; with
            // exactly one checked it is left as it is.
            if (lowerCase.Checked && upperCase.Checked)
            {
                alphabets.Checked = true;
            }
            else if (!lowerCase.Checked && !upperCase.Checked)
            {
                alphabets.Checked = false;
            }
        }

        private void ZipWithPasswordForm_Shown(object sender, EventArgs e)
        {
            LoadFromSavedOptions();
            // Options must be loaded first, because the generated password uses the checkbox and
            // length values.
            generatePasswordButton_Click(null, null);
        }

        private void zipFileName_Leave(object sender, EventArgs e)
        {
            // Adds the extension when focus leaves the box; for example, report becomes
            // report.zip.
            if (!zipFileName.Text.EndsWith(".zip"))
            {
                zipFileName.Text += ".zip";
            }
        }
    }
}
