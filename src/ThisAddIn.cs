/*
 * Hands Office a new ZipAttachmentsRibbon each time the base class's RequestService asks for the
 * ribbon.
 */
namespace Valritec.OfficeAddins.Outlook
{
    public partial class ThisAddIn
    {
        protected override Microsoft.Office.Core.IRibbonExtensibility CreateRibbonExtensibilityObject()
        {
            return new ZipAttachmentsRibbon();
        }
    }
}
