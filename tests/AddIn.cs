using System.IO;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Outlook;
using Valritec.OfficeAddins.Outlook;

// The add-in and its dialog share process-wide state (Globals, Storage, open forms).
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ZipAttachments.Tests
{
    class RibbonControl : IRibbonControl
    {
        public string Id { get; set; }
        public object Context { get; set; }
    }

    /// <summary>
    /// The add-in as Outlook loads it; Globals.ThisAddIn can be set once per process, so all tests
    /// share one.
    /// </summary>
    static class AddIn
    {
        public static readonly ThisAddIn Loaded = new ThisAddIn(new Microsoft.Office.Tools.Outlook.Factory());

        public static ZipAttachmentsRibbon Ribbon()
        {
            return (ZipAttachmentsRibbon)Loaded.RequestService(typeof(IRibbonExtensibility).GUID);
        }

        /// <summary>
        /// A new message with one attachment for each name, each file holding "content of " and its
        /// position.
        /// </summary>
        public static MailItem Message(params string[] fileNames)
        {
            var mailItem = new MailItem();
            for (int i = 0; i < fileNames.Length; i++)
            {
                string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
                string path = Path.Combine(folder, fileNames[i]);
                File.WriteAllText(path, "content of " + i);
                mailItem.Attachments.Add(path);
            }
            return mailItem;
        }
    }
}
