// Stand-in for the WebView2 package (Microsoft Edge's browser control, Windows only; a renderer).
// It renders nothing. It holds only the members LanraTo calls, keeps the last page and address it
// was given and every script it was asked to run, where a test can read them, and delivers a
// message as the page would with CoreWebView2.PostWebMessageFromPage.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2Settings
    {
        public bool AreDefaultContextMenusEnabled { get; set; } = true;
        public bool AreBrowserAcceleratorKeysEnabled { get; set; } = true;
    }

    public class CoreWebView2EnvironmentOptions
    {
        public string AdditionalBrowserArguments { get; set; }
    }

    public class CoreWebView2Environment
    {
        public string BrowserExecutableFolder { get; private set; }
        public string UserDataFolder { get; private set; }
        public CoreWebView2EnvironmentOptions Options { get; private set; }

        public static Task<CoreWebView2Environment> CreateAsync(string browserExecutableFolder = null, string userDataFolder = null, CoreWebView2EnvironmentOptions options = null)
        {
            return Task.FromResult(new CoreWebView2Environment
            {
                BrowserExecutableFolder = browserExecutableFolder,
                UserDataFolder = userDataFolder,
                Options = options
            });
        }
    }

    public class CoreWebView2WebMessageReceivedEventArgs : EventArgs
    {
        public CoreWebView2WebMessageReceivedEventArgs(string source, string webMessageAsJson)
        {
            Source = source;
            WebMessageAsJson = webMessageAsJson;
        }

        public string Source { get; }
        public string WebMessageAsJson { get; }

        /// <summary>As in WebView2: the text when the page posted a string, else ArgumentException.</summary>
        public string TryGetWebMessageAsString()
        {
            if (new JavaScriptSerializer().DeserializeObject(WebMessageAsJson) is string text)
                return text;
            throw new ArgumentException("The message posted is not a string.");
        }
    }

    public class CoreWebView2
    {
        public CoreWebView2(CoreWebView2Environment environment) { Environment = environment; }

        public CoreWebView2Environment Environment { get; }
        public CoreWebView2Settings Settings { get; } = new CoreWebView2Settings();
        /// <summary>The last page given with NavigateToString (null after a Navigate).</summary>
        public string DocumentText { get; private set; }
        public string Source { get; private set; } = "about:blank";
        /// <summary>Every script given to ExecuteScriptAsync, oldest first.</summary>
        public List<string> ExecutedScripts { get; } = new List<string>();

        public event EventHandler<CoreWebView2WebMessageReceivedEventArgs> WebMessageReceived;

        public void NavigateToString(string htmlContent)
        {
            DocumentText = htmlContent;
            Source = "about:blank";
        }

        public void Navigate(string uri)
        {
            DocumentText = null;
            Source = uri;
        }

        public Task<string> ExecuteScriptAsync(string javaScript)
        {
            ExecutedScripts.Add(javaScript);
            return Task.FromResult("null");
        }

        /// <summary>
        /// Delivers what the page would post with window.chrome.webview.postMessage, given as
        /// JSON: a posted string is a JSON string literal, a posted object is a JSON object.
        /// </summary>
        public void PostWebMessageFromPage(string webMessageAsJson)
        {
            WebMessageReceived?.Invoke(this, new CoreWebView2WebMessageReceivedEventArgs(Source, webMessageAsJson));
        }
    }
}

namespace Microsoft.Web.WebView2.WinForms
{
    public class CoreWebView2CreationProperties
    {
        public string BrowserExecutableFolder { get; set; }
        public string UserDataFolder { get; set; }
    }

    public class WebView2 : Control, ISupportInitialize
    {
        private Uri source;

        public bool AllowExternalDrop { get; set; } = true;
        public CoreWebView2CreationProperties CreationProperties { get; set; }
        public Color DefaultBackgroundColor { get; set; } = Color.White;
        public double ZoomFactor { get; set; } = 1.0;

        [Browsable(false)]
        public CoreWebView2 CoreWebView2 { get; private set; }

        public Uri Source
        {
            get { return source; }
            set
            {
                source = value;
                CoreWebView2?.Navigate(value.ToString());
            }
        }

        public async Task EnsureCoreWebView2Async(CoreWebView2Environment environment = null)
        {
            if (CoreWebView2 != null)
                return;
            CoreWebView2 = new CoreWebView2(environment ?? await CoreWebView2Environment.CreateAsync());
            if (source != null)
                CoreWebView2.Navigate(source.ToString());
        }

        public void NavigateToString(string htmlContent)
        {
            if (CoreWebView2 == null)
                throw new InvalidOperationException("CoreWebView2 is not initialized yet.");
            CoreWebView2.NavigateToString(htmlContent);
        }

        public Task<string> ExecuteScriptAsync(string script)
        {
            if (CoreWebView2 == null)
                throw new InvalidOperationException("CoreWebView2 is not initialized yet.");
            return CoreWebView2.ExecuteScriptAsync(script);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
