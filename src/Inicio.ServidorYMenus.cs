/*
 * Drives the main form's editor side. It themes the menus, loads the canvas and the Ace editor
 * into WebView2, and runs a local HTTP server for the scene page. Next to it, a hand-built
 * WebSocket server on the following port pushes "reload" to open pages. StartServer, StopServer
 * and ReloadClientsAsync share _listener, servidorWebSocket, _clients, _cachedHtml and the
 * cancellation source. AbrirProyecto sets RUTA_MANAGER, from which the page builder and the file
 * server take the project root. The rest handles the menus, running code over SSH, and the local
 * Assets browser, which reads the current folder from rutaAssets.
 */
using System.Collections.Concurrent;
using System.Configuration;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Net.WebSockets;
using System.Security.Cryptography;
using System.Text;
using LanraTo.HTML;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;

namespace LanraTo
{
    public partial class Inicio : Form
    {
        // Atiende los WebSocket del servidor local, en el puerto siguiente al de las páginas.
        private TcpListener servidorWebSocket;

        #region TEMA, BORDES, CANVAS Y EDITOR ---------------------------------------------------------------

        /// <summary>
        /// The strip and its top-level items get the same dark color as DarkColorTable's strip
        /// gradient.
        /// </summary>
        private void ApplyDarkThemeToMenuStrip()
        {
            menuStrip1.BackColor = Color.FromArgb(33, 37, 41);
            menuStrip1.ForeColor = Color.White;
            foreach (ToolStripItem item in menuStrip1.Items)
            {
                ApplyDarkTheme(item);
            }
        }

        /// <summary>
        /// Recurses through DropDownItems, so submenus at any depth are colored, separators
        /// included.
        /// </summary>
        private static void ApplyDarkTheme(ToolStripItem item)
        {
            item.BackColor = Color.FromArgb(33, 37, 41);
            item.ForeColor = Color.White;
            if (item is ToolStripMenuItem menu)
            {
                foreach (ToolStripItem hijo in menu.DropDownItems)
                {
                    ApplyDarkTheme(hijo);
                }
            }
        }

        /// <summary>
        /// Clips the control to a rectangle with the four corner radii given clockwise from the
        /// top left, and clips it again whenever its size changes.
        /// </summary>
        private static void ApplyRoundedCorners(Control control, int topLeft, int topRight, int bottomRight, int bottomLeft)
        {
            // Does nothing while the control has no area, for example before layout gives it a
            // size.
            void Recortar()
            {
                Rectangle r = new Rectangle(0, 0, control.Width, control.Height);
                if (r.Width == 0 || r.Height == 0)
                {
                    return;
                }
                using (GraphicsPath path = new GraphicsPath())
                {
                    // Each arc's bounding square has a side of twice the radius. The start angles
                    // 180, 270, 0 and 90 walk clockwise from the top left. For example, topLeft 8
                    // draws a 16x16 arc at the origin.
                    path.AddArc(r.Left, r.Top, topLeft * 2, topLeft * 2, 180, 90);
                    path.AddArc(r.Right - topRight * 2, r.Top, topRight * 2, topRight * 2, 270, 90);
                    path.AddArc(r.Right - bottomRight * 2, r.Bottom - bottomRight * 2, bottomRight * 2, bottomRight * 2, 0, 90);
                    path.AddArc(r.Left, r.Bottom - bottomLeft * 2, bottomLeft * 2, bottomLeft * 2, 90, 90);
                    path.CloseFigure();
                    control.Region = new Region(path);
                }
            }
            Recortar();
            // Every call adds another handler, so the clip follows later resizes.
            control.SizeChanged += (s, e) => Recortar();
        }

        // El canvas muestra la escena que sirve el servidor local.
        private async Task cargaCanvas()
        {
            await WebView2Manager.InitializeAsync(webView21);
            // Navigates only when initialization left a CoreWebView2 to use.
            webView21.CoreWebView2?.Navigate(ConfigurationManager.AppSettings["ServerUrl"]);
        }

        private async Task cargaEditor()
        {
            await WebView2Manager.InitializeAsync(webView2EditorJS);
            if (webView2EditorJS.CoreWebView2 == null)
            {
                return;
            }
            // The Ace page is loaded from a string, and the message handler is attached right
            // after.
            webView2EditorJS.CoreWebView2.NavigateToString(GetAceEditorHtml());
            webView2EditorJS.CoreWebView2.WebMessageReceived += WebView2EditorJS_WebMessageReceived;
        }

        // The editor posts its whole text on every change; it is saved to the file being edited,
        // while that file still exists (one deleted in the tree is not written back).
        private void WebView2EditorJS_WebMessageReceived(object sender, CoreWebView2WebMessageReceivedEventArgs e)
        {
            // With no file selected the path is null, and File.Exists returns false, so nothing is
            // written.
            if (System.IO.File.Exists(ArchivoSeleccionadoRuta))
            {
                System.IO.File.WriteAllText(ArchivoSeleccionadoRuta, e.TryGetWebMessageAsString());
            }
        }

        private async Task LoadFileToAceEditor(string ruta)
        {
            string contenido = System.IO.File.ReadAllText(ruta);
            // The new text replaces the old one, and the undo history starts again with it.
            await webView2EditorJS.ExecuteScriptAsync($"editor.setValue({JsonConvert.SerializeObject(contenido)}, -1); editor.session.getUndoManager().reset();");
        }

        #endregion

        #region SERVIDOR LOCAL DE LA ESCENA ---------------------------------------------------------------

        /// <summary>
        /// Serves the current scene's page, the scripts of SistemaDeArchivos and the project's
        /// files at prefijo ("" takes ServerUrl from the settings). Reload notices go to WebSocket
        /// clients on the next port. A server already running is stopped first.
        /// </summary>
        public void StartServer(string prefijo)
        {
            // Stops any running server first, freeing its ports and ending its accept loops before
            // new ones start.
            StopServer();
            if (string.IsNullOrEmpty(prefijo))
            {
                prefijo = ConfigurationManager.AppSettings["ServerUrl"];
            }
            try
            {
                Uri direccion = new Uri(prefijo);
                _cachedHtml = GetPaginaEscena(direccion.Port + 1);
                cancellationTokenSource = new CancellationTokenSource();
                _listener = new HttpListener();
                // HttpListener requires the prefix to end with '/'. A bad prefix throws, and the
                // catch below reports it.
                _listener.Prefixes.Add(prefijo);
                _listener.Start();
                // A host that is not an IP literal, such as "localhost", falls back to binding the
                // loopback address.
                servidorWebSocket = new TcpListener(IPAddress.TryParse(direccion.Host, out IPAddress ip) ? ip : IPAddress.Loopback, direccion.Port + 1);
                servidorWebSocket.Start();
                // Both loops run without being awaited. They end when the token is cancelled or
                // their listener is closed.
                _ = AtenderPaginasAsync(_listener, cancellationTokenSource.Token);
                _ = AtenderWebSocketsAsync(servidorWebSocket, cancellationTokenSource.Token);
            }
            catch (Exception ex)
            {
                XUConsole.Text = "Web server: " + ex.Message;
            }
        }

        public void StopServer()
        {
            // Cancels first, then closes. Closing makes the pending accepts throw, which ends both
            // loops.
            cancellationTokenSource?.Cancel();
            try
            {
                _listener?.Close();
            }
            catch (Exception)
            {
            }
            servidorWebSocket?.Stop();
            // Every client is aborted, and a fresh bag replaces the old one, so later reloads see
            // no sockets from the stopped server.
            foreach (WebSocket cliente in _clients)
            {
                cliente.Abort();
            }
            _clients = new ConcurrentBag<WebSocket>();
            _listener = null;
            servidorWebSocket = null;
        }

        /// <summary>
        /// Rebuilds the page from the current scene and camera, then tells every connected client
        /// to load it again.
        /// </summary>
        private async Task ReloadClientsAsync()
        {
            if (_listener == null)
            {
                return;
            }
            // Recovers the WebSocket port from the first HTTP prefix by the same plus-one rule,
            // then rebuilds the page for the scene now in the combo.
            _cachedHtml = GetPaginaEscena(new Uri(_listener.Prefixes.First()).Port + 1);
            byte[] mensaje = Encoding.UTF8.GetBytes("reload");
            // Only open sockets are sent to; closed ones stay in the bag until StopServer.
            foreach (WebSocket cliente in _clients.Where(c => c.State == WebSocketState.Open))
            {
                try
                {
                    // Clients are sent to one after another. A failed send is ignored so the rest
                    // still get the notice.
                    await cliente.SendAsync(new ArraySegment<byte>(mensaje), WebSocketMessageType.Text, true, CancellationToken.None);
                }
                catch (Exception)
                {
                }
            }
        }

        private string GetPaginaEscena(int puertoWebSocket)
        {
            string escena = CB_listadoScenas.Text;
            // Invariant culture keeps '.' as the decimal mark, so 1.5 is written "1.5" even where
            // the system culture would write "1,5", which would break the JS array.
            string F(double valor) => valor.ToString(CultureInfo.InvariantCulture);
            StringBuilder html = new StringBuilder();
            html.Append($@"<!DOCTYPE html>
<html>
<head>
<meta charset=""utf-8"">
<title>{WebUtility.HtmlEncode(escena)}</title>
");
            // Gives a preload hint for every script in _scriptFiles. ResponderPagina serves each
            // one under the same key.
            foreach (string script in SistemaDeArchivos._scriptFiles.Keys)
            {
                html.Append($"<link rel=\"modulepreload\" href=\"/{script}\">\n");
            }
            // Doubled braces in this interpolated string become literal JS braces. The camera is
            // exposed as window.XUCamera, and the socket connects to the page's own host on the
            // WebSocket port.
            html.Append($@"<script>
window.XUCamera = {{ position: [{F(get_cameraPositionX())}, {F(get_cameraPositionY())}, {F(get_cameraPositionZ())}], direction: [{F(get_cameraDirectionX())}, {F(get_cameraDirectionY())}, {F(get_cameraDirectionZ())}] }};
const xuSocket = new WebSocket('ws://' + location.hostname + ':{puertoWebSocket}/');
xuSocket.onmessage = (e) => {{ if (e.data === 'reload') location.reload(); }};
</script>
");
            if (projectManager != null && escena != "")
            {
                // The project folder is the manifest path without its extension; for example,
                // "C:\P\Demo.xml" gives "C:\P\Demo".
                string raiz = Path.ChangeExtension(RUTA_MANAGER, null);
                string carpetaEscena = Path.Combine(raiz, escena);
                foreach (ProjectManager.ClassInfo clase in projectManager.GetClassesBySceneShow(escena))
                {
                    // The class name is used as a file-name pattern over the scene folder and all
                    // its subfolders, and only the first match is used.
                    string archivo = Directory.Exists(carpetaEscena) ? Directory.GetFiles(carpetaEscena, clase.Name, SearchOption.AllDirectories).FirstOrDefault() : null;
                    if (archivo != null)
                    {
                        // Makes the path relative to the project folder with '/' separators. Each
                        // segment is escaped on its own so the separators survive; for example,
                        // "Scene 1/a b.js" becomes "Scene%201/a%20b.js".
                        string relativa = archivo.Substring(raiz.Length).Replace('\\', '/').TrimStart('/');
                        html.Append($"<script type=\"module\" src=\"/{string.Join("/", relativa.Split('/').Select(Uri.EscapeDataString))}\"></script>\n");
                    }
                }
            }
            html.Append("</head>\n<body style=\"margin: 0; background: #1f1f1f;\"></body>\n</html>\n");
            return html.ToString();
        }

        private async Task AtenderPaginasAsync(HttpListener servidor, CancellationToken token)
        {
            while (!token.IsCancellationRequested)
            {
                HttpListenerContext contexto;
                try
                {
                    // GetContextAsync throws once the listener is closed, and returning ends the
                    // loop.
                    contexto = await servidor.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }
                // Each request is answered on the thread pool without being awaited, so the loop
                // goes straight back to accepting.
                _ = Task.Run(() => ResponderPagina(contexto));
            }
        }

        private void ResponderPagina(HttpListenerContext contexto)
        {
            // Unescaping undoes the per-segment escaping that GetPaginaEscena writes into the
            // script addresses.
            string ruta = Uri.UnescapeDataString(contexto.Request.Url.AbsolutePath).TrimStart('/');
            string raiz = RUTA_MANAGER == null ? null : Path.ChangeExtension(RUTA_MANAGER, null);
            byte[] cuerpo = null;
            // Scripts and project files alike are sent as JavaScript; only the root page is
            // changed to HTML.
            string tipo = "application/javascript";
            if (ruta == "")
            {
                cuerpo = Encoding.UTF8.GetBytes(_cachedHtml ?? "");
                tipo = "text/html";
            }
            else if (SistemaDeArchivos._scriptFiles.TryGetValue(ruta, out string script))
            {
                cuerpo = Encoding.UTF8.GetBytes(script);
            }
            else if (raiz != null && EstaDentroDeCarpeta(raiz, Path.Combine(raiz, ruta)) && System.IO.File.Exists(Path.Combine(raiz, ruta)))
            {
                cuerpo = System.IO.File.ReadAllBytes(Path.Combine(raiz, ruta));
            }
            try
            {
                // Anything not matched above gets a 404 with no body.
                contexto.Response.StatusCode = cuerpo == null ? 404 : 200;
                contexto.Response.ContentType = tipo + "; charset=utf-8";
                if (cuerpo != null)
                {
                    contexto.Response.ContentLength64 = cuerpo.Length;
                    contexto.Response.OutputStream.Write(cuerpo, 0, cuerpo.Length);
                }
                // Errors while writing, such as a client that went away, are ignored.
                contexto.Response.Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Answers the WebSocket opening handshake (RFC 6455) and keeps the client until it goes.
        /// </summary>
        private async Task AtenderWebSocketsAsync(TcpListener servidor, CancellationToken token)
        {
            while (!token.IsCancellationRequested)
            {
                TcpClient conexion;
                try
                {
                    conexion = await servidor.AcceptTcpClientAsync();
                }
                catch (Exception)
                {
                    return;
                }
                _ = Task.Run(async () =>
                {
                    try
                    {
                        NetworkStream stream = conexion.GetStream();
                        string peticion = "";
                        byte[] buffer = new byte[1024];
                        // Reads 1024-byte chunks until the blank line that ends the headers. A
                        // read of 0 means the peer closed before finishing the handshake.
                        while (!peticion.Contains("\r\n\r\n"))
                        {
                            int leidos = await stream.ReadAsync(buffer, 0, buffer.Length, token);
                            if (leidos == 0)
                            {
                                conexion.Close();
                                return;
                            }
                            peticion += Encoding.ASCII.GetString(buffer, 0, leidos);
                        }
                        // The header is matched case-insensitively. Substring(18) drops
                        // "Sec-WebSocket-Key:", which is 18 characters, and Trim removes the space
                        // after it.
                        string clave = peticion.Split(new[] { "\r\n" }, StringSplitOptions.None)
                            .FirstOrDefault(l => l.StartsWith("Sec-WebSocket-Key:", StringComparison.OrdinalIgnoreCase))?.Substring(18).Trim();
                        if (clave == null)
                        {
                            conexion.Close();
                            return;
                        }
                        string aceptada;
                        using (SHA1 sha1 = SHA1.Create())
                        {
                            // The accept value is the Base64 SHA-1 of the client key joined to the
                            // handshake's fixed GUID.
                            aceptada = Convert.ToBase64String(sha1.ComputeHash(Encoding.ASCII.GetBytes(clave + "258EAFA5-E914-47DA-95CA-C5AB0DC85B11")));
                        }
                        byte[] respuesta = Encoding.ASCII.GetBytes("HTTP/1.1 101 Switching Protocols\r\nUpgrade: websocket\r\nConnection: Upgrade\r\nSec-WebSocket-Accept: " + aceptada + "\r\n\r\n");
                        await stream.WriteAsync(respuesta, 0, respuesta.Length, token);
                        // Wraps the stream as the server side, with a 30-second keep-alive.
                        WebSocket cliente = WebSocketProtocol.CreateFromStream(stream, true, null, TimeSpan.FromSeconds(30));
                        _clients.Add(cliente);
                        // Incoming messages are read and discarded. Reading keeps close frames
                        // processed, so the loop ends when the socket leaves the Open state.
                        while (cliente.State == WebSocketState.Open)
                        {
                            await cliente.ReceiveAsync(new ArraySegment<byte>(buffer), token);
                        }
                    }
                    catch (Exception)
                    {
                    }
                    // Reached after the socket closes and after any exception, so the TCP
                    // connection is always released.
                    conexion.Close();
                });
            }
        }

        #endregion

        #region PROYECTOS Y ESCENAS ---------------------------------------------------------------

        internal ProjectManager ProyectoActual => projectManager;

        /// <summary>
        /// Project list, creation and deletion all go through _login.
        /// </summary>
        internal Task<List<ProjectData>> ListarProyectos() => _login.ListarCarpetasProyectos();

        internal Task<bool> RegistrarProyecto(string nombre, string carpeta) => _login.crearNuevoProyecto(nombre, carpeta);

        internal Task<bool> BorrarProyecto(ProjectData proyecto) => _login.borraProyecto(proyecto.Name, proyecto.Id);

        /// <summary>
        /// Loads the project whose manifest is rutaXml: its scenes go to the combo (the first one
        /// is shown in the tree) and its Assets folder to the local browser.
        /// </summary>
        internal async Task AbrirProyecto(string rutaXml)
        {
            // Set first: the page builder and the file server derive the project root from
            // RUTA_MANAGER.
            RUTA_MANAGER = rutaXml;
            nombreProyecto = Path.GetFileNameWithoutExtension(rutaXml);
            // Written with '\\' as the local browser builds and reads its paths.
            rutaAssetsLocal = Path.GetDirectoryName(rutaXml) + "\\" + nombreProyecto + "\\Assets\\";
            // The local browser opens at the project's Assets folder.
            rutaAssets = rutaAssetsLocal;
            ArchivoSeleccionadoRuta = null;
            projectManager = new ProjectManager(rutaXml);
            // The previous code-file system is disposed before one for the new project replaces
            // it.
            sistemaCodigoArchivo?.Dispose();
            sistemaCodigoArchivo = new SistemaCodigoArchivo(webView22, rutaXml);
            await CargarEscenas();
            // Shows the local Assets browser for the new project.
            panel21_Click(this, EventArgs.Empty);
        }

        internal async Task CargarEscenas()
        {
            CB_listadoScenas.Items.Clear();
            foreach (SceneData escena in await projectManager.ListarScenesProyecto())
            {
                CB_listadoScenas.Items.Add(escena.Name);
            }
            if (CB_listadoScenas.Items.Count > 0)
            {
                // Selecting the first scene raises SelectedIndexChanged, which loads that scene's
                // tree and reloads the page.
                CB_listadoScenas.SelectedIndex = 0;
            }
        }

        private async void CB_listadoScenas_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The tree is reloaded before the page is rebuilt, so connected pages reload with the
            // newly picked scene.
            await sistemaCodigoArchivo.recargaContenido(CB_listadoScenas.Text);
            await ReloadClientsAsync();
        }

        private void panel26_Click(object sender, EventArgs e)
        {
            // Creates the file under the last selected folder, at its level, inside the scene
            // picked in the combo box.
            CrearElementoEnXml(UltimaCarpetaSeleccionada, UltimoNivelCarpeta, "NuevoArchivo.js", "file", CB_listadoScenas.Text);
        }

        #endregion

        #region MENÚS ---------------------------------------------------------------

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Shown modally, owned by this form.
            newProyect.ShowDialog(this);
        }

        private void scenesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Scenes can only be added once a project is open.
            if (projectManager != null)
            {
                newScene.ShowDialog(this);
            }
        }

        // Abre la carpeta Assets del proyecto en el explorador local.
        private void openDirectoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Returns the browser to the Assets root. With no project it becomes "", so the asset
            // buttons return early.
            rutaAssets = rutaAssetsLocal ?? "";
            panel21_Click(sender, e);
        }

        private void quitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _login.CierraPrograma();
        }

        private async void undoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Undo, redo and find are Ace commands run inside the editor page.
            await webView2EditorJS.ExecuteScriptAsync("editor.undo();");
        }

        private async void redoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            await webView2EditorJS.ExecuteScriptAsync("editor.redo();");
        }

        private async void searchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            await webView2EditorJS.ExecuteScriptAsync("editor.execCommand('find');");
        }

        private void aboutLanraToToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show(NombreVersionSoftware, "About LanraTo", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void documentationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // UseShellExecute lets the system open the web address in the default browser.
                Process.Start(new ProcessStartInfo { FileName = "https://studio-portal.example/docs/index.html", UseShellExecute = true });
            }
            catch (Exception ex)
            {
                XUConsole.Text = ex.Message;
            }
        }

        #endregion

        #region RUN ---------------------------------------------------------------

        /// <summary>
        /// Screens the file being edited with AnalisisCode; accepted code is uploaded to the SSH
        /// host of the settings and run there, and its output goes to the console.
        /// </summary>
        private async void label1_Click(object sender, EventArgs e)
        {
            // Does nothing when no file is selected.
            if (string.IsNullOrEmpty(ArchivoSeleccionadoRuta))
            {
                return;
            }
            try
            {
                string codigo = System.IO.File.ReadAllText(ArchivoSeleccionadoRuta);
                string extension = Path.GetExtension(ArchivoSeleccionadoRuta);
                var (estado, mensaje) = await new AnalisisCode().AnalizaCodigo(codigo, extension);
                // Any status other than 200 stops the run, and the message is shown on one line
                // with " | " in place of line breaks.
                if (estado != 200)
                {
                    XUConsole.Text = mensaje.Replace("\n", " | ");
                    return;
                }
                XUConsole.Text = "...";
                string nombre = ArchivoSeleccionadoNombre;
                // The SSH work runs off the UI thread. The finally block disconnects even when the
                // upload or the run throws.
                string salida = await Task.Run(() =>
                {
                    oSLink.Conectar();
                    try
                    {
                        oSLink.SubirArchivo(codigo, nombre);
                        // The runner gets the extension without its dot, in lower case; for
                        // example, ".JS" becomes "js".
                        return oSLink.EjecutarArchivo(nombre, extension.TrimStart('.').ToLower());
                    }
                    finally
                    {
                        oSLink.Desconectar();
                    }
                });
                XUConsole.Text = salida.Trim().Replace("\n", " | ");
            }
            catch (Exception ex)
            {
                XUConsole.Text = ex.Message;
            }
        }

        #endregion

        #region ASSETS LOCALES ---------------------------------------------------------------

        // Pestaña del disco local: muestra el explorador de Assets.
        private void panel21_Click(object sender, EventArgs e)
        {
            SistemaArchivoLocal.Visible = true;
            SistemaArchivoLocal.BringToFront();
            ManejarRefrescarLocal();
        }

        private void panel18_Click(object sender, EventArgs e)
        {
            openDirectoryToolStripMenuItem_Click(sender, e);
        }

        private void panel4_Click(object sender, EventArgs e)
        {
            ManejarIrAtrasLocal();
        }

        private void panel5_Click(object sender, EventArgs e)
        {
            ManejarRefrescarLocal();
        }

        // New folders are named "New Folder", then "New Folder (1)", "New Folder (2)" while taken.
        private void panel29_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(rutaAssets))
            {
                return;
            }
            string nombre = "New Folder";
            // "New Folder (1)" is only tried once "New Folder" is taken, and a file with the same
            // name also counts as taken.
            for (int i = 1; Directory.Exists(Path.Combine(rutaAssets, nombre)) || System.IO.File.Exists(Path.Combine(rutaAssets, nombre)); i++)
            {
                nombre = $"New Folder ({i})";
            }
            Directory.CreateDirectory(Path.Combine(rutaAssets, nombre));
            ManejarRefrescarLocal();
        }

        // Importa un archivo a la carpeta abierta; a name already there is not overwritten.
        private void panel3_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(rutaAssets))
            {
                return;
            }
            using (OpenFileDialog dialogo = new OpenFileDialog { Title = "Import asset" })
            {
                if (dialogo.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                try
                {
                    // Copy without overwrite throws when the name exists, and the message box
                    // reports it.
                    System.IO.File.Copy(dialogo.FileName, Path.Combine(rutaAssets, Path.GetFileName(dialogo.FileName)));
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Import asset", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            ManejarRefrescarLocal();
        }

        // Guarda en otro lugar el archivo seleccionado (el que TaskRunner tiene tras "DEL:").
        private void panel6_Enter(object sender, EventArgs e)
        {
            // TaskRunner's text carries the selection as "DEL:" plus a name; Substring(4) removes
            // the prefix.
            if (!TaskRunner.Text.StartsWith("DEL:") || !System.IO.File.Exists(Path.Combine(rutaAssets, TaskRunner.Text.Substring(4))))
            {
                return;
            }
            string origen = Path.Combine(rutaAssets, TaskRunner.Text.Substring(4));
            using (SaveFileDialog dialogo = new SaveFileDialog { FileName = Path.GetFileName(origen), Title = "Save asset" })
            {
                if (dialogo.ShowDialog(this) == DialogResult.OK)
                {
                    // Overwriting is allowed because the save dialog has already asked about
                    // existing files.
                    System.IO.File.Copy(origen, dialogo.FileName, true);
                }
            }
        }

        // Borra el archivo o la carpeta que TaskRunner tiene tras "DEL:".
        private void panel7_Click(object sender, EventArgs e)
        {
            if (!TaskRunner.Text.StartsWith("DEL:"))
            {
                return;
            }
            try
            {
                SistemaCodigoArchivo.DeletePhysical(Path.Combine(rutaAssets, TaskRunner.Text.Substring(4)));
                // The text is reset after deleting, so a second click finds no "DEL:" prefix and
                // does nothing.
                TaskRunner.Text = "TaskRunner";
            }
            catch (Exception ex)
            {
                XUConsole.Text = ex.Message;
            }
            ManejarRefrescarLocal();
        }

        #endregion

        #region PESTAÑAS Y CONTROLES OCULTOS ---------------------------------------------------------------

        // Pestaña de la nube: muestra el explorador de la nube.
        private void panel19_Click(object sender, EventArgs e)
        {
            SistemaArchivos.Visible = true;
            SistemaArchivos.BringToFront();
        }

        // Pestaña de ajustes: muestra las propiedades.
        private void panel16_Click(object sender, EventArgs e)
        {
            Propiedades.Visible = true;
            Propiedades.BringToFront();
        }

        private void panel23_Click(object sender, EventArgs e)
        {
        }

        private void panel31_Click(object sender, EventArgs e)
        {
        }

        private void panel13_Click(object sender, EventArgs e)
        {
        }

        private void panel27_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
        }

        private void Simulation_Click(object sender, EventArgs e)
        {
        }

        private void CB_listadoScenas_Click(object sender, EventArgs e)
        {
        }

        private void CB_listadoScenas_MouseLeave(object sender, EventArgs e)
        {
        }

        private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
        }

        private void xuc_X_Click(object sender, EventArgs e)
        {
        }

        private void panel7_Paint_1(object sender, PaintEventArgs e)
        {
        }

        private void textBox2_TextChanged(object sender, EventArgs e)
        {
        }

        #endregion
    }

    /// <summary>
    /// Draws menus and their drop-downs on a dark background with light text.
    /// </summary>
    public class DarkMenuStripRenderer : ToolStripProfessionalRenderer
    {
        /// <summary>
        /// All menu colors come from the nested table below.
        /// </summary>
        public DarkMenuStripRenderer() : base(new DarkColorTable())
        {
        }

        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            // Item text is drawn white in every state.
            e.TextColor = Color.White;
            base.OnRenderItemText(e);
        }

        private class DarkColorTable : ProfessionalColorTable
        {
            /// <summary>
            /// Selected items are blue. Pressed items, drop-downs and image margins are dark gray,
            /// and the strip uses the same color as ApplyDarkThemeToMenuStrip.
            /// </summary>
            public override Color MenuItemSelected => Color.FromArgb(61, 103, 208);
            public override Color MenuItemSelectedGradientBegin => Color.FromArgb(61, 103, 208);
            public override Color MenuItemSelectedGradientEnd => Color.FromArgb(61, 103, 208);
            public override Color MenuItemPressedGradientBegin => Color.FromArgb(45, 46, 51);
            public override Color MenuItemPressedGradientEnd => Color.FromArgb(45, 46, 51);
            public override Color MenuItemBorder => Color.FromArgb(45, 46, 51);
            public override Color MenuBorder => Color.FromArgb(45, 46, 51);
            public override Color ToolStripDropDownBackground => Color.FromArgb(45, 46, 51);
            public override Color ImageMarginGradientBegin => Color.FromArgb(45, 46, 51);
            public override Color ImageMarginGradientMiddle => Color.FromArgb(45, 46, 51);
            public override Color ImageMarginGradientEnd => Color.FromArgb(45, 46, 51);
            public override Color MenuStripGradientBegin => Color.FromArgb(33, 37, 41);
            public override Color MenuStripGradientEnd => Color.FromArgb(33, 37, 41);
            public override Color SeparatorDark => Color.FromArgb(80, 80, 80);
        }
    }
}
