/*
 * Supplies Outlook's ribbon and attachment context menu with their custom UI XML and handles the
 * callbacks, which compress a mail's attachments into one zip that replaces them. Office first
 * asks GetCustomUI for the XML, then calls Ribbon_Load and the public callbacks, passing each one
 * an IRibbonControl. The click handlers find the MailItem either from an inspector window or from
 * an attachment selection, then hand its Attachments to one shared DotNetZipZipper. The password
 * variants first run ZipWithPasswordForm to get a file name and a password.
 */
using Valritec.OfficeAddins.Outlook.libs;
using Valritec.OfficeAddins.Outlook.forms;
using System.IO;
using System.Reflection;
using Office = Microsoft.Office.Core;

namespace Valritec.OfficeAddins.Outlook
{
    [System.Runtime.InteropServices.ComVisible(true)]
    public class ZipAttachmentsRibbon : Office.IRibbonExtensibility
    {
        private Microsoft.Office.Core.IRibbonUI ribbon;
        /// <summary>
        /// One zipper serves every click on this ribbon object, so every archive it builds goes
        /// under the same per-instance temporary folder.
        /// </summary>
        private readonly DotNetZipZipper _zipper = new DotNetZipZipper();

        public ZipAttachmentsRibbon()
        {
        }

        /// <summary>
        /// Only the mail compose window and the main explorer get the XML; any other ribbon ID
        /// receives an empty string and gets no controls. The argument is the fully qualified
        /// manifest resource name, and if that resource is missing this returns null.
        /// </summary>
        public string GetCustomUI(string ribbonID)
        {
            string result = string.Empty;
            switch (ribbonID)
            {
                case "Microsoft.Outlook.Mail.Compose":
                case "Microsoft.Outlook.Explorer":
                    result = GetResourceText("Valritec.OfficeAddins.Outlook.ZipAttachmentContextMenu.xml");
                    break;
            }
            return result;
        }

        #region Event Handlers

        public void Ribbon_Load(Microsoft.Office.Core.IRibbonUI ribbonUI)
        {
            this.ribbon = ribbonUI;
        }

        /// <summary>
        /// Only an inspector whose current item is a mail yields a MailItem. An explorer, any other
        /// context or a non-mail item gives null, and the callers then do nothing.
        /// </summary>
        private Microsoft.Office.Interop.Outlook.MailItem GetMailItem(Office.IRibbonControl control)
        {
            if (control.Context is Microsoft.Office.Interop.Outlook.Inspector inspector)
            {
                if (inspector.CurrentItem is Microsoft.Office.Interop.Outlook.MailItem item) { return item; }
            }
            return null;
        }

        public void zipNoPassword_Click(Office.IRibbonControl control)
        {
            Microsoft.Office.Interop.Outlook.MailItem mailItem = GetMailItem(control);
            if (mailItem != null)
            {
                // No count check is needed here because ZipAttachments returns early when there
                // are no attachments.
                _zipper.ZipAttachments(mailItem.Attachments);
            }
        }

        public void zipWithPassword_Click(Office.IRibbonControl control)
        {
            Microsoft.Office.Interop.Outlook.MailItem mailItem = GetMailItem(control);
            if (mailItem != null)
            {
                ZipMailItemAttachmentsWithPassword(mailItem);
            }
        }

        private void ZipMailItemAttachmentsWithPassword(Microsoft.Office.Interop.Outlook.MailItem mailItem)
        {
            // With no attachments the dialog is never shown, and a cancelled dialog leaves the
            // mail unchanged.
            if (mailItem.Attachments != null && mailItem.Attachments.Count > 0)
            {
                string defaultZipFileName = _zipper.GetDefaultZipFileName(mailItem.Attachments);
                using (var form = new ZipWithPasswordForm(defaultZipFileName))
                {
                    if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        _zipper.ZipAttachments(mailItem.Attachments, form.GetZipFileName(), form.GetPassword());
                    }
                }
            }
        }
        public void zipWithPasswordContextMenu_Click(Office.IRibbonControl control)
        {
            // Right-clicking attachments passes an AttachmentSelection whose Parent is the item
            // that holds them. The whole Attachments collection of that mail is zipped, not only
            // the selected ones.
            if (control.Context is Microsoft.Office.Interop.Outlook.AttachmentSelection context)
            {
                if (context.Parent is Microsoft.Office.Interop.Outlook.MailItem mailItem)
                {
                    ZipMailItemAttachmentsWithPassword(mailItem);
                }
            }
        }

        public void zipContextMenu_Click(Office.IRibbonControl control)
        {
            if (control.Context is Microsoft.Office.Interop.Outlook.AttachmentSelection context)
            {
                if (context.Parent is Microsoft.Office.Interop.Outlook.MailItem mailItem)
                {
                    _zipper.ZipAttachments(mailItem.Attachments);
                }
            }
        }
        #endregion

        #region Ribbon Callbacks
        //Create callback methods here. For more information about adding callback methods, visit http://go.microsoft.com/fwlink/?LinkID=271226

        public System.Drawing.Bitmap GetCompressIcon(Office.IRibbonControl control)
        {
            // Returns a new Bitmap built from the resource image on each call.
            return new System.Drawing.Bitmap(Properties.Resources.IconCompress);
        }

        public string GetLabel(Office.IRibbonControl control)
        {
            // The label is chosen by the control's Id, and an unknown Id gets an empty label.
            switch (control.Id)
            {
                case "AttachmentZip": return Properties.Resources.LabelZipAll;
                case "AttachmentWithPasswordZip": return Properties.Resources.LabelZipAllWithPassword;
                default: return "";
            }
        }

        #endregion

        #region Helpers
        private static string GetResourceText(string resourceName)
        {
            Assembly asm = Assembly.GetExecutingAssembly();
            string[] resourceNames = asm.GetManifestResourceNames();
            for (int i = 0; i < resourceNames.Length; ++i)
            {
                // Names are compared case-insensitively and the first match wins; when nothing
                // matches, the method returns null.
                if (string.Compare(resourceName, resourceNames[i], System.StringComparison.OrdinalIgnoreCase) == 0)
                {
                    using (StreamReader resourceReader = new StreamReader(asm.GetManifestResourceStream(resourceNames[i])))
                    {
                        if (resourceReader != null)
                        {
                            return resourceReader.ReadToEnd();
                        }
                    }
                }
            }
            return null;
        }
        #endregion
    }
}
