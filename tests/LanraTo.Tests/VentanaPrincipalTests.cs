/*
 * Tests of the main window, each run by Ui.Run on its own UI thread and domain. The first logs a
 * new account in, calls iniciaSistema itself and checks that the splash shows until the returned
 * task ends, then checks the window's titles, dark theme and loaded pages. The second opens the
 * window through Sesion.Inicio, checks About and Documentation through recorded messages and
 * opened addresses, then Quit.
 */
using System.Configuration;
using System.Net;
using Microsoft.Web.WebView2.WinForms;

namespace LanraTo.Tests
{
    public class VentanaPrincipalTests
    {
        [Fact]
        public void Main_window_opens_after_the_log_in_with_its_dark_theme()
        {
            Ui.Run(async () =>
            {
                Login login = await Sesion.Entrar(await Sesion.NuevaCuenta());
                // The log-in leaves its HK refusal in Messages, so clearing it lets the final
                // Assert.Empty see only what starting the system shows.
                Ui.Messages.Clear();
                Task inicia = (Task)Ui.Call(login, "iniciaSistema", true, "licence", Ui.Field<string>(login, "usuarioID"), "2", "Ana Tester", "Acme Studio");
                // Checked before awaiting inicia, while iniciaSistema is still running, so the
                // splash must already be open and visible.
                Splash splash = Application.OpenForms.OfType<Splash>().Single();
                Assert.True(splash.Visible);
                await inicia;
                Inicio inicio = Application.OpenForms.OfType<Inicio>().Single();
                Assert.True(inicio.Visible);
                Assert.False(splash.Visible);
                await Ui.Until(() => Ui.Page(inicio, "CodeCraft") != null, "the window to load");
                Assert.Equal("LanraTo 1.0.2 (Beta)", inicio.Text);
                Assert.Equal("LanraTo | Professional", Ui.Field<Label>(inicio, "Titulo_Inicio").Text);
                Assert.Equal("Acme Studio", Ui.Field<Label>(inicio, "LuserName").Text);
                Assert.IsType<DarkMenuStripRenderer>(ToolStripManager.Renderer);
                Assert.Equal(Color.FromArgb(33, 37, 41), Ui.Field<MenuStrip>(inicio, "menuStrip1").BackColor);
                Assert.NotNull(Ui.Field<Panel>(inicio, "panel15").Region);
                // Inicio_Load ran to its end: the tool pages, the editor and the canvas are loaded.
                foreach (string pagina in new[] { "Propiedades", "CodeCraft", "SistemaArchivos", "SistemaArchivoLocal" })
                {
                    Assert.False(string.IsNullOrEmpty(Ui.Page(inicio, pagina)), pagina);
                }
                Assert.Contains("ace.edit", Ui.Page(inicio, "webView2EditorJS"));
                // The webView21 source must equal ServerUrl from the app settings.
                Assert.Equal(ConfigurationManager.AppSettings["ServerUrl"], Ui.Field<WebView2>(inicio, "webView21").CoreWebView2.Source);
                Assert.Empty(Ui.Messages);
            });
        }

        [Fact]
        public void Help_shows_the_version_and_the_documentation_and_Quit_ends_the_program()
        {
            Ui.Run(async () =>
            {
                Inicio inicio = await Sesion.Inicio();
                Ui.Messages.Clear();
                Ui.Click(inicio, "aboutLanraToToolStripMenuItem");
                await Ui.UntilMessage("LanraTo 1.0.2 (Beta)");
                // The click runs with the current folder holding a script named after the address,
                // which logs its own path, so the list holds the address the program opened.
                List<string> abiertas = await Ui.Abiertas(() => Ui.Click(inicio, "documentationToolStripMenuItem"), "https://studio-portal.example/docs/index.html");
                Assert.Equal("https://studio-portal.example/docs/index.html", abiertas.Single());
                Ui.Click(inicio, "quitToolStripMenuItem");
                await Ui.Until(() => !inicio.Visible, "the program to end");
                // After Quit the window's _listener field is null.
                Assert.Null(Ui.Field<HttpListener>(inicio, "_listener"));
            });
        }
    }
}
