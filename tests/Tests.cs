/*
 * Checks the library against the mshtml element tree. Page builds a document holding an html
 * element, with or without a head, and each injection test then finds the added script or style by
 * tag name. The tests expect one script of type text/javascript or one style of type text/css per
 * call, and nothing at all when there is no head. The tracking and panel tests need no page. The
 * configuration test deletes two values under the current user's registry key, so the defaults are
 * read, and it writes real registry values.
 */
using System.Collections.Generic;
using HTML;
using Microsoft.Win32;
using mshtml;
using TalleVio;
using Xunit;

namespace Tests
{
    public class LibraryTests
    {
        static HTMLDocumentClass Page(bool withHead)
        {
            HTMLDocumentClass doc = new HTMLDocumentClass();
            IHTMLDOMNode html = doc.appendChild((IHTMLDOMNode)doc.createElement("html"));
            if (withHead)
            {
                html.appendChild((IHTMLDOMNode)doc.createElement("head"));
            }
            return doc;
        }

        [Fact]
        public void InjectScriptAddsOneScriptToTheHead()
        {
            HTMLDocumentClass doc = Page(true);
            HtmlLib.injectScript(doc, "go();");
            IHTMLScriptElement script = (IHTMLScriptElement)doc.getElementsByTagName("script").item(null, 0);
            Assert.Equal("text/javascript", script.type);
            Assert.Equal("go();", script.text);
            // Because item returns null past the end of the collection, a null at index 1 shows
            // that exactly one script was added.
            Assert.Null(doc.getElementsByTagName("script").item(null, 1));
        }

        [Fact]
        public void InjectStyleAddsOneStyleToTheHead()
        {
            HTMLDocumentClass doc = Page(true);
            HtmlLib.injectStyle(doc, "a{}");
            IHTMLStyleElement style = (IHTMLStyleElement)doc.getElementsByTagName("style").item(null, 0);
            Assert.Equal("text/css", style.type);
            // styleSheet is non-null only when the style sits under the document, so this also
            // confirms that the element was attached to the page.
            Assert.Equal("a{}", style.styleSheet.cssText);
            Assert.Null(doc.getElementsByTagName("style").item(null, 1));
        }

        [Fact]
        public void NothingIsAddedToAPageWithoutAHead()
        {
            HTMLDocumentClass doc = Page(false);
            HtmlLib.injectScript(doc, "go();");
            HtmlLib.injectStyle(doc, "a{}");
            Assert.Null(doc.getElementsByTagName("script").item(null, 0));
            Assert.Null(doc.getElementsByTagName("style").item(null, 0));
        }

        [Fact]
        public void PanelJavascriptSparesTheGivenIdAndHidesThePanel()
        {
            string js = HtmlFactory.buildPanelJavascript("cf-x");
            Assert.Contains("if (element.id != 'cf-x') {", js);
            Assert.Contains("document.getElementById('cf-panel').style.display='none';", js);
        }

        [Fact]
        public void TrackingSkipsRepeatedAndRelatedDomainsAndKeepsTheLastThree()
        {
            TalleVioTracking tracking = new TalleVioTracking();
            foreach (string domain in new[] { "www.a.com", "a.com", "b.org", "www.a.com", "c.net", "x.b.org", "d.io" })
            {
                tracking.Add(domain);
            }
            Assert.Equal(new List<string> { "b.org", "c.net", "d.io" }, tracking.History);
        }
    }

    public class ConfigurationTests
    {
        [Fact]
        public void SettingsAreKeptInTheRegistry()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\TalleVio\\IEAddon"))
            {
                key.DeleteValue("extensions.tallevio.show.on.page.coupon.box.highlight", false);
                key.DeleteValue("extensions.tallevio.version", false);
            }
            // Once both values are deleted, the highlight setting is expected to default to true.
            // The test restores it to true afterwards but leaves SavedVersion set to "test".
            Assert.True(Configuration.ShowOnPageCouponBoxHighlight);
            Configuration.ShowOnPageCouponBoxHighlight = false;
            Assert.False(Configuration.ShowOnPageCouponBoxHighlight);
            Configuration.ShowOnPageCouponBoxHighlight = true;
            Configuration.SavedVersion = "test";
            Assert.Equal("test", Configuration.SavedVersion);
        }
    }
}
