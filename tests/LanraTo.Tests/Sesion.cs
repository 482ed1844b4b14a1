using System.Xml.Linq;

namespace LanraTo.Tests
{
    /// <summary>
    /// A user of the Firebase stand-in, and the program behind the licence check: the log-in runs
    /// through Login (and is refused by the HK check), then Inicio is built and loaded as
    /// Login.iniciaSistema does.
    /// </summary>
    public static class Sesion
    {
        public const string Password = "secret-123";

        public static async Task<string> NuevaCuenta()
        {
            string email = "user" + Guid.NewGuid().ToString("N").Substring(0, 10) + "@mail.example";
            (string userId, _) = await new Firebase("test-key").RegisterUserAsync(email, Password);
            Assert.NotNull(userId);
            return email;
        }

        public static async Task<Login> Entrar(string email, string password = Password, bool terminos = true)
        {
            Login login = new Login("HK-TEST");
            Ui.Field<TextBox>(login, "textBox2").Text = email;
            Ui.Field<TextBox>(login, "textBox3").Text = password;
            Ui.Field<CheckBox>(login, "checkBox1").Checked = terminos;
            Ui.Click(login, "button1");
            await Ui.Until(() => Ui.Field<Button>(login, "button1").Enabled && Ui.Messages.Count > 0, "the log-in to end");
            // Shown once its message box is gone: under Xvfb, Mono's Hide of a window shown before
            // a message box (iniciaSistema hides the log-in) can wait forever for the X server.
            login.Show();
            await Task.Delay(300);
            return login;
        }

        /// <summary>The main window of a new user, open as after a log-in (licence tier "2").</summary>
        public static async Task<Inicio> Inicio()
        {
            Login login = await Entrar(await NuevaCuenta());
            Assert.Equal("Your current HK is not registered in your XU Engine account.", Ui.Messages.Last());
            Inicio inicio = new Inicio(login, "licence", Ui.Field<string>(login, "usuarioID"), "2", "Ana Tester", "Acme Studio");
            await inicio.CargaTodo();
            inicio.Show(login);
            await Ui.Until(() => Ui.Page(inicio, "CodeCraft") != null, "the window to load");
            return inicio;
        }

        /// <summary>A new project made as the workspace window makes it, opened in inicio.</summary>
        public static async Task<string> Proyecto(Inicio inicio)
        {
            string carpeta = Path.Combine(Path.GetTempPath(), "lanrato-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(carpeta);
            Task pasos = Ui.Luego(async () =>
            {
                NewProyect workspace = Application.OpenForms.OfType<NewProyect>().Single();
                Ui.Field<TextBox>(workspace, "textNombre").Text = "Game";
                Ui.Field<TextBox>(workspace, "textCarpeta").Text = carpeta;
                Ui.Click(workspace, "crear");
                ListBox lista = Ui.Field<ListBox>(workspace, "listaProyectos");
                await Ui.Until(() => lista.Items.Count == 1, "the project in the list");
                lista.SelectedIndex = 0;
                Ui.Click(workspace, "abrir");
            });
            Ui.Click(inicio, "toolStripMenuItem1");
            await pasos;
            return Path.Combine(carpeta, "Game.xml");
        }

        public static XDocument Xml(string rutaXml) => XDocument.Load(rutaXml);
    }
}
