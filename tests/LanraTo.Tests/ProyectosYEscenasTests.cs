/*
 * Walks the main window's project workspace and scene dialogs through clicks, then checks both the
 * controls and what lands on disk: the project XML, the scene folders and their XUMain.js files. A
 * menu click opens each dialog, so the dialog's steps are set up with Ui.Luego before the click
 * and awaited after it. Each test works in a fresh project, so counts and names start from known
 * values.
 */
using System.Xml.Linq;

namespace LanraTo.Tests
{
    public class ProyectosYEscenasTests
    {
        [Fact]
        public void Workspace_creates_lists_deletes_and_opens_projects()
        {
            Ui.Run(async () =>
            {
                Inicio inicio = await Sesion.Inicio();
                // A random temp folder holds the projects, so a run never finds projects left by
                // another.
                string carpeta = Path.Combine(Path.GetTempPath(), "lanrato-" + Guid.NewGuid().ToString("N").Substring(0, 8));
                Directory.CreateDirectory(carpeta);
                Task pasos = Ui.Luego(async () =>
                {
                    NewProyect workspace = Application.OpenForms.OfType<NewProyect>().Single();
                    ListBox lista = Ui.Field<ListBox>(workspace, "listaProyectos");
                    foreach (string nombre in new[] { "Alpha", "Beta" })
                    {
                        Ui.Field<TextBox>(workspace, "textNombre").Text = nombre;
                        Ui.Field<TextBox>(workspace, "textCarpeta").Text = carpeta;
                        // The count is taken before the click so that each wait is for exactly one
                        // new item.
                        int antes = lista.Items.Count;
                        Ui.Click(workspace, "crear");
                        await Ui.Until(() => lista.Items.Count == antes + 1, "the new project in the list");
                        // crear writes name.xml beside a folder named after the project, holding
                        // Assets and Scene1/XUMain.js, and the project's single scene lists
                        // XUMain.js as its one class.
                        Assert.Equal(new[] { "XUMain.js" }, Sesion.Xml(Path.Combine(carpeta, nombre + ".xml")).Descendants("Scene").Single().Descendants("Class").Select(c => c.Value));
                        Assert.True(Directory.Exists(Path.Combine(carpeta, nombre, "Assets")));
                        Assert.True(File.Exists(Path.Combine(carpeta, nombre, "Scene1", "XUMain.js")));
                    }
                    Assert.Equal(new[] { "Alpha", "Beta" }, lista.Items.Cast<ProjectData>().Select(p => p.Name).OrderBy(n => n));
                    // Beta is removed so the list drops to one, leaving Alpha at index 0 to open.
                    lista.SelectedItem = lista.Items.Cast<ProjectData>().Single(p => p.Name == "Beta");
                    Ui.Click(workspace, "borrar");
                    await Ui.Until(() => lista.Items.Count == 1, "the project to go");
                    lista.SelectedIndex = 0;
                    Assert.Equal("Alpha", ((ProjectData)lista.SelectedItem).Name);
                    Ui.Click(workspace, "abrir");
                });
                Ui.Click(inicio, "toolStripMenuItem1");
                await pasos;
                // Opening sets RUTA_MANAGER to the project's XML, fills the scene combo with
                // Scene1 and selects it, and sets the local asset path to Assets under the project
                // folder, ending in a backslash.
                Assert.Equal(Path.Combine(carpeta, "Alpha.xml"), Ui.Field<string>(inicio, "RUTA_MANAGER"));
                ComboBox escenas = Ui.Field<ComboBox>(inicio, "CB_listadoScenas");
                Assert.Equal(new[] { "Scene1" }, escenas.Items.Cast<string>());
                Assert.Equal("Scene1", escenas.Text);
                Assert.Contains("data-name='XUMain.js'", Ui.Page(inicio, "webView22"));
                Assert.True(Ui.Field<Control>(inicio, "SistemaArchivoLocal").Visible);
                Assert.Equal(carpeta + "\\Alpha\\Assets\\", Ui.Field<string>(inicio, "rutaAssets"));
                // The login object held by the window lists the opened project as its only
                // project.
                Assert.Equal("Alpha", (await Ui.Field<Login>(inicio, "_login").ListarCarpetasProyectos()).Single().Name);
                Assert.True(inicio.Enabled);
                // Here the scenes dialog only has to open; it is closed as soon as it appears.
                Task cerrada = Ui.Luego(() => { Application.OpenForms.OfType<NewScene>().Single().Close(); return Task.CompletedTask; });
                Ui.Click(inicio, "scenesToolStripMenuItem");
                await cerrada;
            });
        }

        [Fact]
        public void Scenes_are_added_renamed_and_deleted_and_the_combo_shows_their_tree()
        {
            Ui.Run(async () =>
            {
                Inicio inicio = await Sesion.Inicio();
                string rutaXml = await Sesion.Proyecto(inicio);
                // raiz is the project folder: the XML path without its extension.
                string raiz = Path.ChangeExtension(rutaXml, null);
                ComboBox combo = Ui.Field<ComboBox>(inicio, "CB_listadoScenas");
                // Scene names in the project XML, in file order, so additions must append and a
                // rename must keep its place.
                IEnumerable<string> EnXml() => Sesion.Xml(rutaXml).Descendants("Scene").Select(e => e.Element("Name").Value);
                Task pasos = Ui.Luego(async () =>
                {
                    NewScene escenas = Application.OpenForms.OfType<NewScene>().Single();
                    ListBox lista = Ui.Field<ListBox>(escenas, "listaEscenas");
                    // A new project starts with one scene, so the dialog shows exactly one item
                    // once loaded.
                    await Ui.Until(() => lista.Items.Count == 1, "the scenes of the project");
                    foreach (string nombre in new[] { "Level2", "Level3" })
                    {
                        Ui.Field<TextBox>(escenas, "textNombre").Text = nombre;
                        Ui.Click(escenas, "agregar");
                        await Ui.Until(() => combo.Items.Contains(nombre), "the new scene in the combo");
                        Assert.True(File.Exists(Path.Combine(raiz, nombre, "XUMain.js")));
                    }
                    Assert.Equal(new[] { "Scene1", "Level2", "Level3" }, EnXml());
                    // Index 1 is Level2, which becomes Boss with its folder renamed; index 2 is
                    // then Level3, which is deleted with its folder.
                    lista.SelectedIndex = 1;
                    Ui.Field<TextBox>(escenas, "textNombre").Text = "Boss";
                    Ui.Click(escenas, "renombrar");
                    await Ui.Until(() => combo.Items.Contains("Boss"), "the renamed scene in the combo");
                    Assert.True(Directory.Exists(Path.Combine(raiz, "Boss")) && !Directory.Exists(Path.Combine(raiz, "Level2")));
                    lista.SelectedIndex = 2;
                    Ui.Click(escenas, "borrar");
                    await Ui.Until(() => !combo.Items.Contains("Level3"), "the deleted scene out of the combo");
                    Assert.False(Directory.Exists(Path.Combine(raiz, "Level3")));
                    Assert.Equal(new[] { "Scene1", "Boss" }, EnXml());
                    Assert.Equal(new[] { "Scene1", "Boss" }, lista.Items.Cast<SceneData>().Select(e => e.Name));
                    escenas.Close();
                });
                Ui.Click(inicio, "scenesToolStripMenuItem");
                await pasos;
                Assert.Equal(new[] { "Scene1", "Boss" }, combo.Items.Cast<string>());
                // Choosing Boss redraws the tree in webView22 with that scene's entries only.
                combo.SelectedItem = "Boss";
                await Ui.Until(() => Ui.Page(inicio, "webView22").Contains("data-name='Boss'"), "the tree of the chosen scene");
                Assert.DoesNotContain("data-name='Scene1'", Ui.Page(inicio, "webView22"));
            });
        }
    }
}
