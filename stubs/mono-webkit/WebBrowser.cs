// Stand-in for Internet Explorer's engine inside WebBrowser (none can be had under Mono here): a plain
// engine that loads a page's text from its server, raises the load events on the control's thread so
// that WebBrowser.Document and DocumentCompleted work, and answers Document.InvokeScript by checking that
// the loaded page defines the named function and writing one line to standard output. No rendering, no
// JavaScript.
using System;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    public class WebBrowser : IWebBrowser, INavigation, IDocument
    {
        private Control control;
        private string url = "about:blank";
        private string html = "";

        public bool Load(IntPtr handle, int width, int height)
        {
            this.control = Control.FromHandle(handle);
            return true;
        }

        public void Go(string url)
        {
            ThreadPool.QueueUserWorkItem(state =>
            {
                string text;
                try
                {
                    text = new WebClient { Encoding = Encoding.UTF8 }.DownloadString(url);
                }
                catch (System.Exception e)
                {
                    text = e.Message;
                }
                this.control.BeginInvoke((MethodInvoker)(() =>
                {
                    this.url = url;
                    this.html = text;
                    this.LoadStarted?.Invoke(this, new LoadStartedEventArgs(url, ""));
                    this.LoadCommited?.Invoke(this, new LoadCommitedEventArgs(url));
                    this.LoadFinished?.Invoke(this, new LoadFinishedEventArgs(url));
                }));
            });
        }

        /// <summary>
        /// The flags are ignored here, whereas a real engine applies them to the load.
        /// </summary>
        public void Go(string url, LoadFlags flags) => this.Go(url);
        public void Reload() => this.Go(this.url);
        /// <summary>
        /// The option is ignored, so every reload downloads the page again.
        /// </summary>
        public void Reload(ReloadOption option) => this.Go(this.url);

        /// <summary>Takes the form "eval ('Name(arguments)');" that HtmlDocument.InvokeScript gives.</summary>
        public string InvokeScript(string script)
        {
            Match call = Regex.Match(script, @"^eval \('(\w+)\((.*)\)'\);$");
            string page = this.url.Substring(this.url.LastIndexOf('/') + 1);
            string name = call.Groups[1].Value;
            Console.WriteLine(this.html.Contains("function " + name + "(")
                ? page + ": " + name + "(" + call.Groups[2].Value + ")"
                : page + ": no function " + name);
            // This always returns null, whereas a real engine returns the script's result.
            return null;
        }

        public string Url => this.url;
        public IDocument Document => this;
        public INavigation Navigation => this;
        public bool Initialized => this.control != null;
        /// <summary>
        /// The value is only stored and has no effect on loading.
        /// </summary>
        public bool Offline { get; set; }

        public void Shutdown() { }
        public void FocusIn(FocusOption focus) { }
        public void FocusOut() { }
        public void Activate() { }
        public void Deactivate() { }
        public void Resize(int width, int height) { }

        public event NodeEventHandler KeyDown, KeyPress, KeyUp, MouseClick, MouseDoubleClick, MouseDown,
            MouseEnter, MouseLeave, MouseMove, MouseUp, Click, DoubleClick, MouseOver, OnFocus, OnBlur;
        public event EventHandler Focus, LoadStopped;
        public event CreateNewWindowEventHandler CreateNewWindow;
        public event AlertEventHandler Alert;
        public event LoadStartedEventHandler LoadStarted;
        public event LoadCommitedEventHandler LoadCommited;
        public event ProgressChangedEventHandler ProgressChanged;
        public event LoadFinishedEventHandler LoadFinished;
        public event StatusChangedEventHandler StatusChanged;
        public event SecurityChangedEventHandler SecurityChanged;
        public event ContextMenuEventHandler ContextMenuShown;
        public event NavigationRequestedEventHandler NavigationRequested;

        // Not needed by the program: every other member is unsupported.
        private static NotSupportedException No => new NotSupportedException();
        public void Render(byte[] data) => throw No;
        public void Render(string html) => throw No;
        public void Render(string html, string uri, string contentType) => throw No;
        public void ExecuteScript(string script) => throw No;
        public IWindow Window => throw No;
        public bool Back() => throw No;
        public bool Forward() => throw No;
        public void Home() => throw No;
        public void Stop() => throw No;
        public void Go(int index) => throw No;
        public void Go(int index, bool relative) => throw No;
        public bool CanGoBack => throw No;
        public bool CanGoForward => throw No;
        public int HistoryCount => throw No;
        public IAttribute CreateAttribute(string name) => throw No;
        public IElement CreateElement(string tagName) => throw No;
        public IElement GetElementById(string id) => throw No;
        public IElement GetElement(int x, int y) => throw No;
        public IElementCollection GetElementsByTagName(string id) => throw No;
        public void Write(string text) => throw No;
        public IElement Active => throw No;
        public string ActiveLinkColor { get => throw No; set => throw No; }
        public IElementCollection Anchors => throw No;
        public IElementCollection Applets => throw No;
        public string Background { get => throw No; set => throw No; }
        public string BackColor { get => throw No; set => throw No; }
        public IElement Body => throw No;
        public string Charset { get => throw No; set => throw No; }
        public string Cookie { get => throw No; set => throw No; }
        public IElement DocumentElement => throw No;
        public IDocumentType DocType => throw No;
        public string Domain => throw No;
        public string ForeColor { get => throw No; set => throw No; }
        public IElementCollection Forms => throw No;
        public IElementCollection Images => throw No;
        public IDOMImplementation Implementation => throw No;
        public string LinkColor { get => throw No; set => throw No; }
        public IElementCollection Links => throw No;
        public IStylesheetList Stylesheets => throw No;
        public string Title { get => throw No; set => throw No; }
        public string VisitedLinkColor { get => throw No; set => throw No; }
        public INode InsertBefore(INode newChild, INode refChild) => throw No;
        public INode ReplaceChild(INode newChild, INode oldChild) => throw No;
        public INode RemoveChild(INode child) => throw No;
        public INode AppendChild(INode child) => throw No;
        public void FireEvent(string eventName) => throw No;
        public void AttachEventHandler(string eventName, EventHandler handler) => throw No;
        public void DetachEventHandler(string eventName, EventHandler handler) => throw No;
        public void AttachEventHandler(string eventName, Delegate handler) => throw No;
        public void DetachEventHandler(string eventName, Delegate handler) => throw No;
        public IAttributeCollection Attributes => throw No;
        public INodeList ChildNodes => throw No;
        public INode FirstChild => throw No;
        public INode LastChild => throw No;
        public string LocalName => throw No;
        public INode Next => throw No;
        public IDocument Owner => throw No;
        public INode Parent => throw No;
        public INode Previous => throw No;
        public NodeType Type => throw No;
        public string Value { get => throw No; set => throw No; }
        public IntPtr AccessibleObject => throw No;
    }
}
