/*
 * Drives the login window end to end: starting the program's entry point, signing in, registering
 * and following its links. Each test then checks the window's fields, its panel positions and the
 * messages gathered during the run. Sign-in and registration reach the live account service
 * through the Firebase class, so every registration uses a fresh random address and is confirmed
 * by logging in again. Most tests hand an async body to Ui.Run. The first test starts the entry
 * point on its own STA thread, because the entry point runs its own message loop.
 */
namespace LanraTo.Tests
{
    public class InicioYLoginTests
    {
        [Fact]
        public void Start_opens_the_login_window_with_the_hardware_key()
        {
            // Main runs its own message loop, so it gets a thread of its own.
            string hk = null;
            // Cleared first so the closing Assert.Empty sees only what this run adds to
            // Ui.Messages.
            Ui.Messages.Clear();
            var thread = new Thread(() =>
            {
                Ui.Watch();
                // Polls every 200 ms on this thread's message loop, because the window appears
                // only after the entry point has started. Once a visible Login is found, the timer
                // stops, the key is read and the window is closed; the Join below depends on that
                // close ending the entry point.
                var timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    Login abierta = Application.OpenForms.OfType<Login>().FirstOrDefault();
                    if (abierta != null && abierta.Visible)
                    {
                        timer.Stop();
                        hk = Ui.Field<TextBox>(abierta, "Lhk").Text;
                        abierta.Close();
                    }
                };
                timer.Start();
                // Invoked with no arguments and no target, as a static parameterless entry point;
                // this call returns only when the program's loop ends.
                typeof(Login).Assembly.EntryPoint.Invoke(null, null);
            });
            // Windows Forms needs a single-threaded apartment for its windows and message loop.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Waits up to 60 seconds; false means the window never opened or never closed.
            Assert.True(thread.Join(60000), "the login window did not open");
            Type program = typeof(Login).Assembly.GetType("LanraTo.Program");
            // The expected key is the three Program values GetProcessorId,
            // GetMotherboardSerialNumber and GetBiosSerialNumber joined with hyphens, so values P,
            // M and B give "P-M-B", whatever this machine reports.
            string esperado = Ui.Call(program, "GetProcessorId") + "-" + Ui.Call(program, "GetMotherboardSerialNumber") + "-" + Ui.Call(program, "GetBiosSerialNumber");
            Assert.Equal(esperado, hk);
            Assert.Empty(Ui.Messages);
        }

        [Fact]
        public void Log_in_signs_in_and_stops_at_the_hardware_key_check()
        {
            Ui.Run(async () =>
            {
                string email = await Sesion.NuevaCuenta();
                Login login = await Sesion.Entrar(email);
                // The sign-in itself succeeds, but this machine's key is not on the account, so
                // the only message is the unregistered-key notice and no Inicio window opens.
                Assert.Equal(new[] { "Your current HK is not registered in your XU Engine account." }, Ui.Messages);
                // The user id is kept even though the key check stops the flow.
                Assert.False(string.IsNullOrEmpty(Ui.Field<string>(login, "usuarioID")));
                Assert.Empty(Application.OpenForms.OfType<Inicio>());
            });
        }

        [Fact]
        public void Log_in_refuses_a_wrong_password_and_unaccepted_terms()
        {
            Ui.Run(async () =>
            {
                string email = await Sesion.NuevaCuenta();
                Login login = await Sesion.Entrar(email, "wrong-password");
                Assert.Equal("It was not possible.", Ui.Messages.Single());
                Assert.Null(Ui.Field<string>(login, "usuarioID"));
                // Cleared between the two attempts so that Single checks exactly one message per
                // refusal; neither refusal sets usuarioID.
                Ui.Messages.Clear();
                login = await Sesion.Entrar(email, terminos: false);
                Assert.Equal("You must accept the terms and conditions to log in.", Ui.Messages.Single());
                Assert.Null(Ui.Field<string>(login, "usuarioID"));
            });
        }

        [Fact]
        public void Register_creates_an_account_that_can_sign_in_and_goes_back_to_log_in()
        {
            Ui.Run(async () =>
            {
                Login login = new Login("HK-TEST");
                login.Show();
                string email = "new" + Guid.NewGuid().ToString("N").Substring(0, 10) + "@mail.example";
                // textBox5, textBox6 and textBox4 are the register form's email, password and
                // repeated password, and checkBox2 is its terms box, as the refusal test below
                // shows.
                Ui.Field<TextBox>(login, "textBox5").Text = email;
                Ui.Field<TextBox>(login, "textBox6").Text = Sesion.Password;
                Ui.Field<TextBox>(login, "textBox4").Text = Sesion.Password;
                Ui.Field<CheckBox>(login, "checkBox2").Checked = true;
                Ui.Click(login, "button2");
                // Success shows as the panels moving: the log-in panel returns to x = 12 while the
                // register panel sits off screen at x = -2012, both at y = 218.
                await Ui.Until(() => Ui.Field<Panel>(login, "LOGIN_panel").Location == new Point(12, 218), "the log-in panel");
                Assert.Equal(new Point(-2012, 218), Ui.Field<Panel>(login, "REGISTER_panel").Location);
                (string userId, _) = await new Firebase("test-key").LoginAsync(email, Sesion.Password);
                Assert.NotNull(userId);
                Assert.Empty(Ui.Messages);
            });
        }

        [Fact]
        public void Register_refuses_unequal_passwords_and_unaccepted_terms()
        {
            Ui.Run(async () =>
            {
                Login login = new Login("HK-TEST");
                login.Show();
                // Kept to show later that neither refusal switched the panels back to log in.
                Point antes = Ui.Field<Panel>(login, "LOGIN_panel").Location;
                string email = "new" + Guid.NewGuid().ToString("N").Substring(0, 10) + "@mail.example";
                Ui.Field<TextBox>(login, "textBox5").Text = email;
                Ui.Field<TextBox>(login, "textBox6").Text = Sesion.Password;
                Ui.Field<TextBox>(login, "textBox4").Text = Sesion.Password + "x";
                Ui.Field<CheckBox>(login, "checkBox2").Checked = true;
                Ui.Click(login, "button2");
                // The password mismatch is reported even with the terms box ticked.
                await Ui.UntilMessage("Passwords do not match");
                Ui.Field<TextBox>(login, "textBox4").Text = Sesion.Password;
                // The passwords now match, so only the unticked terms box can cause the second
                // refusal.
                Ui.Field<CheckBox>(login, "checkBox2").Checked = false;
                Ui.Click(login, "button2");
                await Ui.UntilMessage("You must accept the terms and conditions to register.");
                // Neither refused attempt may have created the account.
                Assert.Null((await new Firebase("test-key").LoginAsync(email, Sesion.Password)).userId);
                Assert.Equal(antes, Ui.Field<Panel>(login, "LOGIN_panel").Location);
            });
        }

        [Fact]
        public void Login_links_open_their_addresses_and_X_ends_the_program()
        {
            Ui.Run(async () =>
            {
                Login login = new Login("HK-TEST");
                login.Show();
                LinkLabel terminos = Ui.Field<LinkLabel>(login, "linkLabel2");
                List<string> abiertas = await Ui.Abiertas(() =>
                {
                    Ui.Click(login, "label6");
                    Ui.Call(terminos, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(terminos.Links[0]));
                }, "https://studio-portal.example/auth/register.html", "https://studio-portal.example/auth/terms.html");
                // The addresses are sorted before comparing, so the order in which the two links
                // open does not matter.
                Assert.Equal(new[] { "https://studio-portal.example/auth/register.html", "https://studio-portal.example/auth/terms.html" }, abiertas.OrderBy(a => a));
                // label8 is the X; the window turning invisible is taken as the program ending.
                Ui.Click(login, "label8");
                await Ui.Until(() => !login.Visible, "the program to end");
            });
        }
    }
}
