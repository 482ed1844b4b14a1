/*
 * Runs the borderless sign-in window. A login click signs in through the Firebase wrapper, checks
 * that the HK passed to the constructor appears among the user's HARDWARE documents in Firestore,
 * loads the profile, and hands control to a Splash and an Inicio form. The user id and ID token
 * saved during sign-in are reused by every later public wrapper, so those wrappers need a
 * successful login first. The Oracle-based wrappers also need oracle, which is created only after
 * the profile loads. Registration, panel switching, browser links and exiting are handled by
 * separate click handlers.
 */
using System.Configuration;
using System.Globalization;
using Newtonsoft.Json.Linq;

namespace LanraTo
{
    public partial class Login : Form
    {

        /// <summary>
        /// Licence string read from the profile at login and passed on to Oracle and to the startup
        /// forms.
        /// </summary>
        private string licencia;
        /// <summary>
        /// Assigned only after a full successful login; before that, the Oracle wrappers and
        /// getBase dereference null and throw NullReferenceException.
        /// </summary>
        private Oracle oracle;
        private Firebase firebase;
        /// <summary>
        /// Set together with tokenID from LoginAsync and null until a sign-in succeeds. Each
        /// Firestore call below builds its URL from this id and its Bearer header from the token.
        /// </summary>
        private string usuarioID;
        private string tokenID;
        /// <summary>
        /// Holds the constructor argument; it is shown in the read-only Lhk box and compared by
        /// exact string equality with each hardware_key value.
        /// </summary>
        private string HK;
        /// <summary>
        /// InitializeComponent runs first so that every control exists before Load fires; then hk
        /// is stored and the Firebase client is built from a fixed API key string.
        /// </summary>
        public Login(string hk)
        {
            InitializeComponent();
            HK = hk;
            firebase = new Firebase("YOUR_FIREBASE_API_KEY");

        }

        private void Login_Load(object sender, EventArgs e)
        {
            // Puts keyboard focus on the Log in button instead of the first text box.
            button1.Select();
            Lhk.Text = HK;

        }

        /// <summary>
        /// Runs as async void because it is an event handler. Steps run in a fixed order: terms
        /// check, sign-in, HK check, profile fetch, license date parse, then startup. A failure at
        /// any step stops the chain.
        /// </summary>
        private async void button1_Click(object sender, EventArgs e)
        {

            // Disabling the button blocks a second click while the awaits are pending; the finally
            // block re-enables it on every path, including when an exception escapes.
            button1.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                if (checkBox1.Checked)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    (string userId, string idToken) = await firebase.LoginAsync(textBox2.Text, textBox3.Text);
                    // If either value is null, the sign-in counts as failed and the generic error
                    // is shown.
                    if (userId != null && idToken != null)
                    {
                        // These must be stored before VerifyHardwareKeyAsync runs, because that
                        // method reads both to build its URL and its Bearer header.
                        tokenID = idToken;
                        usuarioID = userId;

                        bool isValidHardware = await VerifyHardwareKeyAsync();

                        if (isValidHardware)
                        {
                            var userData = await firebase.GetUserDataAsync(userId, idToken);
                            // A null profile ends the flow with no message; only the finally block
                            // runs.
                            if (userData != null)
                            {
                                Cursor.Current = Cursors.WaitCursor;
                                // The dates are parsed with ParseExact, so a value not in
                                // dd/MM/yyyy throws FormatException. That exception leaves the
                                // handler through finally before oracle or licencia is set.
                                CheckLicense(userData.LicenseStart, userData.LicenseEnd);
                                licencia = userData.Licence;
                                // oracle is created before iniciaSistema, so it already exists
                                // when the startup forms are built and shown.
                                oracle = new Oracle(userId, licencia);
                                // userData.Licence and userData.License are two separate
                                // properties. The display name joins the first and last names with
                                // one space between them.
                                await iniciaSistema(true, licencia, userId, userData.License, userData.Nombre + " " + userData.Apellidos, userData.Organizacion);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Your current HK is not registered in your XU Engine account.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        }
                    }
                    else
                    {
                        MessageBox.Show("It was not possible.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    }
                }
                else
                {
                    MessageBox.Show("You must accept the terms and conditions to log in.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                }

                Cursor.Current = Cursors.Default;
            }
            finally
            {
                // Reactivar el botón y restaurar el puntero
                button1.Enabled = true;
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Both strings are parsed with the invariant culture, day first; "05/03/2025", for
        /// example, becomes 5 March 2025 at midnight.
        /// </summary>
        public static void CheckLicense(string licenseStartStr, string licenseEndStr)
        {
            DateTime licenseStart = DateTime.ParseExact(licenseStartStr, "dd/MM/yyyy", CultureInfo.InvariantCulture);
            DateTime licenseEnd = DateTime.ParseExact(licenseEndStr, "dd/MM/yyyy", CultureInfo.InvariantCulture);

            DateTime now = DateTime.Now;

            // The end date is parsed at 00:00, so on the end day itself any later local time
            // already counts as past it.
            if (now > licenseEnd)
            {
            }
            else
            {
                // Days truncates the difference: an end of 10 January with now at 1 January 18:00
                // is 8 days 6 hours, which gives 8.
                var daysLeft = (licenseEnd - now).Days;
            }
        }


        /// <summary>
        /// Registration first requires the terms box to be ticked. It then compares the two
        /// password fields with ordinal, case-sensitive equality; two empty fields count as a
        /// match. The email is not checked here before the Firebase call.
        /// </summary>
        private async void button2_Click(object sender, EventArgs e)
        {
            if (checkBox2.Checked)
            {
                var email = textBox5.Text;
                var password = textBox6.Text;
                var rpassword = textBox4.Text;
                if (password == rpassword)
                {
                    (string userId, string idToken) = await firebase.RegisterUserAsync(email, password);
                    if (userId != null && idToken != null)
                    {
                        // On success, the register panel moves far off the left edge and the login
                        // panel moves into view. These are the same positions label5_Click uses,
                        // and no confirmation message is shown.
                        REGISTER_panel.Location = new Point(-2012, 218);
                        LOGIN_panel.Location = new Point(12, 218);
                    }
                    else
                    {
                        MessageBox.Show("It was not possible to create the account.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }


                }
                else
                {
                    MessageBox.Show("Passwords do not match", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                }
            }
            else
            {
                MessageBox.Show("You must accept the terms and conditions to register.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
        }

        /// <summary>
        /// Does nothing when estado is false. The login form is only hidden, not closed, so this
        /// instance and its stored credentials stay alive for Inicio, which receives it. The splash
        /// stays up through CargaTodo and then for a fixed extra 3 seconds before Inicio is shown.
        /// </summary>
        private async Task iniciaSistema(bool estado, string licencia, string userID, string licensia, string userName, string organization)
        {
            if (estado)
            {
                Splash splash = new Splash(licencia, userID);
                splash.Show(this);
                this.Hide();
                Inicio inicio = new Inicio(this, licencia, userID, licensia, userName, organization);

                await inicio.CargaTodo();
                await Task.Delay(3000);
                splash.Hide();
                inicio.Show(this);
            }
        }

        /// <summary>
        /// Application.Exit closes every open form and ends the message loop, including this hidden
        /// one.
        /// </summary>
        public void CierraPrograma()
        {
            Application.Exit();
        }

        private async Task linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Agregar la URL al enlace
            linkLabel1.Links.Add(0, linkLabel1.Text.Length, "https://studio-portal.example/auth/terms.html");

            // Obtener el enlace asociado a la propiedad "LinkData"
            string enlace = e.Link.LinkData as string;

            // Verificar si el enlace no es nulo o vacío
            if (!string.IsNullOrEmpty(enlace))
            {
                // Abrir el enlace en el navegador predeterminado
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
                {
                    FileName = enlace,
                    UseShellExecute = true
                });
            }
        }


        /// <summary>
        /// Switches back to the login view by moving the register panel out of sight and the login
        /// panel to y 218.
        /// </summary>
        private void label5_Click(object sender, EventArgs e)
        {
            REGISTER_panel.Location = new Point(-2012, 218);
            LOGIN_panel.Location = new Point(12, 218);
        }

        /// <summary>
        /// UseShellExecute must be true so that the shell opens the page in the default browser;
        /// without it, starting a process from a web address fails on .NET Core. Errors go only to
        /// the console, and the user sees no message.
        /// </summary>
        private void label6_Click(object sender, EventArgs e)
        {
            // Enlace que deseas abrir 
            string enlace = "https://studio-portal.example/auth/register.html";
            try
            {
                // Lógica para abrir el enlace en el navegador predeterminado
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
                {
                    FileName = enlace,
                    UseShellExecute = true
                });
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error al abrir el enlace: " + ex.Message);
            }
        }

        /// <summary>
        /// Works the same way as label6_Click, but opens the terms page.
        /// </summary>
        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Enlace que deseas abrir 
            string enlace = "https://studio-portal.example/auth/terms.html";
            try
            {
                // Lógica para abrir el enlace en el navegador predeterminado
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
                {
                    FileName = enlace,
                    UseShellExecute = true
                });
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error al abrir el enlace: " + ex.Message);
            }
        }

        /// <summary>
        /// This wrapper and the Oracle-based ones that follow pass their arguments straight to
        /// oracle and return its result, so each one needs a completed login.
        /// </summary>
        public async Task<bool> crearNuevoProyecto(string nombre)
        {
            return await oracle.CrearProyecto(nombre);
        }
        public async Task<bool> AddScene(string nombreProyecto, string nombreEscenaNueva)
        {
            return await oracle.AddSceneAndFile(nombreProyecto, nombreEscenaNueva);
        }
        public async Task<bool> DeleteScene(string nombreProyecto, string nombreEscena)
        {
            return await oracle.DeleteScene(nombreProyecto, nombreEscena);
        }
        public async Task<bool> AddFileToScene(string nombreProyecto, string nombreEscena, string nombreClase)
        {
            return await oracle.AddFileToScene(nombreProyecto, nombreEscena, nombreClase);
        }
        public async Task<bool> DeleteFileFromScene(string nombreProyecto, string nombreEscena, string nombreClase)
        {
            return await oracle.DeleteFileFromScene(nombreProyecto, nombreEscena, nombreClase);
        }
        public async Task<bool> UpdateFileAvailability(string nombreProyecto, string nombreEscena, string nombreArchivo, bool nuevaDisponibilidad)
        {
            return await oracle.UpdateFileAvailability(nombreProyecto, nombreEscena, nombreArchivo, nuevaDisponibilidad);
        }
        public async Task<bool> MoveFilePosition(string nombreProyecto, string nombreEscena, string nombreArchivo, bool moverHaciaAbajo)
        {
            return await oracle.MoveFilePosition(nombreProyecto, nombreEscena, nombreArchivo, moverHaciaAbajo);
        }
        public async Task<bool> RenameFileInScene(string nombreProyecto, string nombreEscena, string nombreArchivoActual, string nuevoNombreArchivo)
        {
            return await oracle.RenameFileInScene(nombreProyecto, nombreEscena, nombreArchivoActual, nuevoNombreArchivo);

        }
        public async Task<bool> SubirArchivoJS(string nombreProyecto)
        {
            return await oracle.UploadJavaScriptFileToProject(nombreProyecto);

        }

        /// <summary>
        /// A null result or any exception becomes an empty list, so this method never returns null
        /// to its callers.
        /// </summary>
        public async Task<List<ObjetoInfo>> ListarObjetosEnRutaAsync(string ruta)
        {
            try
            {
                return await firebase.ListarObjetosEnRutaAsync(ruta, usuarioID, tokenID) ?? new List<ObjetoInfo>();
            }
            catch (Exception)
            {
                return new List<ObjetoInfo>(); // Retornar una lista vacía en caso de error
            }
        }
        /// <summary>
        /// Passes the stored id and token through; with no catch here, failures reach the caller as
        /// exceptions.
        /// </summary>
        public async Task<List<StorageObject>> ListarObjetosEnRutaBaseFirestore(string ruta)
        {
            return await firebase.ListarObjetosEnStorageAsync(usuarioID, tokenID, ruta);
        }
        public async Task<List<StorageObject>> ListarObjetosEnRutaAssetsEnLocal(string ruta)
        {
            // Unlike the other Firebase wrappers here, this call passes no credentials, only the
            // path.
            return await firebase.ListarObjetosEnAssets(ruta);
        }
        public async Task<bool> CrearCarpetaAsync(string ruta, string nuevaCarpeta)
        {
            return await firebase.CrearCarpetaAsync(ruta, nuevaCarpeta, usuarioID, tokenID);

        }

        /// <summary>
        /// Reads the user id through oracle, so it throws if called before login has created
        /// oracle.
        /// </summary>
        public string getBase()
        {
            return oracle.getUsuarioID();
        }

        public async Task<List<ProjectData>> ListarCarpetasProyectos()
        {
            return await firebase.GetProjectsDataAsync(usuarioID, tokenID);
        }

        public async Task<bool> RenombrarCarpetaAsync(string ruta, string oldValue, string newValue)
        {
            return await firebase.cambiarNombreDeCarpeta(ruta, usuarioID, tokenID, oldValue, newValue);
        }

        /// <summary>
        /// This two-argument overload goes to Firebase, while the one-argument crearNuevoProyecto
        /// goes to Oracle.
        /// </summary>
        public async Task<bool> crearNuevoProyecto(string projectName, string projectDir)
        {
            return await firebase.CreateProjectAsync(usuarioID, tokenID, projectName, projectDir);
        }

        /// <summary>
        /// Sends a GET for the HARDWARE collection under the user's document and scans the returned
        /// documents array. A non-success status, a parse error, or a response with no documents
        /// array all give false; iterating a null array throws, and the catch turns that into
        /// false.
        /// </summary>
        public async Task<bool> VerifyHardwareKeyAsync()
        {
            try
            {
                string url = $"https://firestore.googleapis.com/v1/projects/YOUR_PROJECT_ID/databases/(default)/documents/USERS/{usuarioID}/HARDWARE";

                HttpRequestMessage requestMessage = new HttpRequestMessage(HttpMethod.Get, url);
                requestMessage.Headers.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", tokenID);

                using (HttpClient httpClient = new HttpClient())
                {
                    HttpResponseMessage response = await httpClient.SendAsync(requestMessage);

                    if (response.IsSuccessStatusCode)
                    {
                        string responseBody = await response.Content.ReadAsStringAsync();
                        var jsonResponse = JObject.Parse(responseBody);

                        // Recorrer documentos para verificar si el HK coincide
                        foreach (var document in jsonResponse["documents"])
                        {
                            // The null-conditional chain yields null for any document without a
                            // string hardware_key field, and such documents are skipped.
                            string hardwareKey = document["fields"]?["hardware_key"]?["stringValue"]?.ToString();

                            // Empty keys are skipped, so an empty HK can never match.
                            if (!string.IsNullOrEmpty(hardwareKey) && hardwareKey == HK)
                            {
                                return true; // El HK coincide
                            }
                        }

                        return false; // No se encontró el HK
                    }
                    else
                    {
                        string responseBody = await response.Content.ReadAsStringAsync();
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Sends a DELETE for one project document and returns true only for a 2xx status. If the
        /// FirestoreUrl app setting is missing, the URL is relative, the send throws, and the catch
        /// returns false.
        /// </summary>
        public async Task<bool> borraProyecto(string nombre, string idProyecto)
        {
            try
            {
                string url = $"{ConfigurationManager.AppSettings["FirestoreUrl"]}/USERS/{usuarioID}/PROYECTS/{idProyecto}";

                HttpRequestMessage requestMessage = new HttpRequestMessage(HttpMethod.Delete, url);
                requestMessage.Headers.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", tokenID);

                using (HttpClient httpClient = new HttpClient())
                {
                    HttpResponseMessage response = await httpClient.SendAsync(requestMessage);

                    if (response.IsSuccessStatusCode)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The form has no border or system close button, so this X label is the window's way to
        /// exit.
        /// </summary>
        private void label8_Click(object sender, EventArgs e)
        {
            try
            {
                Application.Exit();
            }
            catch (Exception)
            {
            }

        }
    }
}
