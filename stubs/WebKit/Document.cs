// Stands in for the page document of the "mono-webkit" engine (see WebBrowser.cs). It holds the page
// text and passes script calls to WebBrowser.RunScript. It is also its own root element, so that
// WinForms' DocumentText setter (documentElement.OuterHTML = text) loads a new page. There is no DOM:
// lookups return null.
using System;
using System.IO;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    public class Document : IDocument, IElement
    {
        readonly WebBrowser owner;
        public string Html = "";

        public Document(WebBrowser owner) { this.owner = owner; }

        public string InvokeScript(string script) => owner.RunScript(script);
        public void Write(string text) { Html += text; }
        public string OuterHTML { get => Html; set => owner.LoadHtml(value ?? ""); }
        public string InnerHTML { get => Html; set => Html = value ?? ""; }
        public string Url => owner.Url;
        public IElement DocumentElement => this;
        public IElement Body => this;
        public IDocument Owner => this;
        public NodeType Type => NodeType.Document;
        public string LocalName => "html";
        public string TagName => "HTML";

        // IDocument
        public IAttribute CreateAttribute(string name) => null;
        public IElement CreateElement(string tagName) => null;
        public IElement GetElementById(string id) => null;
        public IElement GetElement(int x, int y) => null;
        public IElementCollection GetElementsByTagName(string id) => null;
        public IElement Active => null;
        public IElementCollection Anchors => null;
        public IElementCollection Applets => null;
        public IElementCollection Forms => null;
        public IElementCollection Images => null;
        public IElementCollection Links => null;
        public IDocumentType DocType => null;
        public IDOMImplementation Implementation => null;
        public IStylesheetList Stylesheets => null;
        public IWindow Window => null;
        public string Domain => "";
        public string ActiveLinkColor { get; set; }
        public string Background { get; set; }
        public string BackColor { get; set; }
        public string Charset { get; set; } = "UTF-8";
        public string Cookie { get; set; }
        public string ForeColor { get; set; }
        public string LinkColor { get; set; }
        public string Title { get; set; } = "";
        public string VisitedLinkColor { get; set; }
        public event EventHandler LoadStopped;

        // INode
        public INode InsertBefore(INode newChild, INode refChild) => null;
        public INode ReplaceChild(INode newChild, INode oldChild) => null;
        public INode RemoveChild(INode child) => null;
        public INode AppendChild(INode child) => null;
        public void FireEvent(string eventName) { }
        public void AttachEventHandler(string eventName, EventHandler handler) { }
        public void DetachEventHandler(string eventName, EventHandler handler) { }
        public void AttachEventHandler(string eventName, Delegate handler) { }
        public void DetachEventHandler(string eventName, Delegate handler) { }
        public IAttributeCollection Attributes => null;
        public INodeList ChildNodes => null;
        public INode FirstChild => null;
        public INode LastChild => null;
        public INode Next => null;
        public INode Parent => null;
        public INode Previous => null;
        public string Value { get; set; }
        public IntPtr AccessibleObject => IntPtr.Zero;
        public event NodeEventHandler Click, DoubleClick, KeyDown, KeyPress, KeyUp, MouseDown, MouseEnter,
            MouseLeave, MouseMove, MouseOver, MouseUp, OnFocus, OnBlur;

        // IElement
        public IElement AppendChild(IElement child) => null;
        public void Blur() { }
        public void Focus() { }
        public bool HasAttribute(string name) => false;
        public string GetAttribute(string name) => "";
        public void SetAttribute(string name, string value) { }
        public void ScrollIntoView(bool alignWithTop) { }
        public IElementCollection All => null;
        public IElementCollection Children => null;
        public IElement OffsetParent => null;
        public int ClientWidth => 0;
        public int ClientHeight => 0;
        public int ScrollHeight => 0;
        public int ScrollWidth => 0;
        public int OffsetHeight => 0;
        public int OffsetWidth => 0;
        public int OffsetLeft => 0;
        public int OffsetTop => 0;
        public int ScrollLeft { get; set; }
        public int ScrollTop { get; set; }
        public string InnerText { get; set; }
        public string OuterText { get; set; }
        public string Style { get; set; }
        public int TabIndex { get; set; }
        public bool Disabled { get; set; }
        public Stream ContentStream => null;
    }
}
