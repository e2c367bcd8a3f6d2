/*
 * Checks the ribbon the loaded add-in hands out. A contact window gets no custom UI, while the
 * main window and a compose window share one XML. Each callback the XML names must exist, and the
 * labels and the 32-pixel icon width are checked.
 */
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace ZipAttachments.Tests
{
    public class StartTests
    {
        [Fact]
        public void AddInHandsOutRibbonWithItsCustomUIAndCallbacks()
        {
            var ribbon = AddIn.Ribbon();

            Assert.Equal("", ribbon.GetCustomUI("Microsoft.Outlook.Contact"));
            Assert.Equal(ribbon.GetCustomUI("Microsoft.Outlook.Explorer"), ribbon.GetCustomUI("Microsoft.Outlook.Mail.Compose"));
            var customUI = XDocument.Parse(ribbon.GetCustomUI("Microsoft.Outlook.Mail.Compose"));
            // Takes onLoad, onAction and every get-prefixed attribute; Distinct counts a callback
            // shared by several controls once.
            var callbacks = customUI.Descendants().SelectMany(e => e.Attributes())
                .Where(a => a.Name == "onLoad" || a.Name.LocalName.StartsWith("get") || a.Name == "onAction")
                .Select(a => a.Value).Distinct().ToList();
            Assert.Equal(7, callbacks.Count);
            // Each name must resolve as a public method, the way the host looks callbacks up and
            // invokes them.
            Assert.All(callbacks, name => Assert.NotNull(ribbon.GetType().GetMethod(name)));

            Assert.Equal("Zip all attachments", ribbon.GetLabel(new RibbonControl { Id = "AttachmentZip" }));
            Assert.Equal("Zip all attachments with password", ribbon.GetLabel(new RibbonControl { Id = "AttachmentWithPasswordZip" }));
            Assert.Equal(32, ribbon.GetCompressIcon(new RibbonControl()).Width);
        }
    }
}
