/*
 * Hosts an HTML page in a WebView2 control and turns JSON messages posted from that page into
 * edits of a project XML file rooted at ProjectConfiguration. The constructor starts
 * InitializeAsync, which loads the page built by GetHtmlContent and routes every web message to
 * ActualizarXml. Each message carries an action and a tag of the form Scene/Folder/.../Class. That
 * tag is resolved through Scenes, nested Folders and Classes elements in the XML. The
 * toggleArchivo action flips the state attribute of a Class element. The cerrarArchivo action asks
 * for confirmation, then removes the Class element and its file or folder on disk, prunes folders
 * left empty, and reloads the page for the scene.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.XPath;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;

namespace LanraTo
{
    public partial class SistemaCodigoArchivo : IDisposable
    {
        private WebView2 webView2;
        /// <summary>
        /// Path of the project XML file; every message handler reads and saves this same file.
        /// </summary>
        private string rutaArchivoProyecto;
        /// <summary>
        /// Set by recargaContenido just before the page is navigated again.
        /// </summary>
        private string escena;
        /// <summary>
        /// Holds the exact delegate instance attached to WebMessageReceived, so the handler can be
        /// referred to after it is subscribed.
        /// </summary>
        private EventHandler<CoreWebView2WebMessageReceivedEventArgs> mensajeRecibido;

        /// <summary>
        /// Eye-off and close SVG icons whose inline style sets the width to 10% and the colour to
        /// the body background variable.
        /// </summary>
        private const string IconosExtras = @"
<svg class='icon icon-tabler icon-tabler-eye-off' xmlns='http://www.w3.org/2000/svg' width='1em' height='1em' viewBox='0 0 24 24' stroke-width='2' stroke='currentColor' fill='none' stroke-linecap='round' stroke-linejoin='round' style='width: 10%;color: var(--bs-body-bg);'>
    <path stroke='none' d='M0 0h24v24H0z' fill='none'></path>
    <path d='M10.585 10.587a2 2 0 0 0 2.829 2.828'></path>
    <path d='M16.681 16.673a8.717 8.717 0 0 1 -4.681 1.327c-3.6 0 -6.6 -2 -9 -6c1.272 -2.12 2.712 -3.678 4.32 -4.674m2.86 -1.146a9.055 9.055 0 0 1 1.82 -.18c3.6 0 6.6 2 9 6c-.666 1.11 -1.379 2.067 -2.138 2.87'></path>
    <path d='M3 3l18 18'></path>
</svg>
<svg class='icon icon-tabler icon-tabler-x' xmlns='http://www.w3.org/2000/svg' width='1em' height='1em' viewBox='0 0 24 24' stroke-width='2' stroke='currentColor' fill='none' stroke-linecap='round' stroke-linejoin='round' style='width: 10%;color: var(--bs-body-bg);'>
    <path stroke='none' d='M0 0h24v24H0z' fill='none'></path>
    <path d='M18 6l-12 12'></path>
    <path d='M6 6l12 12'></path>
</svg>";
        /// <summary>
        /// The same two icons without inline style, wrapped in a div with the item-icons class.
        /// </summary>
        private const string IconosHTML =
@"
<div class='item-icons'>
  <svg class='icon icon-tabler icon-tabler-eye-off' xmlns='http://www.w3.org/2000/svg' width='1em' height='1em' viewBox='0 0 24 24' stroke-width='2' stroke='currentColor' fill='none' stroke-linecap='round' stroke-linejoin='round'>
      <path stroke='none' d='M0 0h24v24H0z' fill='none'></path>
      <path d='M10.585 10.587a2 2 0 0 0 2.829 2.828'></path>
      <path d='M16.681 16.673a8.717 8.717 0 0 1 -4.681 1.327c-3.6 0 -6.6 -2 -9 -6c1.272 -2.12 2.712 -3.678 4.32 -4.674m2.86 -1.146a9.055 9.055 0 0 1 1.82 -.18c3.6 0 6.6 2 9 6c-.666 1.11 -1.379 2.067 -2.138 2.87'></path>
      <path d='M3 3l18 18'></path>
  </svg>
  <svg class='icon icon-tabler icon-tabler-x' xmlns='http://www.w3.org/2000/svg' width='1em' height='1em' viewBox='0 0 24 24' stroke-width='2' stroke='currentColor' fill='none' stroke-linecap='round' stroke-linejoin='round'>
      <path stroke='none' d='M0 0h24v24H0z' fill='none'></path>
      <path d='M18 6l-12 12'></path>
      <path d='M6 6l12 12'></path>
  </svg>
</div>";
        public SistemaCodigoArchivo(WebView2 webView, string rutaArchivoProyecto)
        {
            // Only the web view is null-checked; a null project path surfaces later, when a
            // message handler loads the XML.
            this.webView2 = webView ?? throw new ArgumentNullException(nameof(webView));
            this.rutaArchivoProyecto = rutaArchivoProyecto;
            // A failed start of the web view is shown, as Inicio does for its own.
            InitializeAsync().ContinueWith(inicio => MessageBox.Show("No se pudo inicializar correctamente el WebView2: " + inicio.Exception.InnerException.Message,
                "Error", MessageBoxButtons.OK, MessageBoxIcon.Error), TaskContinuationOptions.OnlyOnFaulted);
        }
        /// <summary>
        /// EnsureCoreWebView2Async must finish first, because CoreWebView2 is null until then and
        /// the handler subscription below would fail.
        /// </summary>
        public async Task InitializeAsync()
        {
            await webView2.EnsureCoreWebView2Async();
            webView2.NavigateToString(GetHtmlContent());
            webView2.CoreWebView2.WebMessageReceived += mensajeRecibido = (sender, args) =>
            {
                // The Task returned by ActualizarXml is discarded, so its errors must be handled
                // inside it, which its catch block does.
                ActualizarXml(args.WebMessageAsJson);
            };
        }

        /// <summary>
        /// Has no await, so it runs synchronously: the scene is stored and the page is rebuilt and
        /// navigated before the returned Task completes.
        /// </summary>
        public async Task recargaContenido(string escena)
        {
            this.escena = escena;
            webView2.NavigateToString(GetHtmlContent());
        }

        /// <summary>
        /// Resolves the tag against the XML and flips the class's state attribute. For example,
        /// "Escena1/Utils/Sub/Player" gives scene Escena1, folders Utils then Sub, and class
        /// Player. Both separators are accepted and empty segments are dropped.
        /// </summary>
        public static void handleClickShowOff(string filePath, string etiqueta)
        {
            if (!File.Exists(filePath))
            {
                throw new FileNotFoundException("No se encontró el archivo: " + filePath, filePath);
            }
            // Cargar documento
            var doc = XDocument.Load(filePath);

            // Raíz
            var root = doc.Element("ProjectConfiguration")
                       ?? throw new InvalidDataException("Raíz <ProjectConfiguration> no encontrada.");

            // Dividir etiqueta en segmentos
            string[] segments = etiqueta.Split(new[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries);
            // A tag needs at least a scene and a class; one segment, or only separators, throws.
            if (segments.Length < 2)
                throw new ArgumentException("La etiqueta debe contener al menos Scene y nombre de clase.");

            // Primer segmento → Scene
            string sceneName = segments[0];
            // Último → Class
            string className = segments[segments.Length - 1];
            // Intermedios → Folders
            var folderNames = segments.Skip(1).Take(segments.Length - 2).ToArray();

            // Localizar Scene
            var scene = root.Element("Scenes")?
                .Elements("Scene")
                .FirstOrDefault(s => (s.Element("Name")?.Value ?? "")
                                     .Equals(sceneName, StringComparison.OrdinalIgnoreCase))
                ?? throw new InvalidOperationException($"Scene '{sceneName}' no encontrada.");

            // Localizar contenedor de clases (puede ser Scene/Classes o Folder/Classes)
            XElement classesContainer;
            // The first folder name is searched in Scene/Folders and each later name in the
            // previous folder's own Folders. A missing nested Folders element yields null and is
            // reported as the folder not being found.
            if (folderNames.Any())
            {
                XElement currentFolder = null;
                XElement foldersRoot = scene.Element("Folders")
                                       ?? throw new InvalidDataException("<Folders> no encontrado en Scene.");
                foreach (var fname in folderNames)
                {
                    currentFolder = (currentFolder == null
                                        ? foldersRoot.Elements("Folder")
                                        : currentFolder.Element("Folders")?.Elements("Folder"))?
                                    .FirstOrDefault(f => (f.Element("Name")?.Value ?? "")
                                                         .Equals(fname, StringComparison.OrdinalIgnoreCase))
                                    ?? throw new InvalidOperationException($"Carpeta '{fname}' no encontrada.");
                }
                // Classes are looked up only in the deepest folder, not in the scene.
                classesContainer = currentFolder.Element("Classes")
                                   ?? throw new InvalidDataException("<Classes> no encontrado en Folder final.");
            }
            else
            {
                // Sin carpetas: usar directamente Scene/Classes
                classesContainer = scene.Element("Classes")
                                   ?? throw new InvalidDataException("<Classes> no encontrado en Scene.");
            }

            // Localizar <Class> y obtener el atributo 'state'
            var stateAttr = (classesContainer.Elements("Class")
                            .FirstOrDefault(c => c.Value.Equals(className, StringComparison.OrdinalIgnoreCase))
                            ?? throw new InvalidOperationException($"Class '{className}' no encontrada."))
                            .Attribute("state")
                            ?? throw new InvalidDataException($"Atributo 'state' no encontrado en <Class>.");

            
            // Only the exact, case-sensitive text "Show" becomes Not_Show. Any other value,
            // including "show", becomes Show.
            if (stateAttr.Value=="Show")
            {
                stateAttr.Value = "Not_Show";
            } else
            {             
                stateAttr.Value = "Show";
            }
            // Guardar cambios en el documento
            doc.Save(filePath);


        }

        public string obtenerRutaBase(string path)
        {
            // Builds the project's content folder from the file path with a trailing separator,
            // e.g. C:\p\Proj.xml gives C:\p\Proj\. The trailing separator keeps the prefix check
            // in DeleteClass from matching a sibling folder such as C:\p\Proj2.
            return Path.Combine(Path.GetDirectoryName(path), Path.GetFileNameWithoutExtension(path)) + Path.DirectorySeparatorChar;
        }
        /// <summary>
        /// Combina el baseDirectory con una ruta relativa en notación URL.
        /// </summary>
        /// <param name="baseDirectory">
        /// Ruta de la carpeta base, por ejemplo "A/B/C/D".
        /// </param>
        /// <param name="relativePath">
        /// Ruta relativa en notación URL, por ejemplo "Archivos/nombre.txt".
        /// </param>
        /// <returns>
        /// Ruta completa con separadores del sistema operativo:
        /// Ej. "A\B\C\D\Archivos\nombre.txt" (en Windows).
        /// </returns>
        public static string CombineFilePaths(string baseDirectory, string relativePath)
        {
            if (string.IsNullOrWhiteSpace(baseDirectory))
                throw new ArgumentNullException(nameof(baseDirectory));
            if (string.IsNullOrWhiteSpace(relativePath))
                throw new ArgumentNullException(nameof(relativePath));

            // 1. Reemplazamos cualquier '/' dentro de relativePath por el separador del SO
            string normalizedRelative = relativePath
                .Replace('/', Path.DirectorySeparatorChar)
                // 2. Quitamos posibles barras iniciales que generarían rutas absolutas
                .TrimStart(Path.DirectorySeparatorChar);

            // 3. Path.Combine unirá correctamente baseDirectory + normalizedRelative
            return Path.Combine(baseDirectory, normalizedRelative);
        }

        /// <summary>
        /// A file is tried first and a directory second, and a directory is deleted with all of its
        /// contents. A path that matches neither throws, which DeleteClass relies on to abort
        /// before saving.
        /// </summary>
        public static void DeletePhysical(string path)
        {
            if (string.IsNullOrWhiteSpace(path))
                throw new ArgumentNullException(nameof(path), "La ruta no puede estar vacía.");

            // Si existe el archivo, lo borramos
            if (File.Exists(path))
            {
                File.Delete(path);
                return;
            }

            // Si existe la carpeta, la borramos recursivamente
            if (Directory.Exists(path))
            {
                Directory.Delete(path, recursive: true);
                return;
            }

            // Si no existe ni archivo ni carpeta
            throw new FileNotFoundException($"No se encontró archivo o carpeta en: {path}");
        }

        /// <summary>
        /// Elimina todas las subcarpetas vacías bajo basePath (excepto la propia basePath).
        /// </summary>
        /// <param name="basePath">Ruta inicial para escanear y borrar subcarpetas vacías.</param>
        public void DeleteEmptySubdirectories(string basePath)
        {
            if (string.IsNullOrWhiteSpace(basePath))
                throw new ArgumentException("La ruta no puede estar vacía.", nameof(basePath));
            if (!Directory.Exists(basePath))
                throw new DirectoryNotFoundException("No se encontró la carpeta: " + basePath);

            // Llamada recursiva, pasamos basePath como raíz para saber cuándo no borrar
            DeleteEmptySubdirectoriesInternal(basePath, basePath);
        }

        /// <summary>
        /// Visits children before the current folder (post-order), so emptied parents are removed
        /// in the same pass. For root/A/B where B is empty, B is deleted, then A has no entries and
        /// is deleted too.
        /// </summary>
        private static void DeleteEmptySubdirectoriesInternal(string currentPath, string rootPath)
        {
            foreach (var subDir in Directory.GetDirectories(currentPath))
                DeleteEmptySubdirectoriesInternal(subDir, rootPath);

            var entries = Directory.GetFileSystemEntries(currentPath);
            if (entries.Length == 0)
            {
                // Never delete rootPath nor its "Assets" folder
                string configPath = Path.Combine(rootPath, "Assets");
                // The match is by string, case-insensitive, against rootPath and rootPath joined
                // with Assets, so those two stay even when empty.
                if (!currentPath.Equals(rootPath, StringComparison.OrdinalIgnoreCase) &&
                    !currentPath.Equals(configPath, StringComparison.OrdinalIgnoreCase))
                    Directory.Delete(currentPath);
            }
        }
        /// <summary>
        /// Removes a class from both the XML and the disk. The XML is changed only in memory until
        /// the physical delete succeeds; if DeletePhysical throws, Save is skipped and the file on
        /// disk stays unchanged.
        /// </summary>
        public void DeleteClass( string filePath, string etiqueta)
        {
          
            try
            {
                // Validar existencia del archivo
                string basePath =obtenerRutaBase(filePath);
                var rest = CombineFilePaths(basePath, etiqueta);
                string fullBase = Path.GetFullPath(basePath);
                string fullRest = Path.GetFullPath(rest);
                // The resolved target must lie under the base folder and be longer than it. A tag
                // like "../x", or one that resolves to the base folder itself, is rejected before
                // anything is touched.
                if (!fullRest.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase) ||
                    fullRest.Length <= fullBase.Length)
                    throw new UnauthorizedAccessException("La ruta queda fuera de la carpeta del proyecto: " + etiqueta);
                if (!File.Exists(filePath))
                    throw new FileNotFoundException("No se encontró el archivo: " + filePath);

                // Cargar documento
                var doc = XDocument.Load(filePath);
                var root = doc.Element("ProjectConfiguration")
                                  ?? throw new InvalidDataException("Raíz <ProjectConfiguration> no encontrada.");

                // Dividir etiqueta en segmentos
                string[] segments = etiqueta.Split(new[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries);
                if (segments.Length < 2)
                    throw new ArgumentException("La etiqueta debe tener al menos Scene y nombre de clase.");

                // Extraer información
                string sceneName = segments[0];
                string className = segments[segments.Length - 1];
                // Middle segments are folder names; with exactly two segments the list is empty
                // and Scene/Classes is used.
                var folderNames = segments.Skip(1).Take(segments.Length - 2).ToList();

                // Localizar Scene
                var scene = root.Element("Scenes")?
                    .Elements("Scene")
                    .FirstOrDefault(s => string.Equals(s.Element("Name")?.Value, sceneName, StringComparison.OrdinalIgnoreCase))
                    ?? throw new InvalidOperationException($"Scene '{sceneName}' no encontrada.");

                // Escoger contenedor de clases
                XElement classesContainer;
                // Records each resolved folder from outermost to innermost, so emptied ones can be
                // pruned from the deepest upward.
                var folderChain = new List<XElement>();
                if (folderNames.Any())
                {
                    XElement current = null;
                    XElement rootFolders = scene.Element("Folders")
                        ?? throw new InvalidDataException("<Folders> no encontrado en Scene.");

                    foreach (var folderName in folderNames)
                    {
                        current = (current != null
                            ? current.Element("Folders")?.Elements("Folder")
                            : rootFolders.Elements("Folder"))?
                            .FirstOrDefault(f => string.Equals(f.Element("Name")?.Value, folderName, StringComparison.OrdinalIgnoreCase))
                            ?? throw new InvalidOperationException($"Carpeta '{folderName}' no encontrada.");
                        folderChain.Add(current);
                    }

                    classesContainer = folderChain.Last().Element("Classes")
                        ?? throw new InvalidDataException("<Classes> no encontrado en Folder final.");
                }
                else
                {
                    classesContainer = scene.Element("Classes")
                        ?? throw new InvalidDataException("<Classes> no encontrado en Scene.");
                }

                // Eliminar la clase
                (classesContainer.Elements("Class")
                    .FirstOrDefault(c => string.Equals(c.Value, className, StringComparison.OrdinalIgnoreCase))
                    ?? throw new InvalidOperationException($"Class '{className}' no encontrada."))
                    .Remove();

                // Eliminar el archivo o carpeta física de la clase
                DeletePhysical(rest);
                // Eliminar carpetas vacías del XML en orden inverso
                for (int i = folderChain.Count - 1; i >= 0; i--)
                {
                    var folder = folderChain[i];
                    bool hasClass = folder.Element("Classes")?.Elements("Class").Any() == true;
                    bool hasFolder = folder.Element("Folders")?.Elements("Folder").Any() == true;
                    if (hasClass || hasFolder)
                        break;
                    folder.Remove();
                }

                // Guardar cambios en el documento
                doc.Save(filePath);
                
                // Runs after Save, so an exception here is shown but leaves the XML change and the
                // deleted file in place.
                DeleteEmptySubdirectories(basePath);

            }
            catch (Exception ex)
            {
                // Every failure is shown here and not rethrown, so the caller's own try block
                // never sees these errors and the page still reloads.
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Returns true only when the user answers Yes; No, closing the dialog, or an exception all
        /// return false.
        /// </summary>
        private bool borrarArchivo(string className)
        {
            try
            {
                var result = MessageBox.Show(
                    "Are you sure you want to delete file [ " + className + " ] ?",
                    "Delete Confirmation.",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning
                );
                if (result == DialogResult.Yes)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {

                return false;
            }
        }

        /// <summary>
        /// Dispatches one web message. WebMessageAsJson is JSON text; anything that is not a JSON
        /// object, such as a posted plain string, makes JObject.Parse throw and is shown as a
        /// warning.
        /// </summary>
        private async Task ActualizarXml(string jsonMessage)
        {
            try
            {
                var jsonObject = JObject.Parse(jsonMessage);
                if (jsonObject != null)
                {
                    // Missing keys give null; a null or unknown action matches no case and the
                    // message is ignored.
                    string action = (string)jsonObject["action"];
                    string ruta =  (string)jsonObject["ruta"];
                    switch (action)
                    {
                        case "toggleArchivo":
                            {
                                // The toggle saves the file but does not reload the page.
                                handleClickShowOff(rutaArchivoProyecto,ruta);

                                break;

                            }
               
                        case "cerrarArchivo":
                            {


                                if (borrarArchivo(ruta)) {
                                    try
                                    {
                                        DeleteClass(rutaArchivoProyecto, ruta);
                                        // Keeps only the scene segment for the reload, e.g.
                                        // "Escena1/Utils/Player" gives "Escena1". Only '/' is
                                        // searched, so a tag split with '\' is passed whole.
                                        var first = ruta.IndexOf('/');            // primera ocurrencia
                                        string rutaPadre = first < 0
                                            ? ruta                                // no hay '/', dejamos intacto
                                            : ruta.Substring(0, first);           // substring antes del '/'
                                        await recargaContenido(rutaPadre);
                                    }catch (Exception) { }   
                                }
                               
                                break;
                            }


                    }
                }
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
