using System;
using System.Collections.Concurrent;
using System.Windows.Forms;
using System.Xml.Linq;

namespace LanraTo
{
    public partial class SistemaCodigoArchivo : IDisposable
    {
        private XElement FindSceneByName(XElement parent, string sceneName)
        {
            // Descendants searches all nesting depths in document order, so the first matching
            // scene wins over any duplicates.
            foreach (var scene in parent.Descendants("Scene"))
            {
                var nameElement = scene.Element("Name");
                // Only the stored name is trimmed; sceneName is compared as given,
                // case-sensitively, so callers must pass it without surrounding whitespace.
                if (nameElement != null && nameElement.Value.Trim() == sceneName)
                {
                    return scene;
                }
            }
            return null;
        }

        /// <summary>
        /// Stops handling the tree page's messages, so the web view can be handed to the next
        /// project.
        /// </summary>
        public void Dispose()
        {
            if (webView2.CoreWebView2 != null)
            {
                webView2.CoreWebView2.WebMessageReceived -= mensajeRecibido;
            }
        }
    }
}
