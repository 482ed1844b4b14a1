/*
 * Exercises the Firebase and Oracle storage classes against live services whose addresses come
 * from the test configuration's app settings, plus the main window's cloud folder browser. Each
 * test makes its own account or user prefix from a random name so that runs do not collide. Where
 * the class under test has no write of its own, the helper methods and inline requests send
 * authenticated HTTP calls straight to the storage or Firestore REST endpoints, so listings and
 * reads have real data to find. Results are compared as joined strings such as
 * name|isFolder|extension, so that one assertion covers every field.
 */
using System.Configuration;
using System.Net.Http.Headers;
using Newtonsoft.Json.Linq;

namespace LanraTo.Tests
{
    public class NubeTests
    {
        /// <summary>
        /// Registers a fresh random address and returns its user id and ID token; every storage
        /// call below needs the two together.
        /// </summary>
        private static async Task<(string uid, string token)> Usuario(Firebase firebase)
        {
            var cuenta = await firebase.RegisterUserAsync("cloud" + Guid.NewGuid().ToString("N").Substring(0, 10) + "@mail.example", Sesion.Password);
            return (cuenta.userId, cuenta.idToken);
        }

        /// <summary>
        /// Uploads the text "data" as a single media upload under the given object name, with the
        /// user's bearer token; EscapeDataString also escapes slashes, so uid/Models/car.fbx is
        /// sent as uid%2FModels%2Fcar.fbx. A non-success status throws and fails the test.
        /// </summary>
        private static async Task Subir(string nombre, string token)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, ConfigurationManager.AppSettings["FirebaseStorageUrl"] + "?uploadType=media&name=" + Uri.EscapeDataString(nombre)) { Content = new StringContent("data") };
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            (await new HttpClient().SendAsync(request)).EnsureSuccessStatusCode();
        }

        [Fact]
        public async Task Firebase_storage_lists_makes_and_renames_cloud_folders()
        {
            var firebase = new Firebase("test-key");
            (string uid, string token) = await Usuario(firebase);
            // The parent is given with its trailing slash, and an empty string means the user's
            // root.
            Assert.True(await firebase.CrearCarpetaAsync("", "Models", uid, token));
            Assert.True(await firebase.CrearCarpetaAsync("Models/", "Cars", uid, token));
            // Objects sit under the user id as a prefix, so the file lands at uid/Models/car.fbx
            // beside the Cars folder.
            await Subir(uid + "/Models/car.fbx", token);
            // The root listing shows only the top folder, not the nested folder or the file.
            Assert.Equal(new[] { "Models" }, (await firebase.ListarObjetosEnStorageAsync(uid, token, "")).Select(o => o.Name));
            List<StorageObject> dentro = await firebase.ListarObjetosEnStorageAsync(uid, token, "Models/");
            // The two listing methods give the extension differently: StorageObject has fbx with
            // no dot, ObjetoInfo has .fbx, and folders have an empty extension in both.
            Assert.Equal(new[] { "Cars|True|", "car.fbx|False|fbx" }, dentro.Select(o => o.Name + "|" + o.IsFolder + "|" + o.FileExtension));
            List<ObjetoInfo> info = await firebase.ListarObjetosEnRutaAsync("Models/", uid, token);
            Assert.Equal(new[] { "Cars|True|", "car.fbx|False|.fbx" }, info.Select(o => o.Nombre + "|" + o.EsCarpeta + "|" + o.Formato));

            // Renaming a root folder must carry its contents, so Cars and car.fbx reappear under
            // Assets3D.
            Assert.True(await firebase.cambiarNombreDeCarpeta("", uid, token, "Models", "Assets3D"));
            Assert.Equal(new[] { "Assets3D" }, (await firebase.ListarObjetosEnStorageAsync(uid, token, "")).Select(o => o.Name));
            Assert.Equal(new[] { "Cars", "car.fbx" }, (await firebase.ListarObjetosEnStorageAsync(uid, token, "Assets3D/")).Select(o => o.Name));
            // The same call renames a file inside a folder.
            Assert.True(await firebase.cambiarNombreDeCarpeta("Assets3D/", uid, token, "car.fbx", "truck.fbx"));
            Assert.Equal(new[] { "Cars", "truck.fbx" }, (await firebase.ListarObjetosEnStorageAsync(uid, token, "Assets3D/")).Select(o => o.Name));
        }

        [Fact]
        public async Task Firebase_refuses_wrong_credentials_other_users_and_unknown_names()
        {
            var firebase = new Firebase("test-key");
            string email = await Sesion.NuevaCuenta();
            // A wrong password gives (null, null) rather than throwing, and so does registering an
            // address that already exists.
            Assert.Equal((null, null), await firebase.LoginAsync(email, "wrong-password"));
            Assert.Equal((null, null), await firebase.RegisterUserAsync(email, Sesion.Password));
            (string uid, string token) = await Usuario(firebase);
            (string otro, _) = await Usuario(firebase);
            // A bad token and another user's uid both make ListarObjetosEnStorageAsync return
            // null, while ListarObjetosEnRutaAsync returns an empty list and folder creation under
            // another uid reports false.
            Assert.Null(await firebase.ListarObjetosEnStorageAsync(uid, "bad-token", ""));
            Assert.Null(await firebase.ListarObjetosEnStorageAsync(otro, token, ""));
            Assert.Empty(await firebase.ListarObjetosEnRutaAsync("", otro, token));
            Assert.False(await firebase.CrearCarpetaAsync("", "X", otro, token));
            // Renaming a name that does not exist reports false.
            Assert.False(await firebase.cambiarNombreDeCarpeta("", uid, token, "Nope", "Other"));
            // A new account has no user document yet, so its data is null, and another user's
            // projects come back as an empty list.
            Assert.Null(await firebase.GetUserDataAsync(uid, token));
            Assert.Empty(await firebase.GetProjectsDataAsync(otro, token));
        }

        [Fact]
        public async Task Firebase_keeps_the_user_data_and_the_projects()
        {
            var firebase = new Firebase("test-key");
            (string uid, string token) = await Usuario(firebase);
            // Each project keeps a name and a directory; the stored order is not checked, so the
            // list is sorted before comparing.
            Assert.True(await firebase.CreateProjectAsync(uid, token, "Alpha", "/games"));
            Assert.True(await firebase.CreateProjectAsync(uid, token, "Beta", "/other"));
            List<ProjectData> proyectos = await firebase.GetProjectsDataAsync(uid, token);
            Assert.Equal(new[] { "Alpha|/games", "Beta|/other" }, proyectos.Select(p => p.Name + "|" + p.Dir).OrderBy(p => p));
            // Each project's date is set when it is created, so it must fall within five minutes
            // of now in UTC; the two ids must also differ.
            Assert.All(proyectos, p => Assert.True((DateTime.UtcNow - p.Date.ToUniversalTime()).TotalMinutes < 5));
            Assert.Equal(2, proyectos.Select(p => p.Id).Distinct().Count());

            // Builds a Firestore document of string fields and writes it by PATCH to USERS/uid, so
            // that GetUserDataAsync can read all seven fields back; Licence and License are two
            // separate fields.
            var documento = new JObject { ["fields"] = new JObject() };
            foreach (var (campo, valor) in new[] { ("Licence", "http://par"), ("License", "2"), ("LicenseStart", "01/01/2026"), ("LicenseEnd", "31/12/2027"), ("Nombre", "Ana"), ("Apellidos", "Tester"), ("Organizacion", "Acme") })
            {
                documento["fields"][campo] = new JObject { ["stringValue"] = valor };
            }
            var request = new HttpRequestMessage(new HttpMethod("PATCH"), ConfigurationManager.AppSettings["FirestoreUrl"] + "/USERS/" + uid) { Content = new StringContent(documento.ToString()) };
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            (await new HttpClient().SendAsync(request)).EnsureSuccessStatusCode();
            UserData datos = await firebase.GetUserDataAsync(uid, token);
            Assert.Equal("http://par|2|01/01/2026|31/12/2027|Ana|Tester|Acme", string.Join("|", datos.Licence, datos.License, datos.LicenseStart, datos.LicenseEnd, datos.Nombre, datos.Apellidos, datos.Organizacion));
        }

        [Fact]
        public async Task Firebase_lists_a_local_folder_folders_first_with_dotted_extensions()
        {
            // A temp folder holding one subfolder, a file with an upper-case extension and a file
            // with none.
            string carpeta = Path.Combine(Path.GetTempPath(), "lanrato-local-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(Path.Combine(carpeta, "zeta"));
            File.WriteAllText(Path.Combine(carpeta, "a.JSON"), "");
            File.WriteAllText(Path.Combine(carpeta, "b"), "");
            var firebase = new Firebase("test-key");
            // Folders come before files even when a file sorts first by name; the extension keeps
            // its dot and its case, and a name without a dot has an empty extension.
            Assert.Equal(new[] { "zeta|True|", "a.JSON|False|.JSON", "b|False|" },
                (await firebase.ListarObjetosEnAssets(carpeta)).Select(o => o.Name + "|" + o.IsFolder + "|" + o.FileExtension));
            // A missing folder gives an empty list rather than an exception.
            Assert.Empty(await firebase.ListarObjetosEnAssets(Path.Combine(carpeta, "nope")));
        }

        [Fact]
        public void Cloud_browser_makes_opens_goes_back_and_renames_folders()
        {
            Ui.Run(async () =>
            {
                Inicio inicio = await Sesion.Inicio();
                // panel19 shows the cloud browser and panel30 makes a folder; the other actions
                // are given as objects with evento and valor.
                Ui.Click(inicio, "panel19");
                Assert.True(Ui.Field<Control>(inicio, "SistemaArchivos").Visible);
                // A folder counts as shown when the browser page has an element with its
                // data-nombre attribute.
                Func<string, bool> muestra = nombre => Ui.Page(inicio, "SistemaArchivos").Contains("data-nombre=\"" + nombre + "\"");
                Ui.Click(inicio, "panel30");
                await Ui.Until(() => muestra("New Folder"), "the new cloud folder");
                Ui.PostText(inicio, "SistemaArchivos", new { evento = "open-folder", valor = "New Folder" });
                // Opening a folder sets ruta to its name with a trailing slash, and the folder is
                // not listed inside itself.
                await Ui.Until(() => Ui.Field<string>(inicio, "ruta") == "New Folder/" && !muestra("New Folder"), "the folder to open");
                Ui.Click(inicio, "panel30");
                // A second New Folder inside the first shows that default names are chosen per
                // folder.
                await Ui.Until(() => muestra("New Folder"), "a folder inside it");
                Ui.PostText(inicio, "SistemaArchivos", new { evento = "go-back", valor = "" });
                // go-back from one level returns ruta to the root, the empty string.
                await Ui.Until(() => Ui.Field<string>(inicio, "ruta") == "", "the way back");
                Ui.PostText(inicio, "SistemaArchivos", new { evento = "rename", valor = new { oldValue = "New Folder", newValue = "Models" } });
                await Ui.Until(() => muestra("Models") && !muestra("New Folder"), "the renamed folder");
                Ui.PostText(inicio, "SistemaArchivos", new { evento = "open-folder", valor = "Models" });
                // The nested folder survives the rename of its parent.
                await Ui.Until(() => muestra("New Folder"), "the folder kept inside the renamed one");
                // A new folder does not take the name of one already there.
                Ui.PostText(inicio, "SistemaArchivos", new { evento = "rename", valor = new { oldValue = "New Folder", newValue = "New Folder (0)" } });
                await Ui.Until(() => muestra("New Folder (0)"), "the folder renamed as a new name would be");
                // The folder now holds New Folder (0), so the next new folder skips that name and
                // takes New Folder (1).
                Ui.Click(inicio, "panel30");
                await Ui.Until(() => muestra("New Folder (1)") && muestra("New Folder (0)"), "a new folder beside it");
            });
        }

        [Fact]
        public void Oracle_keeps_projects_scenes_files_and_folders_in_the_object_store_and_grants_no_licence()
        {
            Ui.Run(async () =>
            {
                // A random user name keeps each run in its own prefix of the object store, whose
                // base URL comes from ObjectStoreUrl.
                string usuario = "u" + Guid.NewGuid().ToString("N").Substring(0, 8);
                string par = ConfigurationManager.AppSettings["ObjectStoreUrl"];
                var oracle = new Oracle(usuario, par);
                // Reads the project's settings.json straight from the store and returns its
                // escenas array, so scene and file changes are checked as they were stored.
                async Task<JToken> Escenas() => JObject.Parse(await new HttpClient().GetStringAsync(par + usuario + "/Juego/settings.json"))["escenas"];
                Assert.True(await oracle.CrearProyecto("Juego"), "CrearProyecto(Juego)");
                Assert.Equal(new[] { "Juego" }, (await oracle.ListarCarpetasEnCarpetaBaseAsync()).Select(c => c.Nombre));
                Assert.True(await oracle.AddSceneAndFile("Juego", "Escena1"), "AddSceneAndFile(Juego, Escena1)");
                Assert.True(await oracle.AddSceneAndFile("Juego", "Nueva"), "AddSceneAndFile(Juego, Nueva)");
                // The first scene in settings.json must list exactly these three file names, in
                // this order.
                Assert.Equal("archivo1.js,archivo2.js,Main.js", string.Join(",", (await Escenas())[0]["archivos"].Select(a => a["nombre"])));
                Assert.True(await oracle.AddFileToScene("Juego", "Nueva", "Enemy"), "AddFileToScene(Juego, Nueva, Enemy)");
                // Adding a name that already exists reports false; in the same way, repeating the
                // same move reports false the second time.
                Assert.False(await oracle.AddFileToScene("Juego", "Nueva", "Enemy"), "AddFileToScene(Juego, Nueva, Enemy)");
                Assert.True(await oracle.MoveFilePosition("Juego", "Nueva", "Enemy", false), "MoveFilePosition(Juego, Nueva, Enemy, false)");
                Assert.False(await oracle.MoveFilePosition("Juego", "Nueva", "Enemy", false), "MoveFilePosition(Juego, Nueva, Enemy, false)");
                // Availability, rename and clone change entries in place; the clone keeps Boss's
                // false availability, as the later check shows.
                Assert.True(await oracle.UpdateFileAvailability("Juego", "Nueva", "Enemy", false), "UpdateFileAvailability(Juego, Nueva, Enemy, false)");
                Assert.True(await oracle.RenameFileInScene("Juego", "Nueva", "Enemy", "Boss"), "RenameFileInScene(Juego, Nueva, Enemy, Boss)");
                Assert.True(await oracle.CloneFileInScene("Juego", "Nueva", "Boss", "Boss2"), "CloneFileInScene(Juego, Nueva, Boss, Boss2)");
                Assert.True(await oracle.DeleteFileFromScene("Juego", "Nueva", "Main"), "DeleteFileFromScene(Juego, Nueva, Main)");
                // After Main and Escena2 are removed, Nueva lists only Boss.js and Boss2.js, both
                // unavailable, with .js added to the names given.
                Assert.True(await oracle.DeleteScene("Juego", "Escena2"), "DeleteScene(Juego, Escena2)");
                JToken escenas = await Escenas();
                Assert.Equal(new[] { "Escena1", "Nueva" }, escenas.Select(e => (string)e["nombre"]));
                Assert.Equal("Boss.js:False,Boss2.js:False", string.Join(",", escenas[1]["archivos"].Select(a => a["nombre"] + ":" + a["disponible"])));
                // An upload goes to the "General" scene, made when missing; an overwrite keeps its entry.
                Ui.NextFile = Path.Combine(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), usuario)).FullName, "Player.js");
                File.WriteAllText(Ui.NextFile, "let p = 1;");
                Assert.True(await oracle.UploadJavaScriptFileToProject("Juego"), "UploadJavaScriptFileToProject(Juego)");
                // The second upload of the same name gets a Yes answer, yet it still leaves a
                // single Player.js entry and the file's text in the store.
                Ui.Answer = DialogResult.Yes;
                Assert.True(await oracle.UploadJavaScriptFileToProject("Juego"), "UploadJavaScriptFileToProject(Juego), overwritten");
                Assert.Equal(new[] { "Player.js" }, (await Escenas()).Single(e => (string)e["nombre"] == "General")["archivos"].Select(a => (string)a["nombre"]));
                Assert.Equal("let p = 1;", await new HttpClient().GetStringAsync(par + usuario + "/Juego/Player.js"));

                // Making Models twice names the second folder Models (1) rather than failing.
                Assert.True(await oracle.CrearCarpetaAsync("Juego", "Models"), "CrearCarpetaAsync(Juego, Models)");
                Assert.True(await oracle.CrearCarpetaAsync("Juego", "Models"), "CrearCarpetaAsync(Juego, Models)");
                // The ordinal sort of the joined strings compares ' ' (0x20) with '|' (0x7C) at
                // the seventh character, so Models (1)|True comes before Models|True.
                Assert.Equal(new[] { "Models (1)|True", "Models|True", "Player.js|False", "settings.json|False" },
                    (await oracle.ListarObjetosEnRutaAsync("Juego")).Select(o => o.Nombre + "|" + o.EsCarpeta).OrderBy(n => n, StringComparer.Ordinal));
                (await new HttpClient().PutAsync(par + usuario + "/Juego/Models/tree.fbx", new StringContent("model"))).EnsureSuccessStatusCode();
                // DeleteFolderAsync takes the full path from the user prefix, while the other
                // calls take only the project name.
                Assert.True(await oracle.DeleteFolderAsync(usuario + "/Juego/Models"), "DeleteFolderAsync(Juego/Models)");
                Assert.Equal(new[] { "Models (1)|True", "Player.js|False", "settings.json|False" },
                    (await oracle.ListarObjetosEnRutaAsync("Juego")).Select(o => o.Nombre + "|" + o.EsCarpeta).OrderBy(n => n, StringComparer.Ordinal));

                // This user has no licence, so CreateFolderAsync reports false and the
                // expired-licence message appears.
                Assert.False(await oracle.CreateFolderAsync(), "CreateFolderAsync()");
                await Ui.UntilMessage("Your license for LanraTo has expired. Please renew your subscription to continue using the service");
            });
        }
    }
}
