/*
 * Checks the helper classes one at a time. It covers the code analyser's verdicts for JavaScript,
 * Java, Python, HTML and CSS, the asset address rewriter, the remote link configured from app
 * settings, the game pad reader, the custom message box, and the utility and graphic resources
 * windows.
 */
using System.Configuration;
using LanraTo.Storage;
using Microsoft.Web.WebView2.WinForms;
using SharpDX.XInput;

namespace LanraTo.Tests
{
    public class AyudantesTests
    {
        [Fact]
        public async Task Code_analysis_accepts_clean_code_and_lists_every_reason_to_refuse()
        {
            var analisis = new AnalisisCode();
            // The extension match ignores case, as .JS is accepted. A pass gives 200 with empty
            // text; a refusal gives 400 with one reason per line, in the order the checks run.
            Assert.Equal((200, ""), await analisis.AnalizaCodigo("console.log(6*7)", ".JS"));
            Assert.Equal((400, "Uso de palabra prohibida: eval\nUso de palabra prohibida: document"), await analisis.AnalizaCodigo("eval(document.title)", ".js"));
            Assert.Equal((200, ""), await analisis.AnalizaCodigo("class A { public static void main(String[] args) { } }", ".java"));
            // One Java snippet can fail all three structural checks at once: no class declaration,
            // no public static main, and unbalanced braces.
            Assert.Equal((400, "El código no contiene una declaración válida de clase.\nEl código no contiene un método 'main' público y estático.\nEl código tiene llaves desbalanceadas ('{' y '}')."),
                await analisis.AnalizaCodigo("void f() {", ".java"));
            Assert.Equal((400, "Uso de palabra prohibida: os.system"), await analisis.AnalizaCodigo("import os\nos.system('ls')", ".py"));
            Assert.Equal((400, "Uso de palabra prohibida: ProcessBuilder"), await analisis.AnalizaCodigo("class A { public static void main(String[] args) { new ProcessBuilder(\"ls\").start(); } }", ".java"));
            Assert.Equal((400, "Uso de palabra prohibida: os.popen\nUso de palabra prohibida: __import__\nUso de palabra prohibida: open("),
                await analisis.AnalizaCodigo("os.popen('ls')\n__import__('os')\nprint(open('/etc/passwd').read())", ".py"));
            // Blank code fails two checks together: it is empty, and it has no executable
            // statement.
            Assert.Equal((400, "El código está vacío o solo contiene espacios en blanco.\nEl código no contiene instrucciones ejecutables."), await analisis.AnalizaCodigo("  ", ".py"));
            Assert.Equal((400, "Extensión .html no soportada para análisis."), await analisis.AnalizaCodigo("<html><body></body></html>", ".html"));
            Assert.Equal("Código HTML válido.", await analisis.AnalizaHTML("<html><body></body></html>"));
            Assert.Equal("Código HTML válido.", await analisis.AnalizaHTML("<html lang=\"es\"><body class=\"dark\"></body></html>"));
            // The forbidden tag is found even with a space after the opening angle bracket.
            Assert.Equal("Uso de etiqueta prohibida: <script>", await analisis.AnalizaHTML("<html><body>< script></body></html>"));
            Assert.Equal("No se encontraron reglas CSS válidas.", await analisis.AnalizaCSS("color: red"));
        }

        [Fact]
        public void Pre_compiler_finds_asset_addresses_and_rewrites_them_as_local_paths()
        {
            // Only addresses starting Assets/ right after a quote or backtick are taken, so
            // /Assets/no.png is skipped. Each is prefixed with the project folder and a backslash
            // and keeps the text up to the end of its statement, as the expected values show.
            var pre = new PreCompiler("load('Assets/img.png'); x = `Assets/a/b.fbx`; y = '/Assets/no.png';", "C:\\proj");
            Assert.Equal(new[] { "C:\\proj\\Assets/img.png');", "C:\\proj\\Assets/a/b.fbx`;" }, pre.ExtractAndPrependUrls());
            // Only a leading Assets/ is stripped. ReplaceSlashes drops the first character and the
            // last two and turns / into backslash, so 'a/b.fbx`; gives a\b.fbx.
            Assert.Equal("a/b.fbx", pre.RemoveFirstWordIfAssets("Assets/a/b.fbx"));
            Assert.Equal("x/Assets/a", pre.RemoveFirstWordIfAssets("x/Assets/a"));
            Assert.Equal("a\\b.fbx", pre.ReplaceSlashes("'a/b.fbx`;"));
            Assert.True(pre.RutaEntranteExiste(Path.GetTempPath()));
            Assert.False(pre.RutaEntranteExiste(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())));
        }

        [Fact]
        public void OS_link_uploads_runs_in_each_language_downloads_and_refuses_others()
        {
            // Needs a reachable host with the port, user and password read from app settings. The
            // uploaded name contains a quote and a space, and the runs must still find the file.
            var link = new OSLink(ConfigurationManager.AppSettings["SshHost"], int.Parse(ConfigurationManager.AppSettings["SshPort"]), ConfigurationManager.AppSettings["SshUser"], ConfigurationManager.AppSettings["SshPassword"]);
            link.Conectar();
            try
            {
                string nombre = "it's " + Guid.NewGuid().ToString("N").Substring(0, 6);
                link.SubirArchivo("echo hola $((6*7))", nombre + ".sh");
                Assert.Equal("hola 42\n", link.EjecutarArchivo(nombre + ".sh", "sh"));
                link.SubirArchivo("print(6*7)", nombre + ".py");
                Assert.Equal("42\n", link.EjecutarArchivo(nombre + ".py", "py"));
                string copia = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
                link.DescargarArchivo(nombre + ".py", copia);
                Assert.Equal("print(6*7)", File.ReadAllText(copia));
                // Only sh and py run; any other language throws ArgumentException. The check after
                // the finally block shows a link made with three arguments is refused at
                // construction.
                Assert.Throws<ArgumentException>(() => link.EjecutarArchivo(nombre + ".py", "rb"));
            }
            finally
            {
                link.Desconectar();
            }
            Assert.Throws<ArgumentException>(() => new OSLink("127.0.0.1", 22, "nadie"));
        }

        [Fact]
        public void Game_controller_reads_a_pad_plugged_in_after_it_started()
        {
            // Console output is captured, and the pad slot is emptied first and last so that no
            // other test sees a pad left plugged in.
            var salida = new StringWriter();
            TextWriter antes = Console.Out;
            Console.SetOut(salida);
            try
            {
                Controller.Plug(UserIndex.One, null);
                var mando = new USBGameController();
                mando.Update();
                Controller.Plug(UserIndex.One, new Gamepad { Buttons = GamepadButtonFlags.A | GamepadButtonFlags.X, LeftThumbX = -300, LeftThumbY = 1200, LeftTrigger = 255 });
                mando.Update();
                Controller.Plug(UserIndex.One, null);
                mando.Update();
            }
            finally
            {
                Controller.Plug(UserIndex.One, null);
                Console.SetOut(antes);
            }
            // Four lines come from three updates: the connected check made at the start, then one
            // line per Update. A pad plugged in after construction is read, showing its buttons,
            // left stick and left trigger, and a pad unplugged again is reported as not connected.
            Assert.Equal(new[] { "Control está conectado? False", "El mando no está conectado.", "Botón A: True, Botón B: False, EjeIzqX: -300, EjeIzqY: 1200, GatilloIzq: 255", "El mando no está conectado." },
                salida.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
        }

        [Fact]
        public void Custom_message_box_gives_the_button_pressed()
        {
            Ui.Run(async () =>
            {
                // Ui.Answer picks the button the box returns, and Ui.Messages records each text
                // shown, once per call.
                Ui.Answer = DialogResult.No;
                Assert.Equal(DialogResult.No, CustomMessageBox.Show("Overwrite it?", "Existing file", "Yes", "No"));
                Ui.Answer = DialogResult.Yes;
                Assert.Equal(DialogResult.Yes, CustomMessageBox.Show("Overwrite it?", "Existing file", "Yes", "No"));
                Assert.Equal(new[] { "Overwrite it?", "Overwrite it?" }, Ui.Messages);
            });
        }

        [Fact]
        public void Utility_and_graphic_resources_windows_open()
        {
            Ui.Run(async () =>
            {
                var utileria = new UTILERIA();
                utileria.Show();
                TreeView arbol = Ui.Field<TreeView>(utileria, "treeView1");
                // The utility window fills a tree of 20 top nodes with two levels below. The path
                // 19, 4, 2 reads Detalle 20.5.3, so the numbers in node names count from 1.
                Assert.Equal(20, arbol.Nodes.Count);
                Assert.Equal("    Detalle 20.5.3", arbol.Nodes[19].Nodes[4].Nodes[2].Text);
                arbol.Nodes[0].Expand();
                arbol.Refresh();
                Assert.NotNull(Ui.Field<ImageList>(utileria, "imageList1").Images["arrowRight"]);

                var recursos = new GraphicResources();
                recursos.Show();
                WebView2 tienda = Ui.Field<WebView2>(recursos, "webView21");
                // The store page is loaded only once the browser core exists, and its address
                // comes from the StoreUrl app setting.
                await Ui.Until(() => tienda.CoreWebView2 != null, "the store page");
                Assert.Equal(ConfigurationManager.AppSettings["StoreUrl"], tienda.CoreWebView2.Source);
            });
        }
    }
}
