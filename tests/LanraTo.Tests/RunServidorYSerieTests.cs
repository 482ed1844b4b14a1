/*
 * Checks three parts of the main window that reach outside the program: running the edited script
 * on a remote SSH host, the local scene server with its reload socket, and the serial port
 * connection made at start. The run test reads the uploaded file back through the SSH user's home
 * as a local path. The serial test feeds a byte into a real terminal device through libc's ioctl.
 * Both therefore depend on the machine they run on.
 */
using System.Configuration;
using System.IO.Ports;
using System.Net.WebSockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using LanraTo.HTML;

namespace LanraTo.Tests
{
    public class RunServidorYSerieTests
    {
        /// <summary>
        /// Bound to libc's ioctl in the form that takes a reference to one byte; only Llega calls
        /// it.
        /// </summary>
        [DllImport("libc")]
        private static extern int ioctl(int fd, int peticion, ref byte dato);

        // Puts a byte in the port's input, as the device would send it (TIOCSTI).
        private static void Llega(string puerto)
        {
            // Opening the device for read and write gives the descriptor the ioctl needs; it is
            // closed once the byte is in.
            using (var tty = new FileStream(puerto, FileMode.Open, FileAccess.ReadWrite))
            {
                byte dato = (byte)'x';
                // A zero return means the byte was accepted; the raw handle is cut to an int
                // descriptor, as ioctl takes.
                Assert.Equal(0, ioctl(tty.SafeFileHandle.DangerousGetHandle().ToInt32(), 0x5412, ref dato));
            }
        }

        [Fact]
        public void Run_screens_the_file_runs_accepted_code_on_the_SSH_host_and_shows_its_output()
        {
            Ui.Run(async () =>
            {
                Inicio inicio = await Sesion.Inicio();
                string rutaXml = await Sesion.Proyecto(inicio);
                TextBox consola = Ui.Field<TextBox>(inicio, "XUConsole");
                // The fileClicked message with parentChain Scene1 selects that scene's XUMain.js;
                // the GUID makes each run's code unique, so the file on the host can only match
                // this run's upload.
                Ui.Post(inicio, "webView22", "{\"action\":\"fileClicked\",\"fileName\":\"XUMain.js\",\"parentChain\":[\"Scene1\"]}");
                string codigo = "console.log(6*7) // " + Guid.NewGuid();
                Ui.Post(inicio, "webView2EditorJS", "\"" + codigo + "\"");
                // label1 is RUN; console.log(6*7) must make the console show exactly 42.
                Ui.Click(inicio, "label1");
                await Ui.Until(() => consola.Text == "42", "the output of RUN", 60);
                Assert.Equal(codigo, File.ReadAllText("/home/" + ConfigurationManager.AppSettings["SshUser"] + "/XUMain.js"));

                // Code with forbidden words is refused with one reason per word, joined with " |
                // ", and the host file keeps the earlier code.
                Ui.Post(inicio, "webView2EditorJS", "\"eval('1'); window.alert(2)\"");
                Ui.Click(inicio, "label1");
                await Ui.Until(() => consola.Text.StartsWith("Uso de palabra prohibida"), "the reasons of the refusal");
                Assert.Equal("Uso de palabra prohibida: eval | Uso de palabra prohibida: window | Uso de palabra prohibida: alert", consola.Text);
                Assert.Equal(codigo, File.ReadAllText("/home/" + ConfigurationManager.AppSettings["SshUser"] + "/XUMain.js"));
            });
        }

        [Fact]
        public void Scene_server_serves_the_page_and_its_scripts_reloads_its_clients_and_stops_with_the_window()
        {
            Ui.Run(async () =>
            {
                Inicio inicio = await Sesion.Inicio();
                string rutaXml = await Sesion.Proyecto(inicio);
                // The page is served at ServerUrl and the reload socket listens on the next port,
                // so 8080 would mean 8081.
                Uri servidor = new Uri(ConfigurationManager.AppSettings["ServerUrl"]);
                var http = new HttpClient();
                string pagina = await http.GetStringAsync(servidor);
                // The page loads the scene's entry script as a module and carries the camera
                // values, first position [1, 6, 5].
                Assert.Contains("<script type=\"module\" src=\"/Scene1/XUMain.js\"></script>", pagina);
                Assert.Contains("position: [1, 6, 5], direction: [0, 0, 0]", pagina);
                // Bundled scripts come from the _scriptFiles table, scene scripts come from the
                // project folder, and an unknown script gives 404.
                Assert.Equal(SistemaDeArchivos._scriptFiles["OrbitControls.js"], await http.GetStringAsync(new Uri(servidor, "OrbitControls.js")));
                Assert.Equal(File.ReadAllText(Path.Combine(Path.ChangeExtension(rutaXml, null), "Scene1", "XUMain.js")), await http.GetStringAsync(new Uri(servidor, "Scene1/XUMain.js")));
                Assert.Equal(System.Net.HttpStatusCode.NotFound, (await http.GetAsync(new Uri(servidor, "Scene1/Missing.js"))).StatusCode);

                var cliente = new ClientWebSocket();
                await cliente.ConnectAsync(new Uri("ws://" + servidor.Host + ":" + (servidor.Port + 1) + "/"), CancellationToken.None);
                var recibido = new ArraySegment<byte>(new byte[64]);
                // The receive is started before the camera change so the reload message cannot be
                // missed.
                Task<WebSocketReceiveResult> aviso = cliente.ReceiveAsync(recibido, CancellationToken.None);
                // Waits until the server holds the connection in _clients, or the reload could be
                // sent before this client is there.
                await Ui.Until(() => Ui.Field<System.Collections.Concurrent.ConcurrentBag<WebSocket>>(inicio, "_clients").Count == 1, "the client to be taken");
                // Setting the camera Z through its property setter sends reload to each client,
                // and the next page carries 7.5.
                Ui.Call(inicio, "set_cameraPositionZ", 7.5);
                WebSocketReceiveResult resultado = await aviso;
                Assert.Equal("reload", Encoding.UTF8.GetString(recibido.Array, 0, resultado.Count));
                Assert.Contains("position: [1, 6, 7.5]", await http.GetStringAsync(servidor));

                // Closing the window stops the server, so the next request must fail.
                inicio.Close();
                await Assert.ThrowsAnyAsync<Exception>(() => http.GetStringAsync(servidor));
            });
        }

        [Fact]
        public void Start_connects_to_the_first_serial_port_when_there_is_one_and_takes_its_data()
        {
            Ui.Run(async () =>
            {
                Inicio inicio = await Sesion.Inicio();
                var conectados = Ui.Field<Dictionary<string, SerialPort>>(Ui.Field<XUSerial>(inicio, "mySerial"), "connectedPorts");
                string[] puertos = SerialPort.GetPortNames();
                // With no serial ports nothing is connected; otherwise only the first port is
                // opened, at 9600 baud.
                if (puertos.Length == 0)
                {
                    Assert.Empty(conectados);
                }
                else
                {
                    Assert.Equal(puertos[0], conectados.Keys.Single());
                    Assert.True(conectados[puertos[0]].IsOpen);
                    Assert.Equal(9600, conectados[puertos[0]].BaudRate);
                    // A datum reaches the program's handler and every subscriber, with its port.
                    object puerto = null;
                    string texto = null;
                    Ui.Field<XUSerial>(inicio, "mySerial").OnDataReceived += (s, recibido) => (puerto, texto) = (s, recibido);
                    Llega(puertos[0]);
                    // SerialDataReceivedEventArgs has no public constructor, so a Chars event is
                    // built through the non-public one and passed to the handler directly.
                    var datos = (SerialDataReceivedEventArgs)Activator.CreateInstance(typeof(SerialDataReceivedEventArgs), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { SerialData.Chars }, null);
                    Ui.Call(Ui.Field<XUSerial>(inicio, "mySerial"), "SerialPort_DataReceived", conectados[puertos[0]], datos);
                    // The subscriber gets the very port object and the injected text x.
                    Assert.Same(conectados[puertos[0]], puerto);
                    Assert.Equal("x", texto);
                }
            });
        }
    }
}
