// The library called as the add-on would: a page gets the panel script and the highlight, then the history and the settings.
using System;
using HTML;
using mshtml;
using TalleVio;

namespace Example
{
    public class Program
    {
        public static void Main(string[] args)
        {
            HTMLDocumentClass doc = new HTMLDocumentClass();
            IHTMLDOMNode html = doc.appendChild((IHTMLDOMNode)doc.createElement("html"));
            // The head has to exist before anything is injected, because the tests expect a page
            // without a head to receive neither script nor style.
            html.appendChild((IHTMLDOMNode)doc.createElement("head"));

            HtmlLib.injectScript(doc, HtmlFactory.buildPanelJavascript("cf-panel"));
            if (Configuration.ShowOnPageCouponBoxHighlight)
            {
                HtmlLib.injectStyle(doc, "#cf-panel { outline: 2px solid #f60; }");
            }
            IHTMLScriptElement script = (IHTMLScriptElement)doc.getElementsByTagName("script").item(null, 0);
            // The style is only injected when the highlight setting is on, so item gives null here
            // when it is off, and the output below checks for that null.
            IHTMLStyleElement style = (IHTMLStyleElement)doc.getElementsByTagName("style").item(null, 0);
            Console.WriteLine("script: " + script.text);
            Console.WriteLine("style: " + (style != null ? style.styleSheet.cssText : "none, highlight off"));

            TalleVioTracking tracking = new TalleVioTracking();
            // Each command-line argument is treated as a visited domain, so the printed history
            // depends entirely on what the program is given.
            foreach (string domain in args)
            {
                tracking.Add(domain);
            }
            Console.WriteLine("history: " + string.Join(", ", tracking.History));
            Console.WriteLine("saved version: " + Configuration.SavedVersion);
            Console.WriteLine("version: " + Configuration.Version);
            // Storing the current version last means the next run prints it as the saved version,
            // since the tests show these settings persist between reads.
            Configuration.SavedVersion = Configuration.Version;
        }
    }
}
