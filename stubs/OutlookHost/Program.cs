// Stand-in for Outlook and the VSTO runtime: loads the add-in as they do, shows one of its controls on a
// new message that holds the given files, and presses it.
// Usage: OutlookHost.exe <ribbon id> <control id> <file>...
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Outlook;

namespace OutlookHost
{
    class RibbonUI : IRibbonUI
    {
    }

    class RibbonControl : IRibbonControl
    {
        public string Id { get; set; }
        public object Context { get; set; }
    }

    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("Usage: OutlookHost.exe <ribbon id> <control id> <file>...");
                return 2;
            }
            // The VSTO runtime creates the entry point that the add-in's manifest names.
            var addIn = (Microsoft.Office.Tools.Outlook.OutlookAddInBase)Activator.CreateInstance(
                Type.GetType("Valritec.OfficeAddins.Outlook.ThisAddIn, ZipAttachments", true),
                new Microsoft.Office.Tools.Outlook.Factory());
            var ribbon = (IRibbonExtensibility)addIn.RequestService(typeof(IRibbonExtensibility).GUID);
            string customUI = ribbon.GetCustomUI(args[0]);
            if (string.IsNullOrEmpty(customUI))
            {
                Console.WriteLine("The add-in gives no custom UI to " + args[0] + ".");
                return 1;
            }
            XElement root = XDocument.Parse(customUI).Root;
            Call(ribbon, (string)root.Attribute("onLoad"), new RibbonUI());
            XElement element = root.Descendants().FirstOrDefault(e => (string)e.Attribute("id") == args[1]);
            if (element == null)
            {
                Console.WriteLine("The custom UI of " + args[0] + " has no control " + args[1] + ".");
                return 1;
            }

            var mailItem = new MailItem();
            foreach (string file in args.Skip(2))
            {
                mailItem.Attachments.Add(Path.GetFullPath(file));
            }
            // A context-menu entry gets the selected attachments, a ribbon button its window.
            bool inContextMenu = element.Ancestors(root.Name.Namespace + "contextMenu").Any();
            var control = new RibbonControl
            {
                Id = args[1],
                Context = inContextMenu ? (object)new AttachmentSelection(mailItem) : new Inspector(mailItem),
            };
            Console.WriteLine("Label: " + (Call(ribbon, (string)element.Attribute("getLabel"), control) ?? (string)element.Attribute("label")));
            var image = (System.Drawing.Image)Call(ribbon, (string)element.Attribute("getImage"), control);
            Console.WriteLine("Image: " + (image == null ? "none" : image.Width + "x" + image.Height));
            Call(ribbon, (string)element.Attribute("onAction"), control);

            Console.WriteLine("Attachments: " + mailItem.Attachments.Count);
            foreach (Attachment attachment in mailItem.Attachments)
            {
                Console.WriteLine(attachment.FileName + "\t" + attachment.PathName);
            }
            return 0;
        }

        /// <summary>
        /// Calls a callback by the name that the custom UI gives it, as Office does; no name, no call.
        /// </summary>
        static object Call(object ribbon, string callback, object argument)
        {
            if (callback == null)
            {
                return null;
            }
            return ribbon.GetType().GetMethod(callback).Invoke(ribbon, new[] { argument });
        }
    }
}
