// Stand-in for the Office, Outlook and VSTO assemblies (office.dll, Microsoft.Office.Interop.Outlook,
// Microsoft.Office.Tools), which no registry serves: only the members that the add-in and the Outlook
// stand-in call. Messages and attachments work on real files; plain classes stand where Office has
// interfaces that the add-in does not implement itself.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Office.Core
{
    public interface IRibbonExtensibility
    {
        string GetCustomUI(string RibbonID);
    }

    public interface IRibbonUI
    {
    }

    public interface IRibbonControl
    {
        string Id { get; }
        object Context { get; }
    }
}

namespace Microsoft.Office.Interop.Outlook
{
    public class Attachment
    {
        private readonly byte[] _content;

        /// <summary>
        /// Like Outlook, the message keeps its own copy of the file's bytes.
        /// </summary>
        public Attachment(string path)
        {
            PathName = path;
            FileName = System.IO.Path.GetFileName(path);
            _content = File.ReadAllBytes(path);
        }

        public string FileName { get; }
        public string PathName { get; }

        public void SaveAsFile(string Path)
        {
            File.WriteAllBytes(Path, _content);
        }
    }

    public class Attachments : IEnumerable
    {
        private readonly List<Attachment> _items = new List<Attachment>();

        public int Count
        {
            get { return _items.Count; }
        }

        public Attachment Add(string Source)
        {
            var attachment = new Attachment(Source);
            _items.Add(attachment);
            return attachment;
        }

        /// <summary>
        /// Index is 1-based, as in Outlook.
        /// </summary>
        public void Remove(int Index)
        {
            _items.RemoveAt(Index - 1);
        }

        public IEnumerator GetEnumerator()
        {
            return _items.GetEnumerator();
        }
    }

    public class MailItem
    {
        public Attachments Attachments { get; } = new Attachments();
    }

    public class Inspector
    {
        public Inspector(object currentItem)
        {
            CurrentItem = currentItem;
        }

        public object CurrentItem { get; }
    }

    public class AttachmentSelection
    {
        public AttachmentSelection(object parent)
        {
            Parent = parent;
        }

        public object Parent { get; }
    }

    public class Explorer
    {
    }
}

namespace Microsoft.Office.Tools
{
    public class Factory
    {
        public Ribbon.RibbonFactory GetRibbonFactory()
        {
            return new Ribbon.RibbonFactory();
        }
    }
}

namespace Microsoft.Office.Tools.Ribbon
{
    public class RibbonFactory
    {
    }

    /// <summary>
    /// Holds the Ribbon Designer ribbons of each window; the stand-in has none, so every window's
    /// collection is this same empty one.
    /// </summary>
    public class RibbonCollectionBase
    {
        public RibbonCollectionBase(RibbonFactory factory)
        {
        }

        protected T GetRibbonContextCollection<T>(object context) where T : RibbonCollectionBase
        {
            return (T)this;
        }
    }
}

namespace Microsoft.Office.Tools.Outlook
{
    public class Factory : Microsoft.Office.Tools.Factory
    {
    }

    public interface IFormRegion
    {
    }

    public class FormRegionCollectionBase : System.Collections.ObjectModel.ReadOnlyCollection<IFormRegion>
    {
        public FormRegionCollectionBase(IList<IFormRegion> list) : base(list)
        {
        }
    }

    /// <summary>
    /// Base of an Outlook add-in's ThisAddIn; the VSTO runtime asks it for its services.
    /// </summary>
    public abstract class OutlookAddInBase
    {
        /// <summary>
        /// The add-in's form regions; the stand-in loads none.
        /// </summary>
        public IList<IFormRegion> GetFormRegions()
        {
            return new List<IFormRegion>();
        }

        public object GetFormRegions(Microsoft.Office.Interop.Outlook.Explorer explorer, Type collectionType)
        {
            return Activator.CreateInstance(collectionType, GetFormRegions());
        }

        public object GetFormRegions(Microsoft.Office.Interop.Outlook.Inspector inspector, Type collectionType)
        {
            return Activator.CreateInstance(collectionType, GetFormRegions());
        }

        /// <summary>
        /// Office asks for the ribbon by the GUID of IRibbonExtensibility; other services are null.
        /// </summary>
        public object RequestService(Guid serviceGuid)
        {
            if (serviceGuid == typeof(Microsoft.Office.Core.IRibbonExtensibility).GUID)
            {
                return CreateRibbonExtensibilityObject();
            }
            return null;
        }

        protected virtual Microsoft.Office.Core.IRibbonExtensibility CreateRibbonExtensibilityObject()
        {
            return null;
        }
    }
}
