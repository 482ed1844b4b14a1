/*
 * Hosts the main editor window: it keeps the signed-in user's data, starts the form's server and
 * serial link, sets up the WebView2 panes, and mirrors a project's XML manifest into a folder tree
 * on disk. Messages from the webView22 page arrive as JSON and are dispatched by action to moving
 * a class, recording a folder click, renaming, or opening a file in the editor. Every path is
 * built from RUTA_MANAGER: the manifest's folder plus its file name without ".xml" is the project
 * root, and each Scene and Folder name under it is one directory level. Moving, naming and
 * creating items read the manifest fresh from disk, and changes end with a content reload for the
 * scene named in CB_listadoScenas.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.WebSockets;
using System.Reflection.Metadata.Ecma335;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json;
using Renci.SshNet;
using System.Runtime.InteropServices.ComTypes;
using LanraTo.HTML;
using System.Linq;
using System.IO.Compression;
using System.IO.Ports;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using SharpDX.XInput;
using System.Management;
using System.Drawing;
using System.Windows.Forms.Design;

namespace LanraTo
{
    public partial class Inicio : Form
    {
        // Licencia: Standard, Professional, Enterprises -------
        private string licencia;
        private string userID;
        private string licensia;
        private Login _login;
        private string userName;
        private string organization;
        private string rutaLocal;
        // Clases para crear nuevos proyectos o Scenas
        NewProyect newProyect;
        NewScene newScene;

        private string nombreProyecto;
        private string rutaAssetsLocal;
        /// <summary>
        /// Shown as the window title when the form loads.
        /// </summary>
        private string NombreVersionSoftware = "LanraTo 1.0.2 (Beta)";
        /// <summary>
        /// Path of the project's XML manifest; message handling, moving, naming and creation all
        /// load it, so it must be set before any of them runs.
        /// </summary>
        private string RUTA_MANAGER;
        /// <summary>
        /// Full path of the file open in the editor; a move of that file rewrites it to the new
        /// location.
        /// </summary>
        private string ArchivoSeleccionadoRuta;
        private string ArchivoSeleccionadoNombre;
        private string rutaClaseActual;
        /// <summary>
        /// Does the page reloads and empty-folder cleanup after a move or creation; it must be
        /// assigned before those run.
        /// </summary>
        private SistemaCodigoArchivo sistemaCodigoArchivo;
        // Iconos
        private string carpetaBase64 = Base64.GetFolderIcon();
        private string jsBase64 = Base64.GetJSIcon();
        private string xjsBase64 = Base64.GetXJSIcon();
        private string fbxBase64 = Base64.GetFBXIcon();
        private string irAtrasBase64 = Base64.getArrowBackIcon();
        private string defaultBase64 = Base64.getDefaultBaseIcon();
        private string html5Base64 = Base64.getHTML5Icon();
        private string jsonBase64 = Base64.getJsonBaseIcon();
        // ProyectManager
        private ProjectManager projectManager;
        // Rutas y controles
        private string ruta = "";
        private string rutaAssets = "";
        /// <summary>
        /// double.Parse uses the current culture and throws FormatException if the label text is
        /// not a number, so these getters rely on the setters' ToString output from the same
        /// machine.
        /// </summary>
        public double get_cameraPositionX()
        {
            return double.Parse(xu_X.Text);
        }
        private void set_cameraPositionX(double x)
        {
            xu_X.Text = x.ToString();
        }
        public double get_cameraPositionY()
        {
            return double.Parse(xu_Y.Text);
        }
        private void set_cameraPositionY(double y)
        {
            xu_Y.Text = y.ToString();
        }
        public double get_cameraPositionZ()
        {
            return double.Parse(xu_Z.Text);
        }

        /// <summary>
        /// Unlike the other setters this one also reloads the clients; being async void, it returns
        /// to its caller at the first await, before the reload finishes.
        /// </summary>
        private async void set_cameraPositionZ(double z)
        {
            xu_Z.Text = z.ToString();
            await ReloadClientsAsync();
        }
        public double get_cameraDirectionX()
        {
            return double.Parse(xuc_X.Text);
        }
        private void set_cameraDirectionX(double X)
        {
            xuc_X.Text = X.ToString();
        }
        public double get_cameraDirectionY()
        {
            return double.Parse(xuc_Y.Text);
        }
        private void set_cameraDirectionY(double Y)
        {
            xuc_Y.Text = Y.ToString();
        }
        public double get_cameraDirectionZ()
        {
            return double.Parse(xuc_Z.Text);
        }

        private void set_cameraDirectionZ(double Z)
        {
            xuc_Z.Text = Z.ToString();
        }
        /// <summary>
        /// Set to false in the constructor.
        /// </summary>
        private bool intercambiaBaseClases;




        // SERVIDOR WEBSOCKET
        private Dictionary<string, string> undoManagers = new Dictionary<string, string>();
        /// <summary>
        /// Level and name of the last folder clicked in the page, stored before
        /// cambiarEstadoCarpeta runs.
        /// </summary>
        int UltimoNivelCarpeta = 0;
        string UltimaCarpetaSeleccionada = null;
        /// <summary>
        /// Static, so one value is shared by every instance of the form.
        /// </summary>
        private static string _cachedHtml = null;
        private HttpListener _listener;

        private ConcurrentBag<WebSocket> _clients = new ConcurrentBag<WebSocket>();
        private HttpListener listener;
        private CancellationTokenSource cancellationTokenSource;
        private bool borradoDeArchivoOCarpeta = false;
        private XUSerial mySerial = null;
        private int p28;
        // Objecto biblioteca tienda
        private OSLink oSLink = new OSLink(ConfigurationManager.AppSettings["SshHost"], int.Parse(ConfigurationManager.AppSettings["SshPort"]), ConfigurationManager.AppSettings["SshUser"], ConfigurationManager.AppSettings["SshPassword"]);
        //Server libreria    
        LibraryServer libraryServer;
        private bool isProcessing;

        /// <summary>
        /// Designer-created controls; xu_X, xu_Y, xu_Z hold the camera position as text and xuc_X,
        /// xuc_Y, xuc_Z its direction.
        /// </summary>
        private IContainer components;
        private Panel CENTRO;
        private WebView2 webView21;
        private SplitContainer splitContainer1;
        private Panel MENU;
        private WebView2 webView2EditorJS;
        private Panel panel1;
        private Label label1;
        private TextBox XUConsole;
        private TableLayoutPanel tableLayoutPanel1;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem editToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem scenesToolStripMenuItem;
        private ToolStripMenuItem importProjectToolStripMenuItem;
        private Panel panel2;
        private Label Titulo_Inicio;
        private Panel panel8;
        private TableLayoutPanel tableLayoutPanel2;
        private Panel panel9;
        private Panel panel10;
        private Panel panel11;
        private Panel panel12;
        private Panel panel15;
        private Panel panel16;
        private Panel panel17;
        private Panel panel18;
        private Panel panel23;
        private Panel panel24;
        private Panel panel21;
        private Panel panel22;
        private Panel panel19;
        private Panel panel20;
        private Label label3;
        private Panel panel27;
        private WebView2 Propiedades;
        private WebView2 webView23;
        private Panel panel28;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem quitToolStripMenuItem;
        private TextBox TaskRunner;
        private Panel panel25;
        private WebView2 SistemaArchivos;
        private Panel panel29;
        private Panel panel30;
        private ComboBox CB_listadoScenas;
        private WebView2 webView24;
        private Label LuserName;
        private ToolStripMenuItem fBXToolStripMenuItem;
        private ToolStripMenuItem pNGpngToolStripMenuItem;
        private ToolStripMenuItem javaScriptjsToolStripMenuItem;
        private ToolStripMenuItem jSONjsonToolStripMenuItem;
        private ToolStripMenuItem undoToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem redoToolStripMenuItem;
        private ToolStripMenuItem searchToolStripMenuItem;
        private ToolStripMenuItem documentationToolStripMenuItem;
        private ToolStripMenuItem reportABugToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem aboutLanraToToolStripMenuItem;
        private ToolStripMenuItem tellaLixToolStripMenuItem;
        private ToolStripMenuItem systemToolStripMenuItem;
        private ToolStripMenuItem screenShotToolStripMenuItem;
        private ToolStripMenuItem webServerToolStripMenuItem;
        private ToolStripMenuItem copyWebAddressToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem openDirectoryToolStripMenuItem;
        private WebView2 SistemaArchivoLocal;
        private Panel HLive;
        private Label xu_Y;
        private Label xu_X;
        private Label xu_Z;
        private Label xu_Seleted;
        private ToolStripMenuItem openToolStripMenuItem1;
        private ToolStripMenuItem closedAccessToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem servicePortToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem toolStripMenuItem7;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripMenuItem toolStripMenuItem4;
        private Label xuc_Z;
        private Label xuc_Y;
        private Label xuc_X;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem toolStripMenuItem8;
        private ToolStripSeparator toolStripSeparator11;
        private Panel panel3;
        private Panel panel5;
        private Panel panel4;
        private Panel panel6;
        private Panel panel7;
        private Panel panel13;
        private Label lenguajeActual;
        private Panel panel14;
        private ToolStripMenuItem hTMLhtmlToolStripMenuItem;
        private Panel panel26;
        private Panel panel31;
        private WebView2 CodeCraft;
        private WebView2 webView22;
        private Panel panel32;
        private Panel panel33;
        private Panel panel34;
        private Panel panel35;
        private TextBox textBox1;
        private ToolStripMenuItem Simulation;
        private Panel panel36;

        public Inicio(Login login, string licencia, string userID, string licensia, string userName, string organization)
        {
            // Must run first, since the camera labels read below are created here.
            InitializeComponent();
            libraryServer = new LibraryServer();
            _login = login;
            this.licencia = licencia;
            this.userID = userID;
            this.userName = userName;
            this.organization = organization;
            this.licensia = licensia;
            intercambiaBaseClases = false;
            // Each value is read from its label and written back in ToString form; the Z position
            // call also starts a client reload, and any label whose text is not a number throws
            // here.
            set_cameraPositionX(double.Parse(xu_X.Text));
            set_cameraPositionY(double.Parse(xu_Y.Text));
            set_cameraPositionZ(double.Parse(xu_Z.Text));
            set_cameraDirectionX(double.Parse(xuc_X.Text));
            set_cameraDirectionY(double.Parse(xuc_Y.Text));
            set_cameraDirectionZ(double.Parse(xuc_Z.Text));
            // The server is started before the serial port is opened.
            StartServer("");
            identificarXUSerial();
        }
        JSBridge jsBridge = new JSBridge();
        private void identificarXUSerial()
        {
            // A new XUSerial is created even if no port is found, so mySerial is never null after
            // construction.
            mySerial = new XUSerial();
            // The handler is attached before Connect so no data arriving right after connecting is
            // missed.
            mySerial.OnDataReceived += MySerial_OnDataReceived;
            string[] puertos = mySerial.GetAvailablePorts();
            string primerPuerto;
            // With no ports the method returns and the serial object stays unconnected.
            if (puertos.Length == 0)
            {
                return;
            }
            primerPuerto = puertos[0];
            // Only the first listed port is tried, at 9600 baud.
            mySerial.Connect(primerPuerto, 9600);
        }

        // Evento que se maneja al recibir datos
        private void MySerial_OnDataReceived(object sender, string datos)
        {
            // SerialPort raises DataReceived on a worker thread, so any UI work has to go through
            // BeginInvoke.
            // XUSerial has already drained the receive buffer: its text arrives in datos.
            BeginInvoke(new MethodInvoker(() =>
            {
            }));
        }

        #region MENU ARCHIVO, ACERDACADE, SISTEMA Y DIRECTORIO ---------------------------------------------------------------
        // Para cargar ya sea archivos generados en el proceso del Sistema Operativo 
        private async void Inicio_Load(object sender, EventArgs e)
        {
            // Load awaits each WebView2 initialization in turn, so later panes start only after
            // earlier ones are ready.
            this.Text = NombreVersionSoftware;
            await WebView2Manager.InitializeAsync(Propiedades);
            // A null CoreWebView2 means initialization failed; the settings are applied only on
            // success, otherwise an error box is shown and loading continues.
            if (Propiedades.CoreWebView2 != null)
            {
                Propiedades.CoreWebView2.Settings.AreDefaultContextMenusEnabled = false;
                Propiedades.CoreWebView2.Settings.AreBrowserAcceleratorKeysEnabled = false;
            }
            else
            {
                MessageBox.Show("No se pudo inicializar correctamente el WebView2 'Propiedades'.",
                                "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
            await WebView2Manager.InitializeAsync(SistemaArchivoLocal);
            await WebView2Manager.InitializeAsync(CodeCraft);
            if (CodeCraft.CoreWebView2 != null)
            {
                CodeCraft.CoreWebView2.Settings.AreDefaultContextMenusEnabled = false;
                CodeCraft.CoreWebView2.Settings.AreBrowserAcceleratorKeysEnabled = false;
            }
            else
            {
                MessageBox.Show("No se pudo inicializar correctamente el WebView2 'CodeCraft'.",
                                "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
            LuserName.Text = organization;
            // The code is appended to the designer's title text: "1" and "4" add Standard, "2" and
            // "5" Professional, "3" and "6" Enterprises; any other value leaves the title as it
            // is.
            switch (licensia)
            {
                case "1":
                    Titulo_Inicio.Text += "Standard";
                    break;
                case "2":
                    Titulo_Inicio.Text += "Professional";
                    break;
                case "3":
                    Titulo_Inicio.Text += "Enterprises";
                    break;
                case "4":
                    Titulo_Inicio.Text += "Standard";
                    break;
                case "5":
                    Titulo_Inicio.Text += "Professional";
                    break;
                case "6":
                    Titulo_Inicio.Text += "Enterprises";
                    break;
            }
            await WebView2Manager.InitializeAsync(webView24);
            CB_listadoScenas.FlatStyle = FlatStyle.Flat;
            CB_listadoScenas.BackColor = Color.FromArgb(45, 46, 51); // Fondo gris oscuro
            CB_listadoScenas.ForeColor = Color.White; // Texto blanco           
            // Keeps the height panel28 had when the form loaded.
            p28 = panel28.Height;
            // Placeholder behaviour: focus clears the box only while it holds exactly
            // "TaskRunner", and leaving it empty puts that text back.
            TaskRunner.GotFocus += (a, b) =>
            {
                if (TaskRunner.Text == "TaskRunner")
                {
                    TaskRunner.Text = "";
                }
            };
            TaskRunner.LostFocus += (a, b) =>
            {
                if (TaskRunner.Text == "")
                {
                    TaskRunner.Text = "TaskRunner";
                }
            };
            await WebView2Manager.InitializeAsync(webView22);
            // Page messages are subscribed to only when this pane initialized, so a failed pane
            // sends nothing to ProcesarMensajeJS.
            if (webView22.CoreWebView2 != null)
            {
                webView22.CoreWebView2.Settings.AreDefaultContextMenusEnabled = false;
                // Suscribirse al evento WebMessageReceived
                webView22.CoreWebView2.WebMessageReceived += WebView22_WebMessageReceived;
            }
            // Tools are initialized last, after every pane above.
            await InitializeTools();
        }
        // ************************************************
        // ***** EVENTO PARA CAPTURAR MOVER UN ARCHIVO ****
        private void WebView22_WebMessageReceived(object sender, CoreWebView2WebMessageReceivedEventArgs e)
        {
            // The returned Task is not awaited, so the event returns at once; errors are handled
            // inside ProcesarMensajeJS.
            ProcesarMensajeJS(e.WebMessageAsJson);
        }
        // ************************************************
        // ***** ESTA FUNCIÓN PROCESA LO ENVIADO **********
        private async Task ProcesarMensajeJS(string jsonMessage)
        {
            // Any exception from parsing or from a handler is caught here: that message's
            // processing stops and its error is shown.
            try
            {
                // The message object arrives as JSON text; a payload of null gives a null message,
                // and reading its action then throws into the catch below.
                UpdateFileMessage message = JsonConvert.DeserializeObject<UpdateFileMessage>(jsonMessage);
                // Actions not listed here fall through and do nothing.
                switch (message.action)
                {
                    case "updateFileLocation":
                        await ActualizarPosicionArchivo(message);
                        break;
                    case "folderClicked":
                        UltimaCarpetaSeleccionada = message.folderName;
                        UltimoNivelCarpeta = message.folderLevel;
                        cambiarEstadoCarpeta(message.folderName, message.folderLevel);
                        break;
                    case "renameElement":
                        RenombrarElementoEnXml(message);
                        break;
                    case "fileClicked":
                        // Asignación del archivo seleccionado
                        string rutaXml = RUTA_MANAGER;
                        // Ruta de la carpeta raíz (quitando el .xml)
                        string nombreArchivo = Path.GetFileNameWithoutExtension(rutaXml);
                        string rutaRaiz = Path.Combine(Path.GetDirectoryName(rutaXml), nombreArchivo);
                        // A missing chain becomes an empty array; Path.Combine of no parts returns
                        // "", which the next Combine skips, so the file is taken as directly under
                        // the root.
                        string[] rutaSub = message.parentChain ?? Array.Empty<string>();
                        // Unimos todo para tener la ruta final
                        string rutaCompleta = Path.Combine(rutaRaiz, Path.Combine(rutaSub), message.fileName);
                        // Names with ".." or a rooted fileName can resolve outside the project
                        // root; such clicks are dropped and the selection stays as it was.
                        if (!EstaDentroDeCarpeta(rutaRaiz, rutaCompleta))
                        {
                            break;
                        }
                        ArchivoSeleccionadoRuta = rutaCompleta;
                        ArchivoSeleccionadoNombre = message.fileName;
                        await LoadFileToAceEditor(ArchivoSeleccionadoRuta);
                        break;
                    case "cerrarArchivo":
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        // Comprueba que la ruta quede dentro de la carpeta indicada
        private static bool EstaDentroDeCarpeta(string carpetaBase, string ruta)
        {
            // GetFullPath resolves "." and ".." segments before comparing.
            string baseCompleta = Path.GetFullPath(carpetaBase);
            // The trailing separator keeps a sibling folder from matching: base "C:\P\Demo\" does
            // not prefix "C:\P\Demo2\a.js", while plain "C:\P\Demo" would.
            if (!baseCompleta.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                baseCompleta += Path.DirectorySeparatorChar;
            }
            string rutaFinal = Path.GetFullPath(ruta);
            // The match ignores case, matching Windows paths; the base folder itself, with no
            // trailing separator, is not counted as inside.
            return rutaFinal.StartsWith(baseCompleta, StringComparison.OrdinalIgnoreCase);
        }
        // Función contraria, que detecte la posición final de un archicho y se mueva de posición en la representación xml
        // y en la estructura de carpetas.
        private async Task ActualizarPosicionArchivo(UpdateFileMessage msg)
        {
            string xmlPath = RUTA_MANAGER;
            // The manifest is loaded from disk on every move, so changes made in memory here are
            // lost unless doc.Save runs.
            XDocument doc = XDocument.Load(xmlPath);
            string nombreBase = Path.GetFileNameWithoutExtension(xmlPath);
            string rutaRaiz = Path.Combine(Path.GetDirectoryName(xmlPath), nombreBase);
            // The class is the one with this trimmed name under the sent parent chain (its scene,
            // then its folders), so of two folders holding a class with the same name, the one
            // dragged is moved.
            XElement claseActual = doc.Descendants("Class")
                .FirstOrDefault(c => c.Value.Trim() == (msg.fileName) && c.Ancestors().Where(a => a.Name == "Scene" || a.Name == "Folder")
                    .Reverse().Select(a => a.Element("Name")?.Value.Trim()).SequenceEqual(msg.parentChain));
            if (claseActual == null)
            {
                return;
            }
            // The nearest Scene or Folder ancestor is the class's current parent.
            XElement padreActual = claseActual.Ancestors().FirstOrDefault(a => a.Name == "Scene" || a.Name == "Folder");
            if (padreActual == null)
            {
                return;
            }
            // Calcular ruta anterior basada en rutaRaiz y los padres
            List<string> carpetasPadresAnterior = new List<string>();
            XElement nodoTMP = padreActual;
            // Walks up to the document root, inserting each name at index 0 so the list is
            // root-first: Scene "S1" > Folder "A" > Folder "B" gives ["S1","A","B"]; nameless
            // levels are skipped.
            while (nodoTMP != null)
            {
                if (nodoTMP.Name == "Scene" || nodoTMP.Name == "Folder")
                {
                    string nombre = nodoTMP.Element("Name")?.Value.Trim();
                    if (!string.IsNullOrEmpty(nombre))
                        carpetasPadresAnterior.Insert(0, nombre);
                }
                nodoTMP = nodoTMP.Parent;
            }
            string rutaAnteriorClass = Path.Combine(rutaRaiz, Path.Combine(carpetasPadresAnterior.ToArray()), msg.fileName);
            // Quitar clase del XML
            claseActual.Remove();
            // Buscar nuevo padre destino
            XElement nuevoPadre = doc.Descendants()
                .FirstOrDefault(el => (el.Name == "Scene" || el.Name == "Folder")
                                   && (el.Element("Name")?.Value.Trim() == msg.newParent));
            if (nuevoPadre == null)
            {
                return;
            }
            // Obtener o crear nodo Classes del nuevo padre
            XElement nuevoContenedor = nuevoPadre.Element("Classes");
            if (nuevoContenedor == null)
            {
                nuevoContenedor = new XElement("Classes");
                nuevoPadre.Add(nuevoContenedor);
            }
            // Insertar según indice o al final
            var clasesHermanas = nuevoContenedor.Elements("Class").ToList();
            if (msg.newIndex < 0 || msg.newIndex >= clasesHermanas.Count)
            {
                nuevoContenedor.Add(claseActual);
            }
            else
            {
                clasesHermanas[msg.newIndex].AddBeforeSelf(claseActual);
            }
            // Calcular ruta nueva basada en el nuevoPadre
            List<string> carpetasPadresNuevo = new List<string>();
            XElement nodo = nuevoPadre;
            while (nodo != null)
            {
                if (nodo.Name == "Scene" || nodo.Name == "Folder")
                {
                    string nombre = nodo.Element("Name")?.Value.Trim();
                    if (!string.IsNullOrEmpty(nombre))
                        carpetasPadresNuevo.Insert(0, nombre);
                }
                nodo = nodo.Parent;
            }
            string rutaNuevaClass = Path.Combine(rutaRaiz, Path.Combine(carpetasPadresNuevo.ToArray()), msg.fileName);
            // Mover archivo físico si existe en ruta anterior y no existe en nueva
            try
            {
                // Both paths must lie under the project root; otherwise nothing is moved or saved.
                if (!EstaDentroDeCarpeta(rutaRaiz, rutaAnteriorClass) || !EstaDentroDeCarpeta(rutaRaiz, rutaNuevaClass))
                {
                    return;
                }
                // If the file is not at its old location the move is abandoned without saving the
                // manifest or reloading.
                if (!System.IO.File.Exists(rutaAnteriorClass))
                {
                    return;
                }
                // If a different file already holds the new name, the manifest is not saved and
                // only the page reloads.
                if (System.IO.File.Exists(rutaNuevaClass))
                {
                    // A move inside the same folder lands here too: only its new order is saved in
                    // the XML. Either way the page reloads.
                    if (rutaNuevaClass == rutaAnteriorClass)
                        doc.Save(xmlPath);
                    await sistemaCodigoArchivo.recargaContenido(CB_listadoScenas.Text);
                    return;
                }
                string dirNueva = Path.GetDirectoryName(rutaNuevaClass);
                // CreateDirectory makes any missing intermediate folders too.
                if (!Directory.Exists(dirNueva))
                    Directory.CreateDirectory(dirNueva);
                System.IO.File.Move(rutaAnteriorClass, rutaNuevaClass);
                // The manifest is written only once the file has moved, so a move that returns
                // early or fails leaves both where they were.
                doc.Save(xmlPath);
                // Si el archivo movido es el seleccionado actualizamos la ruta
                if (string.Equals(ArchivoSeleccionadoRuta, rutaAnteriorClass, StringComparison.OrdinalIgnoreCase))
                    ArchivoSeleccionadoRuta = rutaNuevaClass;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Reached only after a completed move or a failure in the block above; folders left
            // empty are removed and any error is ignored.
            try
            {
                sistemaCodigoArchivo.DeleteEmptySubdirectories(sistemaCodigoArchivo.obtenerRutaBase(RUTA_MANAGER));
            }
            catch(Exception ex)
            {
            }
            // Reloads the scene currently named in the combo box; errors are ignored.
            try
            {
                await sistemaCodigoArchivo.recargaContenido(CB_listadoScenas.Text);
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Returns a name for directorio that is free both on disk and among the manifest entries
        /// whose parent Scene or Folder has the same name as directorio's last segment. Example:
        /// with "main.js" taken, it tries "main(2).js", then "main(3).js", until one is free; a
        /// folder "Assets" becomes "Assets(2)".
        /// </summary>
        private string GenerarNombreUnico(string directorio, string nombreBase, string tipoElemento)
        {
            // Nombre base sin extensión, que en Folder no debería haber extensión pero para proteger (por si).
            string nombreSinExtension = Path.GetFileNameWithoutExtension(nombreBase);
            string extension = Path.GetExtension(nombreBase);
            string nombreFinal = nombreBase;
            int contador = 2;
            // The manifest is read once, before the loop, so the loop checks a fixed list of
            // names.
            XDocument doc = XDocument.Load(RUTA_MANAGER);
            List<string> nombresEnXml = new List<string>();
            if (tipoElemento.ToLower() == "folder")
            {
                // The parent is matched by its last path segment only, so same-named folders
                // anywhere in the manifest all contribute their children.
                var includes = new DirectoryInfo(directorio).FullName.Split(Path.DirectorySeparatorChar);
                string nombrePadre = includes.Last();
                // No incluyo el elemento padre
                nombresEnXml = doc.Descendants("Folder")
                    .Where(f =>
                    {
                        // The grandparent is used because each Folder or Class sits inside a
                        // container element under its Scene or Folder.
                        var padre = f.Parent?.Parent;
                        // This test only requires the Folder to have a Name element; empty names
                        // are filtered after the Select.
                        return f.Element("Name")?.Value.Trim() != null
                            && padre != null
                            && (padre.Name == "Folder" || padre.Name == "Scene")
                            && padre.Element("Name")?.Value.Trim() == nombrePadre;
                    })
                    .Select(f => f.Element("Name")?.Value.Trim())
                    .Where(n => !string.IsNullOrEmpty(n)).ToList();
            }
            else if (tipoElemento.ToLower() == "file")
            {
                var includes = new DirectoryInfo(directorio).FullName.Split(Path.DirectorySeparatorChar);
                string nombrePadre = includes.Last();
                // No incluyo el elemento padre
                nombresEnXml = doc.Descendants("Class")
                    .Where(c =>
                    {
                        var padre = c.Parent?.Parent;
                        if (padre != null)
                        {
                            return (padre.Name == "Folder" || padre.Name == "Scene")
                           && padre.Element("Name")?.Value.Trim() == nombrePadre;
                        }
                        else
                        {
                            return false;
                        }
                    })
                    .Select(c => c.Value.Trim())
                    .Where(n => !string.IsNullOrEmpty(n)).ToList();
            }
            // Ends because the counter keeps producing new names until one is free. A type other
            // than "folder" or "file" leaves the manifest list empty and checks the disk with
            // File.Exists.
            while (true)
            {
                string rutaPropuesta = Path.Combine(directorio, nombreFinal);

                // Validar si existe físicamente
                bool existeFisico = tipoElemento.ToLower() == "folder"
                    ? Directory.Exists(rutaPropuesta)
                    : System.IO.File.Exists(rutaPropuesta);

                // Validar si ya existe en XML
                bool existeEnXml = nombresEnXml.Contains(nombreFinal);

                if (!existeFisico && !existeEnXml)
                {
                    return nombreFinal;
                }

                // Generar nuevo nombre con contador
                nombreFinal = $"{nombreSinExtension}({contador}){extension}";
                contador++;
            }
        }

        /// <summary>
        /// The target folder is the project root plus rutaRelativa: "C:\P\Demo.xml" with ["S1","A"]
        /// gives "C:\P\Demo\S1\A", created with any missing parents before the element is added.
        /// </summary>
        async Task CrearFisicamenteElemento(string rutaXml, List<string> rutaRelativa, string nombreElemento, string tipoElemento)
        {
            // Ruta raíz del nuevo XML
            string nombreBase = Path.GetFileNameWithoutExtension(rutaXml);
            string pathCompleto = Path.Combine(Path.Combine(Path.GetDirectoryName(rutaXml), nombreBase), Path.Combine(rutaRelativa.ToArray()));
            if (!Directory.Exists(pathCompleto))
            {
                Directory.CreateDirectory(pathCompleto);
            }
            if (tipoElemento.ToLower() == "folder")
            {
                 // CreateDirectory does nothing if the folder already exists.
                 Directory.CreateDirectory(Path.Combine(pathCompleto, nombreElemento));
            }
            else if (tipoElemento.ToLower() == "file")
            {
                // File.Create truncates an existing file of that name, so an unused name is needed
                // to keep any content; new files start with one line, "// " and the name.
                using (StreamWriter sw = new StreamWriter(System.IO.File.Create(Path.Combine(pathCompleto, nombreElemento))))
                {
                    // Puedes crear un contenido vacío o inicial
                    sw.WriteLine($"// {nombreElemento}");
                }
            }
            // The reload runs only when a scene is selected in the combo box.
            if (CB_listadoScenas.Text != string.Empty)
            {
                await sistemaCodigoArchivo.recargaContenido(CB_listadoScenas.Text);
            }
        }
        #endregion
    }
}
