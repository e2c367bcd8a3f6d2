/*
 * Drives the password dialog and the password generator the way a user would. Each dialog test
 * opens ZipWithPasswordForm, either through a ribbon callback or directly. WithDialog then reaches
 * the form from inside its modal loop, so the test body runs while ShowDialog is still blocking.
 * That body must close the form with OK or Cancel. Option tests go through Storage, where OK saves
 * the dialog's choices for the next dialog.
 */
using System;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Ionic.Zip;
using Microsoft.Office.Interop.Outlook;
using Valritec.OfficeAddins.Outlook.forms;
using Valritec.OfficeAddins.Outlook.libs;
using Xunit;

namespace ZipAttachments.Tests
{
    public class PasswordDialogTests
    {
        /// <summary>
        /// Runs open, and act on the dialog inside its modal loop once it is shown; what act throws
        /// closes the dialog and is thrown again when open returns.
        /// </summary>
        static void WithDialog(Action open, Action<ZipWithPasswordForm> act)
        {
            // Holds what act throws, so it can be rethrown with its original stack trace once open
            // has returned.
            ExceptionDispatchInfo failure = null;
            // A Windows Forms timer ticks on this thread through the message loop that ShowDialog
            // runs, which is how act runs while open is blocked.
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (sender, e) =>
                {
                    // Ticks that come before the dialog exists find nothing and wait for the next
                    // one.
                    var form = Application.OpenForms.OfType<ZipWithPasswordForm>().FirstOrDefault();
                    if (form == null) { return; }
                    // Stopped before act so act runs only once; act must therefore close the
                    // dialog itself, or ShowDialog never returns.
                    timer.Stop();
                    // On failure the form is closed so that ShowDialog returns instead of hanging
                    // the test.
                    try { act(form); }
                    catch (Exception ex) { failure = ExceptionDispatchInfo.Capture(ex); form.Close(); }
                };
                timer.Start();
                // If open shows no dialog it returns at once, and act never runs.
                open();
            }
            failure?.Throw();
        }

        /// <summary>
        /// Searches nested containers too; Single throws on no match or several, and the cast
        /// throws on a control of another type.
        /// </summary>
        static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        static void Click(Form form, string buttonName)
        {
            Find<Button>(form, buttonName).PerformClick();
        }

        static void ShowDialog(Action<ZipWithPasswordForm> act)
        {
            WithDialog(() => new ZipWithPasswordForm("a.zip").ShowDialog(), act);
        }

        /// <summary>
        /// The button gets an Inspector and the context-menu entry an AttachmentSelection, both
        /// wrapping the message; either way both attachments must end up in one password-protected
        /// zip.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void OkZipsAllAttachmentsWithTheDialogsPasswordAndName(bool fromContextMenu)
        {
            var ribbon = AddIn.Ribbon();
            var mailItem = AddIn.Message("a.txt", "b.txt");
            string password = null, copied = null, zipFileName = null, typedName = null;

            WithDialog(
                () =>
                {
                    if (fromContextMenu)
                    {
                        ribbon.zipWithPasswordContextMenu_Click(new RibbonControl { Id = "AttachmentWithPasswordZip", Context = new AttachmentSelection(mailItem) });
                    }
                    else
                    {
                        ribbon.zipWithPassword_Click(new RibbonControl { Id = "ZipWithPassword", Context = new Inspector(mailItem) });
                    }
                },
                form =>
                {
                    password = form.GetPassword();
                    Click(form, "copyPasswordButton");
                    copied = Clipboard.GetText();
                    zipFileName = form.GetZipFileName();
                    var nameField = Find<TextBox>(form, "zipFileName");
                    // Focus goes into the name field and then leaves it; the test expects the
                    // typed "secret" to read "secret.zip" afterwards.
                    nameField.Focus();
                    nameField.Text = "secret";
                    Find<TextBox>(form, "passwordText").Focus();
                    typedName = nameField.Text;
                    Click(form, "okButton");
                });

            Assert.NotEmpty(password);
            Assert.Equal(password, copied);
            Assert.Equal("a.zip", zipFileName);
            Assert.Equal("secret.zip", typedName);
            using (ZipFile zip = ZipTests.OnlyZip(mailItem, "secret.zip"))
            {
                Assert.Equal(new[] { "a.txt", "b.txt" }, zip.Entries.Select(e => e.FileName).OrderBy(n => n));
                // Entries are encrypted: reading without the password throws, while with it a.txt
                // gives back the text written for position 0.
                Assert.ThrowsAny<ZipException>(() => ZipTests.Read(zip["a.txt"]));
                zip.Password = password;
                Assert.Equal("content of 0", ZipTests.Read(zip["a.txt"]));
            }
        }

        [Fact]
        public void CancelLeavesAttachmentsUnchanged()
        {
            var mailItem = AddIn.Message("a.txt", "b.txt");

            WithDialog(
                () => AddIn.Ribbon().zipWithPassword_Click(new RibbonControl { Context = new Inspector(mailItem) }),
                form => Click(form, "cancelButton"));

            Assert.Equal(new[] { "a.txt", "b.txt" }, mailItem.Attachments.Cast<Attachment>().Select(a => a.FileName));
        }

        /// <summary>
        /// Checking or clearing alphabets sets or clears both letter boxes. Alphabets itself turns
        /// on only once both letter boxes are checked and turns off only once both are clear.
        /// Clearing just one letter box leaves it on.
        /// </summary>
        [Fact]
        public void AlphabetsFollowsAndDrivesBothLetterSets()
        {
            ShowDialog(form =>
            {
                var alphabets = Find<CheckBox>(form, "alphabets");
                var upperCase = Find<CheckBox>(form, "upperCase");
                var lowerCase = Find<CheckBox>(form, "lowerCase");
                alphabets.Checked = true;
                Assert.True(upperCase.Checked && lowerCase.Checked);
                alphabets.Checked = false;
                Assert.False(upperCase.Checked || lowerCase.Checked);
                upperCase.Checked = true;
                Assert.False(alphabets.Checked);
                lowerCase.Checked = true;
                Assert.True(alphabets.Checked);
                upperCase.Checked = false;
                Assert.True(alphabets.Checked);
                lowerCase.Checked = false;
                Assert.False(alphabets.Checked);
                Click(form, "cancelButton");
            });
        }

        /// <summary>
        /// The second dialog must restore what OK saved: length 7 and letters only, so the password
        /// is seven letters in either case.
        /// </summary>
        [Fact]
        public void OptionsSavedOnOkComeBackInTheNextDialog()
        {
            ShowDialog(form =>
            {
                Find<NumericUpDown>(form, "length").Value = 7;
                Find<CheckBox>(form, "alphabets").Checked = true;
                Find<CheckBox>(form, "numbers").Checked = false;
                Find<CheckBox>(form, "symbols").Checked = false;
                Click(form, "okButton");
            });

            ShowDialog(form =>
            {
                Assert.Equal(7, Find<NumericUpDown>(form, "length").Value);
                Assert.True(Find<CheckBox>(form, "alphabets").Checked);
                Assert.False(Find<CheckBox>(form, "numbers").Checked || Find<CheckBox>(form, "symbols").Checked);
                Assert.Matches("^[a-zA-Z]{7}$", form.GetPassword());
                Click(form, "cancelButton");
            });
        }

        [Fact]
        public void UnreadableSavedOptionsGiveTheDefaults()
        {
            // A plain string where options are expected must make the dialog fall back to length
            // 10 with every set checked.
            Storage.Put("PasswordGenerator.Options", "not options");
            var log = new System.IO.StringWriter();
            var listener = new System.Diagnostics.TextWriterTraceListener(log);
            System.Diagnostics.Trace.Listeners.Add(listener);

            ShowDialog(form =>
            {
                Assert.Equal(10, Find<NumericUpDown>(form, "length").Value);
                Assert.All(new[] { "alphabets", "upperCase", "lowerCase", "numbers", "symbols" }, name => Assert.True(Find<CheckBox>(form, name).Checked));
                Assert.Equal(10, form.GetPassword().Length);
                Click(form, "cancelButton");
            });
            // Removed after the dialog closes so that later tests don't write into this log.
            System.Diagnostics.Trace.Listeners.Remove(listener);

            Assert.Contains("JsonSerializationException", log.ToString());
        }

        [Fact]
        public void OptionsAreSavedWhenTheSavedFileHoldsNull()
        {
            string configFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "MailAttachmentZipperConfig-Valritec", "config.json");
            System.IO.File.WriteAllText(configFile, "null");
            // A new domain starts Storage anew, as the next Outlook session does.
            var domain = AppDomain.CreateDomain("NextSession", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                // The other domain has its own statics, so the result comes back through SetData
                // and GetData. A 7 means the options were stored and read back despite the null
                // file.
                domain.DoCallBack(SaveAndReadOptions);
                Assert.Equal(7, domain.GetData("Length"));
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        /// <summary>
        /// Static so DoCallBack can run it in the other domain without an instance of this class.
        /// </summary>
        static void SaveAndReadOptions()
        {
            Storage.Put("PasswordGenerator.Options", new PasswordGenerator.Options { Length = 7 });
            AppDomain.CurrentDomain.SetData("Length", Storage.Get<PasswordGenerator.Options>("PasswordGenerator.Options").Length);
        }
    }

    public class PasswordGeneratorTests
    {
        [Fact]
        public void PasswordHasTheLengthAndOnlyTheChosenSets()
        {
            var options = new PasswordGenerator.Options { Length = 200, LowerCase = true, Numbers = true };

            string password = PasswordGenerator.Generate(options);

            // Only the two chosen sets are allowed, at exactly 200 characters, and each must
            // appear at least once.
            Assert.Matches("^[a-z0-9]{200}$", password);
            Assert.Matches("[0-9]", password);
            Assert.Matches("[a-z]", password);
        }

        [Fact]
        public void ZeroLengthOrNoSetGivesEmptyPassword()
        {
            // An empty string is expected, not an exception, both for zero length and for length
            // 10 with no set flag assigned.
            Assert.Equal("", PasswordGenerator.Generate(new PasswordGenerator.Options { Length = 0, UpperCase = true }));
            Assert.Equal("", PasswordGenerator.Generate(new PasswordGenerator.Options { Length = 10 }));
        }
    }
}
