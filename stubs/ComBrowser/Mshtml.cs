/*
 * STAND-IN for Internet Explorer's mshtml COM interop: not the real renderer. It holds only the
 * interfaces and members that UIPlus.SlientWebBrowser calls (and documentElement.outerHTML, through
 * which the example prints a page), over an HtmlAgilityPack document whose nodes are really removed.
 * Nothing is rendered and no script runs: execScript only records the code it is given.
 * Differences from MSHTML: collections are snapshots, not live; a missing HEAD or BODY is not added.
 */
using System.Collections.Generic;
using System.Linq;
using HtmlAgilityPack;

namespace mshtml
{
    public interface IHTMLDocument2
    {
        IHTMLWindow2 parentWindow { get; }
    }

    public interface IHTMLDocument3
    {
        IHTMLElementCollection getElementsByTagName(string v);
        IHTMLElement documentElement { get; }
    }

    public interface IHTMLWindow2
    {
        object execScript(string code, string language = "JScript");
    }

    public interface IHTMLElementCollection
    {
        int length { get; }
        object item(object name = null, object index = null);
    }

    public interface IHTMLElement
    {
        string outerHTML { get; }
    }

    public class HTMLDocumentClass : IHTMLDocument2, IHTMLDocument3
    {
        readonly HtmlDocument document = new HtmlDocument();
        readonly HTMLWindow2Class window = new HTMLWindow2Class();

        public HTMLDocumentClass(string html)
        {
            document.LoadHtml(html ?? "");
        }

        public IHTMLWindow2 parentWindow => window;

        public IHTMLElement documentElement =>
            HTMLGenericElementClass.Wrap(document.DocumentNode.ChildNodes.FirstOrDefault(n => n.NodeType == HtmlNodeType.Element));

        public IHTMLElementCollection getElementsByTagName(string v) =>
            new HTMLElementCollectionClass(document.DocumentNode.Descendants(v.ToLowerInvariant()).ToList());
    }

    /// <summary>The page window. There is no script engine: each execScript call is kept in ExecutedScripts.</summary>
    public class HTMLWindow2Class : IHTMLWindow2
    {
        public List<string> ExecutedScripts { get; } = new List<string>();

        public object execScript(string code, string language = "JScript")
        {
            ExecutedScripts.Add(code);
            return null;
        }
    }

    /// <summary>Elements of one tag name in document order, taken when getElementsByTagName was called.</summary>
    public class HTMLElementCollectionClass : IHTMLElementCollection
    {
        readonly List<HtmlNode> nodes;

        public HTMLElementCollectionClass(List<HtmlNode> nodes)
        {
            this.nodes = nodes;
        }

        public int length => nodes.Count;

        /// <summary>An integer name is the zero-based index; a missing name takes the first element.</summary>
        public object item(object name = null, object index = null)
        {
            int i = name is int n ? n : 0;
            return i >= 0 && i < nodes.Count ? HTMLGenericElementClass.Wrap(nodes[i]) : null;
        }
    }

    public class HTMLGenericElementClass : IHTMLElement
    {
        protected HtmlNode node;

        public string outerHTML => node.OuterHtml;

        /// <summary>Removes the element from its document; with fDeep false its children stay in its place.</summary>
        public void removeNode(bool fDeep)
        {
            node.ParentNode?.RemoveChild(node, !fDeep);
        }

        internal static HTMLGenericElementClass Wrap(HtmlNode node)
        {
            if (node == null) return null;
            HTMLGenericElementClass element;
            switch (node.Name)
            {
                case "object": element = new HTMLObjectElementClass(); break;
                case "embed": element = new HTMLEmbedClass(); break;
                case "iframe": element = new HTMLIFrameClass(); break;
                case "script": element = new HTMLScriptElementClass(); break;
                case "link": element = new HTMLLinkElementClass(); break;
                case "style": element = new HTMLStyleElementClass(); break;
                case "head": element = new HTMLHeadElementClass(); break;
                default: element = new HTMLGenericElementClass(); break;
            }
            element.node = node;
            return element;
        }
    }

    public class HTMLObjectElementClass : HTMLGenericElementClass { }
    public class HTMLEmbedClass : HTMLGenericElementClass { }
    public class HTMLIFrameClass : HTMLGenericElementClass { }
    public class HTMLScriptElementClass : HTMLGenericElementClass { }
    public class HTMLLinkElementClass : HTMLGenericElementClass { }
    public class HTMLStyleElementClass : HTMLGenericElementClass { }
    public class HTMLHeadElementClass : HTMLGenericElementClass { }
}
