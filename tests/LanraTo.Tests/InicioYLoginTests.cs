namespace LanraTo.Tests
{
    public class InicioYLoginTests
    {
        [Fact]
        public void Start_opens_the_login_window_with_the_hardware_key()
        {
            // Main runs its own message loop, so it gets a thread of its own.
            string hk = null;
            Ui.Messages.Clear();
            var thread = new Thread(() =>
            {
                Ui.Watch();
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
                typeof(Login).Assembly.EntryPoint.Invoke(null, null);
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(60000), "the login window did not open");
            Type program = typeof(Login).Assembly.GetType("LanraTo.Program");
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
                Assert.Equal(new[] { "Your current HK is not registered in your XU Engine account." }, Ui.Messages);
                Assert.False(string.IsNullOrEmpty(Ui.Field<string>(login, "usuarioID")));
                Assert.Empty(Application.OpenForms.OfType<Inicio>());
            });
        }
    }
}
