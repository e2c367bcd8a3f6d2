namespace Valritec.OfficeAddins.Outlook
{
    using System;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class ThisAddIn : global::Microsoft.Office.Tools.Outlook.OutlookAddInBase
    {

        public ThisAddIn(global::Microsoft.Office.Tools.Outlook.Factory factory)
        {
            Globals.Factory = factory;
            Globals.ThisAddIn = this;
        }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal sealed partial class Globals
    {

        private static global::Microsoft.Office.Tools.Outlook.Factory _factory;

        private static ThisAddIn _ThisAddIn;

        private Globals()
        {
        }

        internal static ThisAddIn ThisAddIn
        {
            get
            {
                return _ThisAddIn;
            }
            set
            {
                if ((_ThisAddIn == null))
                {
                    _ThisAddIn = value;
                }
                else
                {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static global::Microsoft.Office.Tools.Outlook.Factory Factory
        {
            get
            {
                return _factory;
            }
            set
            {
                if ((_factory == null))
                {
                    _factory = value;
                }
                else
                {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        private static ThisRibbonCollection _ThisRibbonCollection;
        
        internal static ThisRibbonCollection Ribbons
        {
            get
            {
                if ((_ThisRibbonCollection == null))
                {
                    _ThisRibbonCollection = new ThisRibbonCollection(((global::Microsoft.Office.Tools.Factory)(_factory)).GetRibbonFactory());
                }
                return _ThisRibbonCollection;
            }
        }

        private static ThisFormRegionCollection _ThisFormRegionCollection;

        internal static ThisFormRegionCollection FormRegions
        {
            get
            {
                if ((_ThisFormRegionCollection == null))
                {
                    _ThisFormRegionCollection = new ThisFormRegionCollection(ThisAddIn.GetFormRegions());
                }
                return _ThisFormRegionCollection;
            }
        }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal sealed class ThisRibbonCollection : global::Microsoft.Office.Tools.Ribbon.RibbonCollectionBase
    {
        
        internal ThisRibbonCollection(global::Microsoft.Office.Tools.Ribbon.RibbonFactory factory) : 
        base(factory)
        {
        }
        
        internal ThisRibbonCollection this[global::Microsoft.Office.Interop.Outlook.Inspector inspector]
        {
            get
            {
                return this.GetRibbonContextCollection<ThisRibbonCollection>(inspector);
            }
        }

        internal ThisRibbonCollection this[global::Microsoft.Office.Interop.Outlook.Explorer explorer]
        {
            get
            {
                return this.GetRibbonContextCollection<ThisRibbonCollection>(explorer);
            }
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal sealed class ThisFormRegionCollection : global::Microsoft.Office.Tools.Outlook.FormRegionCollectionBase
    {
        
        public ThisFormRegionCollection(System.Collections.Generic.IList<global::Microsoft.Office.Tools.Outlook.IFormRegion> list) : 
                base(list)
        {
        }

        internal WindowFormRegionCollection this[global::Microsoft.Office.Interop.Outlook.Explorer explorer]
        {
            get
            {
                return ((WindowFormRegionCollection)(Globals.ThisAddIn.GetFormRegions(explorer, typeof(WindowFormRegionCollection))));
            }
        }

        internal WindowFormRegionCollection this[global::Microsoft.Office.Interop.Outlook.Inspector inspector]
        {
            get
            {
                return ((WindowFormRegionCollection)(Globals.ThisAddIn.GetFormRegions(inspector, typeof(WindowFormRegionCollection))));
            }
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal sealed class WindowFormRegionCollection : global::Microsoft.Office.Tools.Outlook.FormRegionCollectionBase
    {
        
        public WindowFormRegionCollection(System.Collections.Generic.IList<global::Microsoft.Office.Tools.Outlook.IFormRegion> list) : 
                base(list)
        {
        }

    }
}
