using mshtml;

namespace HTML
{
    public class HtmlLib
    {

        public static void injectScript(HTMLDocument doc, string js)
        {
            
            HTMLHeadElement head = (HTMLHeadElement)((DispHTMLDocument)doc).getElementsByTagName("head").item(null, 0);

            if (head != null)
            {
                IHTMLScriptElement element = (IHTMLScriptElement)((DispHTMLDocument)doc).createElement("script");
                element.type = "text/javascript";
                element.text = js;
                ((DispHTMLHeadElement)head).appendChild((IHTMLDOMNode)element);
            }
        }

        public static void injectStyle(HTMLDocument doc, string style)
        {
            HTMLHeadElement head = (HTMLHeadElement)((DispHTMLDocument)doc).getElementsByTagName("head").item(null, 0);

            if (head != null)
            {
                IHTMLStyleElement element = (IHTMLStyleElement)((DispHTMLDocument)doc).createElement("style");
                element.type = "text/css";
                ((DispHTMLHeadElement)head).appendChild((IHTMLDOMNode)element);
                if (element.styleSheet != null)
                {
                    element.styleSheet.cssText = style;
                }
            }
        }
    }
}
