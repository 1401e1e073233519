// Stand-in for WatiN, which no registry serves here: a browser object that fetches pages over
// HTTP (so it goes through http_proxy) and answers the program's queries on the parsed page with
// HtmlAgilityPack. Only the members the program calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using HtmlAgilityPack;
using WatiN.Core.Constraints;
using WatiN.Core.DialogHandlers;

namespace WatiN.Core.Constraints
{
    /// <summary>Picks elements: those that match, then the one at Index (all when Index is -1).</summary>
    public class Constraint
    {
        internal Func<HtmlNode, bool> Match = node => true;
        internal int Index = -1;

        internal IEnumerable<HtmlNode> Pick(IEnumerable<HtmlNode> nodes)
        {
            nodes = nodes.Where(Match);
            return Index < 0 ? nodes : nodes.Skip(Index).Take(1);
        }
    }
}

namespace WatiN.Core.DialogHandlers
{
    /// <summary>Pages fetched here raise no dialogs, so there is nothing to close.</summary>
    public class DialogWatcher
    {
        public bool CloseUnhandledDialogs { get; set; }
    }
}

namespace WatiN.Core
{
    public static class Settings
    {
        /// <summary>Seconds a page fetch may take.</summary>
        public static int WaitForCompleteTimeOut { get; set; } = 30;
        /// <summary>
        /// Nothing in this stub reads this, unlike WatiN, which waits up to this many seconds for
        /// an element to appear before failing.
        /// </summary>
        public static int WaitUntilExistsTimeOut { get; set; } = 30;
    }

    public static class Find
    {
        public static Constraint Any { get { return new Constraint(); } }
        public static Constraint First() { return ByIndex(0); }
        public static Constraint ByIndex(int index) { return new Constraint { Index = index }; }
        public static Constraint ById(string id) { return By("id", id); }
        public static Constraint ByTitle(string title) { return By("title", title); }
        public static Constraint ByClass(string classname) { return ByClass(classname, false); }

        /// <summary>Matches elements that carry every class of the given (space separated) list.</summary>
        public static Constraint ByClass(string classname, bool ignoreCase)
        {
            var comparer = ignoreCase ? StringComparer.OrdinalIgnoreCase : StringComparer.Ordinal;
            string[] wanted = classname.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            return new Constraint { Match = node => wanted.All(c => node.GetAttributeValue("class", "").Split(' ').Contains(c, comparer)) };
        }

        private static Constraint By(string attribute, string value)
        {
            return new Constraint { Match = node => node.GetAttributeValue(attribute, null) == value };
        }
    }

    /// <summary>Finds elements below a node of the page.</summary>
    public abstract class ElementContainer
    {
        internal abstract HtmlNode Root { get; }
        internal abstract Browser Owner { get; }

        /// <summary>A node's text, entities decoded and white space folded.</summary>
        internal static string Folded(HtmlNode node) { return Regex.Replace(HtmlEntity.DeEntitize(node.InnerText), @"\s+", " ").Trim(); }

        internal IEnumerable<HtmlNode> Select(Constraint constraint, params string[] tags)
        {
            return Root == null ? Enumerable.Empty<HtmlNode>() : constraint.Pick(Root.Descendants().Where(n => tags.Contains(n.Name)));
        }

        internal T One<T>(Constraint constraint, params string[] tags) where T : Element, new()
        {
            return Element.Wrap<T>(Select(constraint, tags).FirstOrDefault(), Owner);
        }

        public DivCollection Divs { get { return new DivCollection(Select(Find.Any, "div"), Owner); } }
        public SpanCollection Spans { get { return new SpanCollection(Select(Find.Any, "span"), Owner); } }
        public Div Div(Constraint constraint) { return One<Div>(constraint, "div"); }
        public Para Para(Constraint constraint) { return One<Para>(constraint, "p"); }
        public TableCell TableCell(Constraint constraint) { return One<TableCell>(constraint, "td"); }
        public List List(Constraint constraint) { return One<List>(constraint, "ul", "ol"); }
        public Link Link(Constraint constraint) { return One<Link>(constraint, "a"); }
        public Image Image(Constraint constraint) { return One<Image>(constraint, "img"); }
        public TextField TextField(Constraint constraint) { return One<TextField>(constraint, "input", "textarea"); }
        public Button Button(Constraint constraint) { return One<Button>(constraint, "input", "button"); }
    }

    public class Element : ElementContainer
    {
        internal HtmlNode Node;
        internal Browser Browser;
        internal override HtmlNode Root { get { return Node; } }
        internal override Browser Owner { get { return Browser; } }

        internal static T Wrap<T>(HtmlNode node, Browser owner) where T : Element, new()
        {
            return new T { Node = node, Browser = owner };
        }

        public bool Exists { get { return Node != null; } }

        public string Name { get { return GetAttributeValue("name"); } }

        /// <summary>The element's text, entities decoded and white space folded.</summary>
        public string Text { get { return Folded(Found); } }

        public string OuterText { get { return Text; } }

        public string GetAttributeValue(string attributeName)
        {
            string value = Found.GetAttributeValue(attributeName, null);
            return value == null ? null : HtmlEntity.DeEntitize(value);
        }

        internal HtmlNode Found
        {
            get
            {
                // Throws at once when the query matched nothing, whereas WatiN first waits up to
                // WaitUntilExistsTimeOut for the element to appear.
                if (Node == null) throw new ElementNotFoundException();
                return Node;
            }
        }

        internal string AbsoluteAttribute(string attributeName)
        {
            string value = GetAttributeValue(attributeName);
            return value == null ? null : new Uri(new Uri(Browser.Url), value).AbsoluteUri;
        }
    }

    public class ElementNotFoundException : Exception
    {
        public ElementNotFoundException() : base("No element matched the query.") { }
    }

    public class Div : Element { }
    public class Span : Element { }
    public class Para : Element { }
    public class TableCell : Element { }
    public class ListItem : Element { }

    public class List : Element
    {
        public ListItemCollection ListItems { get { return new ListItemCollection(Found.Elements("li"), Browser); } }
    }

    public class Link : Element
    {
        public string Url { get { return AbsoluteAttribute("href"); } }
    }

    public class Image : Element
    {
        public string Alt { get { return GetAttributeValue("alt"); } }
        public string Src { get { return AbsoluteAttribute("src"); } }
    }

    public class TextField : Element
    {
        public string Value
        {
            get { return GetAttributeValue("value"); }
            // Sets the attribute on the parsed page, which Button.Click reads when it builds the
            // query; unlike WatiN, nothing is typed into a live page and no key or change events
            // fire.
            set { Found.SetAttributeValue("value", value); }
        }
    }

    /// <summary>Clicking submits the enclosing form as a GET with its named fields.</summary>
    public class Button : Element
    {
        public void Click()
        {
            // A button outside any form makes First throw InvalidOperationException, where WatiN
            // would simply click it.
            HtmlNode form = Found.Ancestors("form").First();
            var fields = form.Descendants("input").Concat(form.Descendants("textarea"))
                .Where(f => f.GetAttributeValue("name", null) != null && f.GetAttributeValue("type", "text") != "submit")
                .Select(f => Uri.EscapeDataString(f.GetAttributeValue("name", "")) + "=" + Uri.EscapeDataString(HtmlEntity.DeEntitize(f.GetAttributeValue("value", ""))));
            string action = new Uri(new Uri(Browser.Url), HtmlEntity.DeEntitize(form.GetAttributeValue("action", ""))).GetLeftPart(UriPartial.Path);
            Browser.GoTo(action + "?" + string.Join("&", fields));
        }
    }

    public class ElementCollection<T> : IEnumerable<T> where T : Element, new()
    {
        private readonly List<T> items;
        private readonly Browser owner;

        internal ElementCollection(IEnumerable<HtmlNode> nodes, Browser owner)
        {
            this.owner = owner;
            items = nodes.Select(n => Element.Wrap<T>(n, owner)).ToList();
        }

        public int Count { get { return items.Count; } }
        public T this[int index] { get { return items[index]; } }
        public IEnumerator<T> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

        internal IEnumerable<HtmlNode> Where(Constraint constraint)
        {
            return constraint.Pick(items.Select(i => i.Node));
        }

        internal Browser Owner { get { return owner; } }
    }

    public class DivCollection : ElementCollection<Div>
    {
        internal DivCollection(IEnumerable<HtmlNode> nodes, Browser owner) : base(nodes, owner) { }
        public DivCollection Filter(Constraint constraint) { return new DivCollection(Where(constraint), Owner); }
    }

    public class SpanCollection : ElementCollection<Span>
    {
        internal SpanCollection(IEnumerable<HtmlNode> nodes, Browser owner) : base(nodes, owner) { }
        public SpanCollection Filter(Constraint constraint) { return new SpanCollection(Where(constraint), Owner); }
    }

    public class ListItemCollection : ElementCollection<ListItem>
    {
        internal ListItemCollection(IEnumerable<HtmlNode> nodes, Browser owner) : base(nodes, owner) { }
    }

    /// <summary>A browser: GoTo fetches the page (following redirects) and parses it.</summary>
    public abstract class Browser : ElementContainer
    {
        private volatile HtmlDocument document;
        private string url = "about:blank";

        internal override HtmlNode Root { get { return document?.DocumentNode; } }
        internal override Browser Owner { get { return this; } }

        public DialogWatcher DialogWatcher { get; } = new DialogWatcher();

        public string Url { get { return url; } }

        public string Title { get { return Root?.Descendants("title").FirstOrDefault()?.InnerText.Trim() ?? ""; } }

        public string Text { get { return Root == null ? "" : Folded(Root); } }

        /// <summary>An address whose host can't be read lands, as in IE, on its DNS error page.</summary>
        public void GoTo(string address)
        {
            Uri target;
            if (!Uri.TryCreate(address, UriKind.Absolute, out target))
            {
                url = "res://ieframe.dll/dnserror.htm";
                document = new HtmlDocument();
                return;
            }
            var request = (HttpWebRequest)WebRequest.Create(target);
            request.Timeout = Settings.WaitForCompleteTimeOut * 1000;
            using (var response = (HttpWebResponse)request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                var page = new HtmlDocument();
                page.LoadHtml(reader.ReadToEnd());
                url = response.ResponseUri.AbsoluteUri;
                document = page;
            }
        }

        /// <summary>GoTo returns once the page is loaded, so there is nothing left to wait for.</summary>
        public void WaitForComplete() { }

        public void WaitUntilContainsText(string text)
        {
            // Checks the page once and throws System.TimeoutException at once, unlike WatiN, which
            // keeps checking until WaitUntilExistsTimeOut seconds pass and then throws its own
            // TimeoutException.
            if (!Text.Contains(text)) throw new TimeoutException("The page does not contain '" + text + "'.");
        }
    }

    public class IE : Browser
    {
        /// <summary>Starts loading the page and returns at once.</summary>
        public void GoToNoWait(string address)
        {
            ThreadPool.QueueUserWorkItem(state => { try { GoTo(address); } catch (WebException) { } });
        }
    }
}
