/*
 * Keeps an XML project manifest, stored at RUTA_MANAGER, in step with a folder tree on disk, and
 * drives several WebView2 panels that show the project tree, local assets and a helper page. Each
 * tree operation loads the XML and finds a Scene or Folder node by name, by Folder depth under its
 * Scene and, when creating, by the containing scene's name. It then changes and saves the document
 * and creates or moves the matching file or directory. That disk tree sits in a directory named
 * after the manifest file, beside it. The web panels post JSON {evento, valor} messages or bare
 * code strings. The handlers update the shared path fields ruta and rutaAssets, rebuild the panel
 * HTML, and reload it with NavigateToString.
 */
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.XPath;
using LanraTo.HTML;
using static LanraTo.Login;
using TextBox = System.Windows.Forms.TextBox;

namespace LanraTo
{
    public partial class Inicio : Form
    {
        /// <summary>
        /// Adds a folder or file under a parent node and creates it on disk too; if no parent
        /// matches, nothing changes. For example, with RUTA_MANAGER "C:\p\Juego.xml" and a parent
        /// chain Main &gt; Scripts, the disk parent is "C:\p\Juego\Main\Scripts". A new folder
        /// always gets a starter "NuevoArchivo.js" through a recursive call. The .Wait() calls
        /// block the calling (UI) thread until the physical creation finishes.
        /// </summary>
        private void CrearElementoEnXml(string parentFolderName, int parentFolderLevel, string newElementName, string tipoElemento, string escenaNombre)
        {
            string xmlFilePath = RUTA_MANAGER;

            string projectName = System.IO.Path.GetFileNameWithoutExtension(xmlFilePath);
            string basePath = System.IO.Path.Combine(
                System.IO.Path.GetDirectoryName(xmlFilePath),
                projectName);

            XDocument doc = XDocument.Load(xmlFilePath);

            // A Scene has level 0 here, since the depth count stops at Scene, and a Folder
            // directly inside a Scene has level 1. If two nodes share name, level and scene, the
            // first in document order wins.
            var parentFolder = doc.Descendants()
                .Where(e => (e.Name == "Scene" || e.Name == "Folder") &&
                      e.Element("Name")?.Value.Trim() == parentFolderName &&
                      ObtenerNivelDesdeScene(e) == parentFolderLevel &&
                      ObtenerNombreDeEscenaContenedora(e) == escenaNombre)
                .FirstOrDefault();

            if (parentFolder == null) return;

            // AncestorsAndSelf yields nearest first, so Reverse gives the root-first order that
            // the directory path needs. Nodes with no Name are dropped rather than adding empty
            // path segments.
            List<string> parentChain = parentFolder.AncestorsAndSelf()
                .Where(e => e.Name == "Scene" || e.Name == "Folder")
                .Reverse()
                .Select(e => e.Element("Name")?.Value.Trim())
                .Where(n => !string.IsNullOrEmpty(n))
                .ToList();

            string parentPhysicalPath = System.IO.Path.Combine(basePath, System.IO.Path.Combine(parentChain.ToArray()));
            // The name from GenerarNombreUnico, built against the parent's physical path, is used
            // for both the XML entry and the disk item, so the two stay matched.
            string uniqueName = GenerarNombreUnico(parentPhysicalPath, newElementName, tipoElemento);

            if (tipoElemento.Equals("folder", StringComparison.OrdinalIgnoreCase))
            {
                // The Folders container is reused when present, or created and attached first.
                XElement foldersContainer = parentFolder.Element("Folders") ?? parentFolder.AddAndGet(new XElement("Folders"));

                // New folders start open, with empty Classes and Folders containers, so later file
                // and folder additions find them directly.
                XElement newFolder = new XElement("Folder",
                    new XAttribute("state", "open"),
                    new XElement("Name", uniqueName),
                    new XElement("Classes"),
                    new XElement("Folders")
                );
                foldersContainer.Add(newFolder);
                // The save must happen before the recursive call below, because that call reloads
                // the XML from disk; without it the new folder would not be found and no starter
                // file would be made.
                doc.Save(xmlFilePath);

                CrearFisicamenteElemento(xmlFilePath, parentChain, uniqueName, "folder").Wait();
                // The new folder sits one level deeper in the same scene, so level + 1 with its
                // unique name locates it again.
                CrearElementoEnXml(uniqueName, parentFolderLevel + 1, "NuevoArchivo.js", "file", escenaNombre);
                return;
            }
            else if (tipoElemento.Equals("file", StringComparison.OrdinalIgnoreCase))
            {
                XElement classesContainer = parentFolder.Element("Classes");
                if (classesContainer == null)
                {
                    classesContainer = parentFolder.AddAndGet(new XElement("Classes"));
                }

                // A file is stored as a Class element whose text content is the file name, marked
                // with state "Show".
                XElement newFile = new XElement("Class", uniqueName);
                newFile.SetAttributeValue("state", "Show");
                classesContainer.Add(newFile);

                doc.Save(xmlFilePath);

                CrearFisicamenteElemento(xmlFilePath, parentChain, uniqueName, "file").Wait();
            }
        }

        /// <summary>
        /// The node itself counts if it is a Scene. With no Scene ancestor the result is "", which
        /// matches only an empty scene name in the lookup above.
        /// </summary>
        private string ObtenerNombreDeEscenaContenedora(XElement nodo)
        {
            XElement escenaPadre = nodo.AncestorsAndSelf("Scene").FirstOrDefault();
            return escenaPadre?.Element("Name")?.Value.Trim() ?? "";
        }

        /// <summary>
        /// Toggles the open/closed state of the first Folder, in document order and in any scene,
        /// whose name and depth both match. A missing state counts as "closed", so the first toggle
        /// opens it. Load or save errors are shown as a warning and the file is left unchanged.
        /// </summary>
        public void cambiarEstadoCarpeta(string nombreCarpeta, int nivel)
        {
            try
            {
                XDocument doc = XDocument.Load(RUTA_MANAGER);

                var carpetas = doc.Descendants("Folder").Where(f => f.Element("Name")?.Value.Trim() == nombreCarpeta).ToList();

                foreach (var carpeta in carpetas)
                {
                    int nivelCarpeta = ObtenerNivelDesdeScene(carpeta);

                    if (nivelCarpeta == nivel)
                    {
                        string estadoActual = carpeta.Attribute("state")?.Value ?? "closed";
                        string nuevoEstado = estadoActual == "open" ? "closed" : "open";
                        carpeta.SetAttributeValue("state", nuevoEstado);
                        doc.Save(RUTA_MANAGER);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Counts Folder elements from the node upward, the node included, and stops at the first
        /// Scene. For Scene &gt; Folders &gt; Folder A &gt; Folders &gt; Folder B, B gives 2, A
        /// gives 1 and the Scene gives 0. With no Scene above, every Folder up to the root is
        /// counted.
        /// </summary>
        private int ObtenerNivelDesdeScene(XElement node)
        {
            int nivel = 0;
            var current = node;

            while (current != null && current.Name != "Scene")
            {
                if (current.Name == "Folder")
                    nivel++;

                current = current.Parent;
            }

            return nivel;
        }

        /// <summary>
        /// Returns the names of Scene elements that enclose this scene, root first, without the
        /// scene's own name. The query is lazy and runs again on each enumeration.
        /// </summary>
        private IEnumerable<string> GetParentChainForScene(XElement scene)
        {
            return scene.Ancestors("Scene")
                        .Reverse()
                        .Select(s => s.Element("Name")?.Value.Trim() ?? "")
                        .Where(name => !string.IsNullOrEmpty(name));
        }

        /// <summary>
        /// Renames a folder or file in the manifest and on disk. The two branches read
        /// msg.parentChain differently: for a folder it is the chain of its parents only, while for
        /// a file it is the full chain ending with the containing node's name. An unknown
        /// elementType returns without saving.
        /// </summary>
        private void RenombrarElementoEnXml(UpdateFileMessage msg)
        {
            string xmlFilePath = RUTA_MANAGER;
            XDocument doc = XDocument.Load(xmlFilePath);
            string projectName = System.IO.Path.GetFileNameWithoutExtension(xmlFilePath);
            string basePath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(xmlFilePath), projectName);
            List<string> parentChain = new List<string>(msg.parentChain);

            if (msg.elementType.ToLower() == "folder")
            {
                // A folder matches when its name is oldName and its chain of Scene/Folder names,
                // minus its own, equals msg.parentChain. Without the chain check, same-named
                // folders elsewhere would clash.
                var folder = doc.Descendants("Folder")
                     .Where(f => f.Element("Name")?.Value.Trim() == msg.oldName)
                     .FirstOrDefault(f =>
                     {
                         List<string> currentChain = f.AncestorsAndSelf()
                             .Where(n => n.Name == "Scene" || n.Name == "Folder")
                             .Reverse()
                             .Select(n => n.Element("Name")?.Value.Trim())
                             .Where(name => !string.IsNullOrEmpty(name))
                             .ToList();
                         // Drops the folder's own name so that only its parents are compared.
                         if (currentChain.Count > 0)
                             currentChain.RemoveAt(currentChain.Count - 1);
                         return currentChain.SequenceEqual(msg.parentChain);
                     });

                if (folder == null) return;

                // For example, parentChain [Main, Scripts] with oldName "Util" gives
                // basePath\Main\Scripts\Util, and newPath differs only in the last segment.
                string oldPath = System.IO.Path.Combine(basePath,
                    System.IO.Path.Combine(msg.parentChain.Append(msg.oldName).ToArray()));
                string newPath = System.IO.Path.Combine(basePath,
                    System.IO.Path.Combine(msg.parentChain.Append(msg.newName).ToArray()));

                try
                {
                    // The move runs only when the source exists and the target does not, so an
                    // existing directory is never overwritten.
                    if (Directory.Exists(oldPath) && !Directory.Exists(newPath))
                    {
                        Directory.Move(oldPath, newPath);
                        // Keeps the selected-file path valid when that file lived inside the moved
                        // folder.
                        CarpetaRenombrada(oldPath, newPath);
                    }
                }
                catch (Exception ex)
                {
                    // A failed move leaves the XML as it was.
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The XML name changes when the directory was moved, and also when there was
                // nothing to move or the target already existed.
                folder.Element("Name").Value = msg.newName;
            }
            else if (msg.elementType.ToLower() == "file")
            {

                // A name shown with a " (...)" suffix is cut back to the stored name; for example
                // "main.js (2)" becomes "main.js". A parenthesis at index 0 is kept, since only
                // positive indexes trigger the cut.
                string searchOldName = msg.oldName;
                int indiceParentesis = searchOldName.IndexOf(" (");

                if (indiceParentesis > 0)
                {
                    searchOldName = searchOldName.Substring(0, indiceParentesis).Trim(); 
                }

                // Unlike the folder branch, this chain includes the matched node itself, so
                // msg.parentChain must end with msg.parentFolderName.
                var parentFolder = doc.Descendants()
                    .Where(e => (e.Name == "Scene" || e.Name == "Folder") && e.Element("Name")?.Value.Trim() == msg.parentFolderName &&
                        e.AncestorsAndSelf()
                         .Where(n => n.Name == "Scene" || n.Name == "Folder")
                         .Reverse()
                         .Select(n => n.Element("Name")?.Value.Trim())
                         .Where(name => !string.IsNullOrEmpty(name))
                         .SequenceEqual(msg.parentChain))
                    .FirstOrDefault();

                if (parentFolder == null) return;

                var classesContainer = parentFolder.Element("Classes");
                // The lookup compares trimmed Class text against the stripped name. A parent
                // without a Classes container yields null here, and the method ends.
                XElement fileElem = classesContainer?.Elements("Class")
                                     .FirstOrDefault(c => c.Value.Trim() == searchOldName);
                if (fileElem == null) return;

                // The file sits directly in the parent's directory, built from the same chain used
                // to find the parent node.
                string oldPath = System.IO.Path.Combine(basePath, System.IO.Path.Combine(msg.parentChain.ToArray()), searchOldName);
                string newPath = System.IO.Path.Combine(basePath, System.IO.Path.Combine(msg.parentChain.ToArray()), msg.newName);

                try
                {
                    if (System.IO.File.Exists(oldPath) && !System.IO.File.Exists(newPath))
                    {
                        System.IO.File.Move(oldPath, newPath);
                        // Si el archivo renombrado es el seleccionado actualizamos la ruta
                        if (string.Equals(ArchivoSeleccionadoRuta, oldPath, StringComparison.OrdinalIgnoreCase))
                            ArchivoSeleccionadoRuta = newPath;
                    }
                }
                catch (Exception ex)
                {
                    // A failed move leaves the XML as it was.
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }


                // Setting Value replaces the Class text; the state attribute is kept.
                fileElem.Value = msg.newName;
            }
            else
            {
                return;
            }
            // Both rename branches reach this single save, so the manifest is written only after
            // the disk step succeeded or was skipped.
            doc.Save(xmlFilePath);
        }

        // Si el archivo seleccionado está dentro de la carpeta renombrada actualizamos la ruta
        internal void CarpetaRenombrada(string rutaVieja, string rutaNueva)
        {
            // The separator is added so that a sibling such as "...\Scripts2\a.js" does not match
            // a renamed "...\Scripts". For example, "C:\p\Scripts\a.js" with "C:\p\Scripts"
            // renamed to "C:\p\Code" becomes "C:\p\Code\a.js".
            string prefijo = rutaVieja + System.IO.Path.DirectorySeparatorChar;
            if (ArchivoSeleccionadoRuta != null && ArchivoSeleccionadoRuta.StartsWith(prefijo, StringComparison.OrdinalIgnoreCase))
                ArchivoSeleccionadoRuta = System.IO.Path.Combine(rutaNueva, ArchivoSeleccionadoRuta.Substring(prefijo.Length));
        }

        private void panel32_Click(object sender, EventArgs e)
        {
            // Creates "NuevaCarpeta" under the last selected folder at its recorded level, within
            // the scene currently chosen in the combo box.
            CrearElementoEnXml(UltimaCarpetaSeleccionada, UltimoNivelCarpeta, "NuevaCarpeta", "folder", CB_listadoScenas.Text);
        }

        private void Inicio_SizeChanged(object sender, EventArgs e)
        {
            MENU.Refresh();
        }

        /// <summary>
        /// Applies the dark theme and rounded corners first, then awaits canvas, editor and dialog
        /// setup one after another, in that order.
        /// </summary>
        public async Task CargaTodo()
        {
            ApplyDarkThemeToMenuStrip();

            // Setting ToolStripManager.Renderer changes the renderer for every ToolStrip that uses
            // the manager's renderer, not only this form's menu.
            ToolStripManager.Renderer = new DarkMenuStripRenderer();

            // BORDE REDONDEADO, AJUSTAMOS VALORES PERSONALIZADOS
            ApplyRoundedCorners(panel2, 4, 4, 4, 4);
            ApplyRoundedCorners(MENU, 4, 4, 4, 4);
            ApplyRoundedCorners(CENTRO, 4, 4, 4, 4);
            ApplyRoundedCorners(panel11, 8, 8, 8, 8);
            ApplyRoundedCorners(panel15, 5, 10, 10, 10);

            ApplyRoundedCorners(panel16, 8, 1, 1, 8);

            ApplyRoundedCorners(panel23, 8, 1, 1, 8);
            ApplyRoundedCorners(panel21, 8, 1, 1, 8);
            ApplyRoundedCorners(panel19, 8, 1, 1, 8);
            ApplyRoundedCorners(panel26, 8, 1, 1, 8);
            ApplyRoundedCorners(panel25, 6, 6, 6, 6);
            ApplyRoundedCorners(panel28, 4, 4, 4, 4);

            // redondear H-Live
            ApplyRoundedCorners(HLive, 8, 8, 8, 8);

            // Each step is awaited before the next starts, so the editor setup can rely on a
            // finished canvas setup.
            await cargaCanvas();
            await cargaEditor();

            await instanciasDeVentanas();
        }

        /// <summary>
        /// Creates the project and scene dialogs bound to this form and passes each the current
        /// user name. The work is synchronous; the Task is already complete when it returns.
        /// </summary>
        private Task instanciasDeVentanas()
        {

            newProyect = new NewProyect(this);
            newProyect.setUserName(this.userName);

            newScene = new NewScene(this);
            newScene.setUserName(this.userName);

            return Task.CompletedTask;
        }

        private void Inicio_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The server stops first. The whole program is closed only when the owner is a Login
            // form; otherwise just this form closes.
            StopServer();
            if (this.Owner is Login login)
            {
                login.CierraPrograma();
            }
        }

        /// <summary>
        /// Sets up four WebView2 panels the same way: initialise, turn off the default context
        /// menus and browser shortcut keys, load generated HTML, and attach a message handler where
        /// the panel sends messages back. Each CoreWebView2 is used only after its InitializeAsync
        /// completes.
        /// </summary>
        private async Task InitializeTools()
        {
            await WebView2Manager.InitializeAsync(Propiedades);
            Propiedades.CoreWebView2.Settings.AreDefaultContextMenusEnabled = false;
            Propiedades.CoreWebView2.Settings.AreBrowserAcceleratorKeysEnabled = false;
            Propiedades.CoreWebView2.NavigateToString(GetHerramientasHtml());
            Propiedades.Visible = true;
            // The properties panel starts visible and the project file panel hidden.
            SistemaArchivos.Visible = false;


            await WebView2Manager.InitializeAsync(SistemaArchivos);
            SistemaArchivos.CoreWebView2.Settings.AreDefaultContextMenusEnabled = false;
            SistemaArchivos.CoreWebView2.Settings.AreBrowserAcceleratorKeysEnabled = false;
            // The project panel starts at the current ruta; later navigation changes ruta and
            // rebuilds this HTML.
            String html = await GetHerramientasSistemaDeArchivos(ruta);
            SistemaArchivos.CoreWebView2.NavigateToString(html);
            // Removing the handler before adding it keeps a repeated call from attaching it twice,
            // which would handle every message twice.
            SistemaArchivos.CoreWebView2.WebMessageReceived -= SistemaArchivos_WebMessageReceived;
            SistemaArchivos.CoreWebView2.WebMessageReceived += SistemaArchivos_WebMessageReceived;


            await WebView2Manager.InitializeAsync(SistemaArchivoLocal);
            SistemaArchivoLocal.CoreWebView2.Settings.AreDefaultContextMenusEnabled = false;
            SistemaArchivoLocal.CoreWebView2.Settings.AreBrowserAcceleratorKeysEnabled = false;
            // The assets panel starts at rutaAssets, the path that the local navigation handlers
            // below update.
            html = await GetHerramientasSistemaDeArchivosEnLocal(rutaAssets);
            SistemaArchivoLocal.CoreWebView2.NavigateToString(html);
            SistemaArchivoLocal.CoreWebView2.WebMessageReceived -= SistemaArchivoLocal_WebMessageReceived;
            SistemaArchivoLocal.CoreWebView2.WebMessageReceived += SistemaArchivoLocal_WebMessageReceived;


            await WebView2Manager.InitializeAsync(CodeCraft);
            CodeCraft.CoreWebView2.Settings.AreDefaultContextMenusEnabled = false;
            CodeCraft.CoreWebView2.Settings.AreBrowserAcceleratorKeysEnabled = false;
            html = await GetCodeCraft();
            CodeCraft.CoreWebView2.NavigateToString(html);
            CodeCraft.CoreWebView2.WebMessageReceived -= CodeCraft_WebMessageReceived;
            CodeCraft.CoreWebView2.WebMessageReceived += CodeCraft_WebMessageReceived;
        }

        /// <summary>
        /// Builds a fixed HTML page for the helper panel with Bootstrap CSS inlined. In this $@
        /// string every literal brace is doubled, as in CSS and the sample code; only
        /// {Bootstrap.GetBootstrapCSS2()} is interpolated.
        /// </summary>
        private async Task<string> GetCodeCraft()
        {
            return $@"<!DOCTYPE html>
                    <html>

                    <head>
                        <meta charset=""utf-8"">
                        <meta name=""viewport"" content=""width=device-width, initial-scale=1.0, shrink-to-fit=no"">
                        <title>utileria</title>
                        <style>
                            body {{
                                margin: 0;
                                padding: 0;
                            }}

                          
                        </style>

                        <style>
                            {Bootstrap.GetBootstrapCSS2()}
                        </style>
                    </head>

<body style=""width: 100%;height: 100%;min-height: 0px;background: #1f1f1f;"">
    <div class=""col-md-4 col-xl-9"" style=""padding-right: 3px;padding-left: 0px;padding-top: 0px;border-top-right-radius: 4px;border-top-left-radius: 4px;width: 100%;height: 100%;"">
        <div style=""background: #1f1f1f;width: 100%;height: 100%;border-top-left-radius: 4px;border-top-right-radius: 4px;padding-top: 2px;"">
            <div style=""width: 100%;height: 100%;background: var(--bs-body-color);"">
                <div style=""width: 100%;height: 100%;"">
                    <div style=""width: 100%;height: 100%;"">
                        <section style=""color: rgb(113,113,113);padding: 7px;width: 100%;height: 100%;background: #1f1f1f;min-height: 267px;max-height: none;border-radius: 5px;margin-top: 0px;padding-right: 0px;padding-left: 4px;padding-top: 2px;"">
                            <div class=""container scstyle-1 sc-overflow"" style=""width: 100%;height: 100%;padding: 0px;max-width: none;max-height: none;"">
                                <article style=""width: 100%;height: 100%;padding: 0px;"">
                                    <div class=""row"" style=""margin: 0px;width: 100%;height: 100%;"">
                                        <div class=""col"" style=""width: 100%;height: 100%;padding: 0px;background: #1f1f1f;padding-right: 2px;"">
                                            <div class=""d-lg-flex justify-content-lg-start align-items-lg-center justify-content-xxl-start align-items-xxl-start"" style=""width: 100%;height: auto;background: #4d575f;margin-top: 1px;padding: 4px;margin-bottom: -2px;border-radius: 3px;padding-bottom: 0px;"">
                                                <div class=""row d-xxl-flex justify-content-xxl-center align-items-xxl-center"" style=""width: 100%;margin: 0px;height: 57px;"">
                                                    <div class=""col-xxl-12 d-xxl-flex justify-content-xxl-start align-items-xxl-center"" style=""padding-right: 0px;padding-left: 0px;margin-bottom: 3px;width: 100%;height: auto;"">
                                                        <div id=""item-1"" class=""d-flex d-lg-flex flex-column justify-content-md-center align-items-md-center justify-content-lg-start align-items-lg-start"" style=""height: 56px;background: #1f1f1f;width: 100%;border-radius: 2px;padding: 2px;padding-right: 0px;padding-top: 0px;""><label class=""form-label d-flex d-sm-flex d-md-flex justify-content-end justify-content-sm-end justify-content-md-end align-items-md-center"" style=""margin: 0px;font-size: 12px;color: var(--bs-dark-border-subtle);height: auto;width: 100%;margin-bottom: 5px;padding-left: 2px;padding-right: 4px;"">Carlos Ruiz</label><input class=""border-0 shadow-none focus-ring d-lg-flex justify-content-lg-center align-items-lg-center"" type=""text"" style=""width: calc(100% - 8px);height: 22px;background: #c9cbcd;border-radius: 4px;color: #000000;font-size: 12px;padding-left: 4px;margin-left: 1px;padding-right: 2px;margin-right: 2px;"" placeholder=""Message to CodeCraft"" autocomplete=""off"" /></div>
                                                    </div>
                                                </div>
                                            </div>
                                            <div class=""d-lg-flex justify-content-lg-start align-items-lg-center justify-content-xxl-start align-items-xxl-start"" style=""width: 100%;height: auto;background: #4d575f;margin-top: 1px;padding: 4px;margin-bottom: 1px;border-radius: 4px;padding-top: 0px;padding-bottom: 1px;"">
                                                <div class=""row d-xxl-flex justify-content-xxl-center align-items-xxl-center"" style=""width: 100%;margin: 0px;height: auto;"">
                                                    <div class=""col-xxl-12 d-xxl-flex justify-content-xxl-start align-items-xxl-center"" style=""padding-right: 0px;padding-left: 0px;margin-bottom: 3px;width: 100%;height: auto;"">
                                                        <div id=""item-2"" class=""d-flex d-lg-flex flex-column justify-content-center align-items-center justify-content-sm-center align-items-sm-center justify-content-md-center align-items-md-center justify-content-lg-start align-items-lg-start"" style=""height: auto;background: #1f1f1f;width: 100%;border-radius: 2px;padding: 2px;padding-right: 0px;padding-top: 0px;padding-bottom: 0px;padding-left: 0px;""><label class=""form-label d-sm-flex d-md-flex justify-content-sm-start justify-content-md-start align-items-md-center"" style=""margin: 0px;font-size: 12px;color: #c9cbcd;height: auto;width: calc(100% - 4px);margin-bottom: 4px;padding-left: 2px;padding-right: 4px;margin-top: 2px;margin-right: 2px;margin-left: 2px;"">Confirmación de lo solicitado por el usuario que esta mas arriba.</label><code id=""codigoJS"" style=""width: 98%;background: #1f1f1f;margin-bottom: 0px;border-radius: 8px;margin-left: 0px;margin-right: 0px;color: #c9cbcd;padding: 4px;"">const cuboX = new XUEmptyObject({{<br />
                                                            &nbsp; name: &#39;emptyObject&#39;,<br />
                                                            &nbsp; position: [-3.2, 1.5, 0],<br />
                                                            &nbsp; rotation: [0, 0, 0],<br />
                                                            &nbsp; scale: [0.004, 0.004, 0.004],<br />
                                                            &nbsp; fbxUrl: cuboLogo<br />
                                                        }});<br /><br />const cuboX = new XUEmptyObject({{<br />
                                                            &nbsp; name: &#39;emptyObject&#39;,<br />
                                                            &nbsp; position: [-3.2, 1.5, 0],<br />
                                                            &nbsp; rotation: [0, 0, 0],<br />
                                                            &nbsp; scale: [0.004, 0.004, 0.004],<br />
                                                            &nbsp; fbxUrl: cuboLogo<br />
                                                        }});<br /></code></div>
                                                    </div>
                                                </div>
                                            </div>
                                        </div>
                                    </div>
                                </article>
                            </div>
                        </section>
                    </div>
                </div>
            </div>
        </div>
    </div>
</body>

";
        }

        private async void CodeCraft_WebMessageReceived(object sender, CoreWebView2WebMessageReceivedEventArgs e)
        {
        }

        /// <summary>
        /// Dispatches messages from the assets panel. Text that does not start with "{" gives an
        /// empty object, so evento and valor are null and only the code checks can match. Checks
        /// run in a fixed order, and anything unmatched reaches the clear-selection path.
        /// </summary>
        private async void SistemaArchivoLocal_WebMessageReceived(object sender, CoreWebView2WebMessageReceivedEventArgs e)
        {
            // The page posts {evento, valor} as JSON text. The numeric codes are checked as they
            // come.
            string mensaje = e.TryGetWebMessageAsString();
            JObject datos = mensaje.StartsWith("{") ? JObject.Parse(mensaje) : new JObject();
            string evento = (string)datos["evento"];
            JToken valor = datos["valor"];

            // The exact-text check comes before the evento checks, so this code always triggers a
            // refresh.
            if (mensaje.Equals("3571"))
            {
                ManejarRefrescarLocal();
            }
            else
            {
                if (evento == "go-backL")
                {

                    ManejarIrAtrasLocal();
                }
                else
                {
                    // A message starting with this code is shown to the user as is, and the panel
                    // is then rebuilt at the current rutaAssets.
                    if (mensaje.StartsWith("7327"))
                    {
                        MessageBox.Show(mensaje);
                        string html = await GetHerramientasSistemaDeArchivosEnLocal(rutaAssets);
                        SistemaArchivoLocal.CoreWebView2.NavigateToString(html);
                    }
                    else
                    {
                        if (evento == "open-folderL")
                        {
                            // valor is the name of the clicked folder inside the current
                            // rutaAssets.
                            ManejarClicEnCarpetaLocal((string)valor);
                        }
                        else
                        {
                            if (evento == "renameL")
                            {
                                // valor holds {ruta, oldValue, newValue}; ruta is passed as rutaY.
                                ManejarRenombrarCarpeta((string)valor["ruta"], (string)valor["oldValue"], (string)valor["newValue"]);
                            }
                            else
                            {
                                // The delete request goes through the same TaskRunner text channel
                                // as the fallback, but with a prefix.
                                if (evento == "borraItem")
                                {
                                    // valor is the name of the item held down.
                                    ManejarClickParaBorrarElementoAssetsLocal((string)valor);
                                }
                                else
                                {
                                    // Any message that no branch above matched (quitaSeleccion)
                                    // passes its valor on.
                                    ManejarClickParaQuitarSeleccionElementoAssetsLocal((string)valor ?? "");
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Dispatches messages from the project file panel, where paths in ruta use "/" separators.
        /// Events other than the ones handled here do nothing.
        /// </summary>
        private async void SistemaArchivos_WebMessageReceived(object sender, CoreWebView2WebMessageReceivedEventArgs e)
        {
            string mensaje = e.TryGetWebMessageAsString();
            // The page posts {evento, valor} as JSON text.
            JObject datos = mensaje.StartsWith("{") ? JObject.Parse(mensaje) : new JObject();
            string evento = (string)datos["evento"];

            // The rename call runs only when evento is "rename", because && short-circuits. The
            // panel reloads only when it returns true; a failed rename matches neither branch
            // below and changes nothing.
            if (mensaje.Equals("3571") || (evento == "rename" && await _login.RenombrarCarpetaAsync(ruta, (string)datos["valor"]["oldValue"], (string)datos["valor"]["newValue"])))
            {
                string html = await GetHerramientasSistemaDeArchivos(ruta);
                SistemaArchivos.CoreWebView2.NavigateToString(html);
            }
            else
            {
                if (evento == "open-folder")
                {
                    // valor is the name of the folder clicked inside the current ruta.
                    ManejarClicEnCarpeta((string)datos["valor"]);
                }
                else if (evento == "go-back")
                {
                    ManejarIrAtras();
                }
            }
        }

        /// <summary>
        /// Renames a file or folder inside the current assets folder. The name "Assets" becomes
        /// "Assets__", so no item takes the base folder's name. Taken target names get a numbered
        /// suffix. The panel is refreshed afterwards, whether or not the rename succeeded, and
        /// errors are not shown.
        /// </summary>
        private async void ManejarRenombrarCarpeta(string rutaY, string oldValue, string newValue)
        {
            if (newValue == "Assets")
            {
                newValue = newValue + "__";
            }

            // Combina la ruta de assets con la carpeta a renombrar
            string baseAssetsPath = rutaAssets;

            // Si la ruta de Assets no tiene una barra invertida al final, agregarla
            if (!baseAssetsPath.EndsWith("\\"))
            {
                baseAssetsPath += "\\";
            }

            // Ahora construimos la ruta completa de la carpeta a renombrar
            string oldPath = baseAssetsPath + "\\" + oldValue;
            // A backslash is joined even after one was ensured above; the Replace below collapses
            // the double. For example, "C:\a\Assets" and "foto.png" give "C:\a\Assets\\foto.png",
            // then "C:\a\Assets\foto.png".
            string newPath = baseAssetsPath + "\\" + newValue;

            // Limpiar la ruta de alguna barra invertida duplicada
            oldPath = oldPath.Replace("\\\\", "\\");
            newPath = newPath.Replace("\\\\", "\\");

            try
            {

                // Files are checked before directories; when oldPath is neither, nothing is moved
                // and only the refresh runs.
                if (System.IO.File.Exists(oldPath))
                {
                    // Taken names get a counter before the extension, starting at 0. For example,
                    // "foto.png" becomes "foto(0).png", then "foto(1).png".
                    string uniqueFile = newPath;
                    int counter = 0;
                    // The loop stops when the candidate equals oldPath, so renaming an item to its
                    // current name is never counted as a clash.
                    while (uniqueFile != oldPath && System.IO.File.Exists(uniqueFile))
                    {
                        string name = Path.GetFileNameWithoutExtension(newValue);
                        string ext = Path.GetExtension(newValue);
                        string dir = Path.GetDirectoryName(newPath);
                        uniqueFile = Path.Combine(dir, $"{name}({counter++}){ext}");
                    }
                    System.IO.File.Move(oldPath, uniqueFile);
                }
                else if (Directory.Exists(oldPath))
                {
                    string uniqueFolder = newPath;
                    int counter = 0;
                    // Folders take the counter after the whole name, for example "Texturas"
                    // becomes "Texturas(0)", then "Texturas(1)". Folders have no extension to
                    // keep.
                    while (uniqueFolder != oldPath && Directory.Exists(uniqueFolder))
                    {
                        string parent = Path.GetDirectoryName(newPath);
                        uniqueFolder = Path.Combine(parent, $"{newValue}({counter++})");
                    }
                    Directory.Move(oldPath, uniqueFolder);
                }

                // Refreshes so the panel lists the new name; the catch below refreshes too, so the
                // view matches the disk either way.
                ManejarRefrescarLocal();

            }
            catch (Exception ex)
            {
                ManejarRefrescarLocal();
            }
        }

        private async void ManejarClickParaBorrarElementoAssetsLocal(string valor)
        {
            // The "DEL:" prefix is the only difference from the clear-selection path, which writes
            // valor unchanged.
            TaskRunner.Text = "DEL:" + valor;
        }

        private async void ManejarClickParaQuitarSeleccionElementoAssetsLocal(string valor)
        {
            TaskRunner.Text = valor;
        }

        /// <summary>
        /// isProcessing drops clicks that arrive while a navigation is still loading, so rutaAssets
        /// is extended only once at a time. For example, "C:\a\Assets\" plus "Tex" gives
        /// "C:\a\Assets\\Tex\", and the Replace makes it "C:\a\Assets\Tex\". The trailing backslash
        /// is what the go-back logic expects.
        /// </summary>
        private async void ManejarClicEnCarpetaLocal(string carpetaNombre)
        {
            if (isProcessing) return;

            isProcessing = true;
            // The previous path is kept so the catch can restore it.
            string rutaAnterior = rutaAssets;
            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                rutaAssets = rutaAssets + "\\" + carpetaNombre + "\\";
                rutaAssets = rutaAssets.Replace("\\\\", "\\");
                string html = await GetHerramientasSistemaDeArchivosEnLocal(rutaAssets);
                SistemaArchivoLocal.CoreWebView2.NavigateToString(html);
            }
            catch (Exception ex)
            {
                // The view still shows the folder it showed: the path goes back to it.
                rutaAssets = rutaAnterior;
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // Runs in finally, so the guard is released and the cursor reset even after an
                // error.
                isProcessing = false;
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        private async void ManejarClicEnCarpeta(string carpetaNombre)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            // Project paths are built with "/" and a trailing slash; for example "Main/" plus
            // "Scripts" gives "Main/Scripts/".
            ruta = ruta + carpetaNombre + "/";
            string html = await GetHerramientasSistemaDeArchivos(ruta);
            SistemaArchivos.CoreWebView2.NavigateToString(html);
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Rebuilds the assets panel at the current rutaAssets. Nothing happens when the path is
        /// empty, and any exception leaves the panel showing its previous content.
        /// </summary>
        private async void ManejarRefrescarLocal()
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {

                if (!string.IsNullOrEmpty(rutaAssets))
                {
                    string routeTemporal = rutaAssets.Replace("\\\\", "\\");
                    string html = await GetHerramientasSistemaDeArchivosEnLocal(routeTemporal);
                    SistemaArchivoLocal.CoreWebView2.NavigateToString(html);
                }

            }
            catch (Exception ex)
            {
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Moves the assets view up one folder, but never above a folder named "Assets". For
        /// example, "C:\p\Assets\Tex\Sub\" splits into [C:, p, Assets, Tex, Sub]; the last part is
        /// not Assets, so the path is cut after the backslash before "Sub", giving
        /// "C:\p\Assets\Tex\". At "C:\p\Assets\" the last part is Assets, and the path stays.
        /// </summary>
        private async void ManejarIrAtrasLocal()
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            string[] partesRuta = rutaAssets.Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);

            // Si la ruta base es solo "Assets", no hace falta remover
            if (partesRuta.Length >= 2 && partesRuta[partesRuta.Length - 1] != "Assets" && !string.IsNullOrEmpty(rutaAssets))
            {
                // Eliminar la última carpeta agregada sin afectar la ruta base
                int lastSlashIndex = rutaAssets.LastIndexOf("\\", rutaAssets.Length - 2); // Excluimos el último carácter '\'
                // The search starts at Length - 2 to skip the trailing backslash that folder
                // navigation always appends.
                if (lastSlashIndex > 0)  // Asegúrate de no eliminar toda la ruta
                {
                    rutaAssets = rutaAssets.Substring(0, lastSlashIndex + 1);  // Incluimos la última barra invertida
                    // Collapses any run of trailing backslashes to one, so the path keeps the
                    // single trailing separator that later appends expect.
                    rutaAssets = System.Text.RegularExpressions.Regex.Replace(rutaAssets, @"\\+$", "\\");
                    string routeTemporal = rutaAssets.Replace("\\\\", "\\");
                    string html = await GetHerramientasSistemaDeArchivosEnLocal(routeTemporal);
                    SistemaArchivoLocal.CoreWebView2.NavigateToString(html);
                }
            }
            // The cursor is reset even when the path did not change.
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }
    }
}
