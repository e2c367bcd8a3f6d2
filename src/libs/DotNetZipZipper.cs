/*
 * Packs all attachments of an Outlook item into one zip file and replaces the attachments with it.
 * Each attachment is saved in a fresh GUID subfolder of this instance's temporary folder. That
 * subfolder is zipped, with a password if one is given, and the zip is written into the instance
 * folder. The subfolder is then deleted and the old attachments are replaced by the zip. The
 * instance folder is named with its creation time in UTC to the millisecond, and it collects every
 * zip this object makes until CleanUp deletes it.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Ionic.Zip;
using Microsoft.Office.Interop.Outlook;
using Exception = System.Exception;

namespace Valritec.OfficeAddins.Outlook.libs
{
    class DotNetZipZipper
    {
        private readonly string TempFolderName = "";

        public DotNetZipZipper()
        {
            TempFolderName = "MailAttachmentZipperValritec_" + DateTime.UtcNow.ToString("yyyyMMddHHmmssfff");
        }
        private string GetTempPath()
        {
            return Path.Combine(Path.GetTempPath(), TempFolderName);
        }

        public void CleanUp()
        {
            Directory.Delete(GetTempPath(), true);
        }

        private string AppendNumberToFileName(string filename, int number)
        {
            return string.Format("{0} ({1}){2}", Path.GetFileNameWithoutExtension(filename), number, Path.GetExtension(filename));
        }

        /// <summary>
        /// The name comes from the first attachment; for example, report.pdf gives report.zip. With
        /// no attachments it is empty.
        /// </summary>
        public string GetDefaultZipFileName(Attachments attachments)
        {
            if(attachments.Count == 0) { return ""; } 
            string firstFileName = "";
            foreach (Attachment attachment in attachments)
            {
                firstFileName = attachment.FileName;
                break;
            }
            return Path.GetFileNameWithoutExtension(firstFileName) + ".zip";
        }

        public void ZipAttachments(Attachments attachments, string zipFilename = "", string password = "")
        {
            if (attachments.Count == 0) return;

            using (ZipFile zipFile = new ZipFile())
            {
                // DotNetZip applies Password to entries added after it is set, so it is assigned
                // before AddDirectory. An empty password leaves the archive unencrypted.
                if (!string.IsNullOrEmpty(password))
                {
                    zipFile.Password = password;
                }
                string tempFolderPath = Path.Combine(GetTempPath(), Guid.NewGuid().ToString());
                Directory.CreateDirectory(tempFolderPath);
                var tempFileNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

                foreach (Attachment attachment in attachments)
                {
                    var fileName = attachment.FileName;
                    // A name already used in this archive, in any case, is saved as e.g.
                    // "report (2).pdf" instead of overwriting the earlier file.
                    if (!tempFileNames.Add(attachment.FileName))
                    {
                        // Numbering always starts from the original name. For example, a.pdf,
                        // A.pdf and a.pdf are saved as a.pdf, A (2).pdf and a (3).pdf, because a
                        // (2).pdf clashes with A (2).pdf when case is ignored.
                        int fileNameNumber = 2;
                        do { fileName = AppendNumberToFileName(attachment.FileName, fileNameNumber++); }
                        while (!tempFileNames.Add(fileName));
                    }
                    attachment.SaveAsFile(Path.Combine(tempFolderPath, fileName));
                }
                zipFile.AddDirectory(tempFolderPath);
                var zipFilePath = Path.Combine(GetTempPath(), string.IsNullOrWhiteSpace(zipFilename) ? GetDefaultZipFileName(attachments) : zipFilename);
                if (!zipFilePath.EndsWith(".zip")) { zipFilePath += ".zip"; }
                zipFile.Save(zipFilePath);

                Directory.Delete(tempFolderPath, true);
                // Attachments is indexed from 1, and removing from the last index down keeps the
                // lower indices valid while the collection shrinks.
                for (int i = attachments.Count; i > 0; i--) attachments.Remove(i);
                attachments.Add(zipFilePath);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool all)
        {
            if (all) CleanUp();
        }
    }
}
