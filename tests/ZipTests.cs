/*
 * Checks the plain zip callbacks. All attachments must become one zip attachment, and repeated
 * file names get numbered entries. An empty message stays empty, and a window that is not a
 * message leaves attachments alone. OnlyZip and Read open the result from the attachment's saved
 * bytes, and the password tests reuse them.
 */
using System;
using System.IO;
using System.Linq;
using Ionic.Zip;
using Microsoft.Office.Interop.Outlook;
using Xunit;

namespace ZipAttachments.Tests
{
    public class ZipTests
    {
        /// <summary>
        /// Saves the message's one attachment, which must be the named zip, and opens it.
        /// </summary>
        internal static ZipFile OnlyZip(MailItem mailItem, string zipFileName)
        {
            Assert.Equal(1, mailItem.Attachments.Count);
            Attachment zip = mailItem.Attachments.Cast<Attachment>().Single();
            Assert.Equal(zipFileName, zip.FileName);
            // A fresh random name for each saved zip, left in the temp folder.
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            zip.SaveAsFile(path);
            // The caller owns the returned ZipFile and must dispose it.
            return ZipFile.Read(path);
        }

        internal static string Read(ZipEntry entry)
        {
            using (var reader = new StreamReader(entry.OpenReader()))
            {
                return reader.ReadToEnd();
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ZipsAllAttachmentsIntoOneRenamingRepeatedNames(bool fromContextMenu)
        {
            var ribbon = AddIn.Ribbon();
            // Each file gets its own folder, so three attachments can share the name a.txt,
            // holding content of 0, 2 and 3.
            var mailItem = AddIn.Message("a.txt", "b.txt", "a.txt", "a.txt");

            if (fromContextMenu)
            {
                ribbon.zipContextMenu_Click(new RibbonControl { Id = "AttachmentZip", Context = new AttachmentSelection(mailItem) });
            }
            else
            {
                ribbon.zipNoPassword_Click(new RibbonControl { Id = "ZipNoPassword", Context = new Inspector(mailItem) });
            }

            using (ZipFile zip = OnlyZip(mailItem, "a.zip"))
            {
                var contents = zip.Entries.OrderBy(e => e.FileName).Select(e => e.FileName + ": " + Read(e));
                // The first a.txt keeps its name and the later two become a (2).txt and a (3).txt;
                // the contents show each entry came from the matching attachment.
                Assert.Equal(new[] { "a (2).txt: content of 2", "a (3).txt: content of 3", "a.txt: content of 0", "b.txt: content of 1" }, contents);
            }
        }

        [Fact]
        public void MessageWithoutAttachmentsIsLeftAsItIs()
        {
            var mailItem = new MailItem();

            // With nothing to zip, no zip may be attached.
            AddIn.Ribbon().zipNoPassword_Click(new RibbonControl { Id = "ZipNoPassword", Context = new Inspector(mailItem) });

            Assert.Equal(0, mailItem.Attachments.Count);
        }

        [Theory]
        [InlineData("zipNoPassword_Click")]
        [InlineData("zipContextMenu_Click")]
        [InlineData("zipWithPassword_Click")]
        [InlineData("zipWithPasswordContextMenu_Click")]
        public void OtherContextChangesNothing(string callback)
        {
            var mailItem = AddIn.Message("a.txt", "b.txt");
            var ribbon = AddIn.Ribbon();

            // An Explorer is neither an Inspector nor an AttachmentSelection; invoking by name
            // lets one theory cover all four callbacks.
            ribbon.GetType().GetMethod(callback).Invoke(ribbon, new object[] { new RibbonControl { Context = new Explorer() } });

            Assert.Equal(new[] { "a.txt", "b.txt" }, mailItem.Attachments.Cast<Attachment>().Select(a => a.FileName));
        }
    }
}
