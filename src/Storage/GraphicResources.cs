/*
 * Hosts a full-window WebView2 browser that, on form load, starts its runtime and navigates to the
 * address in the StoreUrl app setting.
 */
using System;
using System.Configuration;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Windows.Forms;
using LanraTo;
using LanraTo.Storage;

namespace LanraTo.Storage
{
    public partial class GraphicResources: Form
    {
        public GraphicResources()
        {
            InitializeComponent();
        }
        private async void GraphicResources_Load(object sender, EventArgs e)
        {
            // Source is set only after this completes, so the browser core exists before
            // navigation.
            await webView21.EnsureCoreWebView2Async();
            webView21.Source = new Uri(ConfigurationManager.AppSettings["StoreUrl"]);
        }

    }
}
