/*
 * Adds a script or style element to the first head element of an MSHTML document, so JavaScript
 * can be run or CSS applied inside the page; both methods do nothing when the document has no
 * head.
 */
using mshtml;

namespace HTML
{
    public class HtmlLib
    {

        public static void injectScript(HTMLDocument doc, string js)
        {
            
            HTMLHeadElement head = (HTMLHeadElement)doc.getElementsByTagName("head").item(null, 0);

            if (head != null)
            {
                IHTMLScriptElement element = (IHTMLScriptElement)doc.createElement("script");
                element.type = "text/javascript";
                element.text = js;
                head.appendChild((IHTMLDOMNode)element);
            }
        }

        public static void injectStyle(HTMLDocument doc, string style)
        {
            HTMLHeadElement head = (HTMLHeadElement)doc.getElementsByTagName("head").item(null, 0);

            if (head != null)
            {
                IHTMLStyleElement element = (IHTMLStyleElement)doc.createElement("style");
                element.type = "text/css";
                // The CSS is written through styleSheet.cssText only after the element is
                // attached, and only if styleSheet is non-null; otherwise the style element stays
                // empty.
                head.appendChild((IHTMLDOMNode)element);
                if (element.styleSheet != null)
                {
                    element.styleSheet.cssText = style;
                }
            }
        }
    }
}
