// Stand-in for Internet Explorer's document (mshtml): the members HtmlLib calls, on a small tree of elements.
using System.Collections.Generic;

namespace mshtml
{
    public interface IHTMLDOMNode
    {
        IHTMLDOMNode appendChild(IHTMLDOMNode newChild);
    }

    public interface IHTMLElement
    {
    }

    public interface IHTMLElementCollection
    {
        object item(object name, object index);
    }

    public interface IHTMLScriptElement
    {
        string type { get; set; }
        string text { get; set; }
    }

    public interface IHTMLStyleElement
    {
        string type { get; set; }
        IHTMLStyleSheet styleSheet { get; }
    }

    public interface IHTMLStyleSheet
    {
        string cssText { get; set; }
    }

    public interface DispHTMLHeadElement : IHTMLDOMNode
    {
    }

    public interface HTMLHeadElement : DispHTMLHeadElement
    {
    }

    public interface DispHTMLDocument
    {
        IHTMLElementCollection getElementsByTagName(string v);
        IHTMLElement createElement(string eTag);
    }

    public interface HTMLDocument : DispHTMLDocument
    {
    }

    public class HTMLDocumentClass : HTMLDocument, IHTMLDOMNode
    {
        Element page = new Element { tagName = "#document" };

        public IHTMLElementCollection getElementsByTagName(string v)
        {
            ElementCollection found = new ElementCollection();
            // Tag names must match exactly and the result is a snapshot in this stub, whereas
            // mshtml ignores case, treats "*" as every element and returns a live collection.
            page.Find(v, found);
            return found;
        }

        public IHTMLElement createElement(string eTag)
        {
            return new Element { tagName = eTag };
        }

        public IHTMLDOMNode appendChild(IHTMLDOMNode newChild)
        {
            return page.appendChild(newChild);
        }
    }

    class Element : IHTMLElement, HTMLHeadElement, IHTMLScriptElement, IHTMLStyleElement, IHTMLStyleSheet
    {
        public string tagName;
        Element parent;
        List<Element> children = new List<Element>();

        public string type { get; set; }
        public string text { get; set; }
        public string cssText { get; set; }

        public IHTMLStyleSheet styleSheet
        {
            get { return tagName == "style" && InPage ? this : null; }
        }

        bool InPage
        {
            get { return tagName == "#document" || parent != null && parent.InPage; }
        }

        public IHTMLDOMNode appendChild(IHTMLDOMNode newChild)
        {
            // Unlike the DOM appendChild, which first detaches a node from its old parent, this
            // stub leaves a reattached element listed under its previous parent too.
            Element child = (Element)newChild;
            child.parent = this;
            children.Add(child);
            return child;
        }

        public void Find(string tag, List<Element> found)
        {
            foreach (Element child in children)
            {
                if (child.tagName == tag)
                {
                    found.Add(child);
                }
                child.Find(tag, found);
            }
        }
    }

    class ElementCollection : List<Element>, IHTMLElementCollection
    {
        public object item(object name, object index)
        {
            int i = (int)index;
            return i < Count ? this[i] : null;
        }
    }
}
