/*
 * Drives the main window end to end through the scene tree page and the script editor, checking
 * each step against both the project XML's Scene element and the files under the scene's directory
 * on disk. Each test starts a session, opens a project, then posts tree messages such as
 * folderClicked, renameElement, updateFileLocation, toggleArchivo and cerrarArchivo to the tree
 * view, or clicks named panels and menu items. It awaits the XML, the disk or the page before
 * asserting. The editor test also reads the scripts recorded by the editor view and posts plain
 * strings to that view as edits. Those edits must land in the file currently open, even after the
 * file, its folder or its scene is renamed.
 */
using System.Xml.Linq;
using Microsoft.Web.WebView2.WinForms;

namespace LanraTo.Tests
{
    public class ArbolYEditorTests
    {
        /// <summary>
        /// Takes the one Scene element of the project XML; Single makes a test fail at once on zero
        /// or several, so every test here relies on a project with exactly one scene.
        /// </summary>
        private static XElement Escena(string rutaXml) => Sesion.Xml(rutaXml).Descendants("Scene").Single();

        /// <summary>
        /// Returns only once a Folder element exists in the scene, so callers can read it straight
        /// away; it waits on the XML rather than on the page.
        /// </summary>
        private static async Task CarpetaNueva(Inicio inicio, string rutaXml)
        {
            // A folderClicked at level 0 with an empty parent chain selects the scene root, so
            // panel32 adds the folder at the scene's top; the asserts below show it is named
            // NuevaCarpeta and holds a file NuevoArchivo.js.
            Ui.Post(inicio, "webView22", "{\"action\":\"folderClicked\",\"folderName\":\"Scene1\",\"folderLevel\":0,\"parentChain\":[]}");
            Ui.Click(inicio, "panel32");
            await Ui.Until(() => Escena(rutaXml).Descendants("Folder").Any(), "the new folder");
        }

        [Fact]
        public void Tree_creates_folders_and_files_opens_and_closes_folders_and_renames()
        {
            Ui.Run(async () =>
            {
                Inicio inicio = await Sesion.Inicio();
                string rutaXml = await Sesion.Proyecto(inicio);
                // The scene's files live in a directory named like the XML file without its
                // extension, one subdirectory per scene: for a project at C:\p\Game.xml this gives
                // C:\p\Game\Scene1.
                string escena = Path.Combine(Path.ChangeExtension(rutaXml, null), "Scene1");
                await CarpetaNueva(inicio, rutaXml);
                XElement carpeta = Escena(rutaXml).Element("Folders").Element("Folder");
                Assert.Equal("NuevaCarpeta", carpeta.Element("Name").Value);
                // A new folder starts open, and its file is made on disk at once, not only listed
                // in the XML; the page shows the folder as a row with its data-name.
                Assert.Equal("open", carpeta.Attribute("state").Value);
                Assert.True(File.Exists(Path.Combine(escena, "NuevaCarpeta", "NuevoArchivo.js")));
                Assert.Contains("data-name='NuevaCarpeta'", Ui.Page(inicio, "webView22"));

                // With the scene root still selected, panel14 adds a file at the scene's top,
                // appended after the existing XUMain.js in the scene's Classes list.
                Ui.Click(inicio, "panel14");
                await Ui.Until(() => File.Exists(Path.Combine(escena, "NuevoArchivo.js")), "the new file at the scene's top");
                Assert.Equal(new[] { "XUMain.js", "NuevoArchivo.js" }, Escena(rutaXml).Element("Classes").Elements("Class").Select(c => c.Value));

                // Level 1 with the chain [Scene1] locates the folder one below the scene. The same
                // message toggles it: the first post closes it, the second reopens it, and the
                // state is kept in the Folder's state attribute.
                string clic = "{\"action\":\"folderClicked\",\"folderName\":\"NuevaCarpeta\",\"folderLevel\":1,\"parentChain\":[\"Scene1\"]}";
                Ui.Post(inicio, "webView22", clic);
                await Ui.Until(() => Escena(rutaXml).Descendants("Folder").Single().Attribute("state").Value == "closed", "the folder to close");
                Ui.Post(inicio, "webView22", clic);
                await Ui.Until(() => Escena(rutaXml).Descendants("Folder").Single().Attribute("state").Value == "open", "the folder to open");

                // A rename that cannot move the folder or the file on disk is told and leaves the XML as it was.
                int avisos = Ui.Messages.Count;
                // A newName with a slash names a path under a folder Enemies that is not there.
                // Each of the two posts must add exactly one message, and the count is checked
                // without waiting, so both messages are shown before Post returns.
                Ui.Post(inicio, "webView22", "{\"action\":\"renameElement\",\"elementType\":\"folder\",\"oldName\":\"NuevaCarpeta\",\"newName\":\"Enemies/Boss\",\"parentChain\":[\"Scene1\"],\"parentFolderName\":\"Scene1\"}");
                Ui.Post(inicio, "webView22", "{\"action\":\"renameElement\",\"elementType\":\"file\",\"oldName\":\"NuevoArchivo.js\",\"newName\":\"Enemies/Boss.js\",\"parentChain\":[\"Scene1\",\"NuevaCarpeta\"],\"parentFolderName\":\"NuevaCarpeta\"}");
                Assert.Equal(avisos + 2, Ui.Messages.Count);
                Assert.Equal("NuevaCarpeta", Escena(rutaXml).Descendants("Folder").Single().Element("Name").Value);
                Assert.Equal("NuevoArchivo.js", Escena(rutaXml).Descendants("Folder").Single().Element("Classes").Element("Class").Value);
                // A plain name renames the directory on disk and the Name in the XML. The file
                // rename that follows must then give the chain through the new name Enemies, since
                // the old chain no longer matches.
                Ui.Post(inicio, "webView22", "{\"action\":\"renameElement\",\"elementType\":\"folder\",\"oldName\":\"NuevaCarpeta\",\"newName\":\"Enemies\",\"parentChain\":[\"Scene1\"],\"parentFolderName\":\"Scene1\"}");
                await Ui.Until(() => Directory.Exists(Path.Combine(escena, "Enemies")), "the folder renamed on disk");
                Assert.Equal("Enemies", Escena(rutaXml).Descendants("Folder").Single().Element("Name").Value);
                Ui.Post(inicio, "webView22", "{\"action\":\"renameElement\",\"elementType\":\"file\",\"oldName\":\"NuevoArchivo.js\",\"newName\":\"Boss.js\",\"parentChain\":[\"Scene1\",\"Enemies\"],\"parentFolderName\":\"Enemies\"}");
                await Ui.Until(() => File.Exists(Path.Combine(escena, "Enemies", "Boss.js")), "the file renamed on disk");
                Assert.Equal("Boss.js", Escena(rutaXml).Descendants("Folder").Single().Element("Classes").Element("Class").Value);
                // The rename moves the file rather than copying it, so the old name is gone from
                // the folder.
                Assert.False(File.Exists(Path.Combine(escena, "Enemies", "NuevoArchivo.js")));
            });
        }

        [Fact]
        public void Tree_moves_files_shows_and_hides_them_and_deletes_after_confirmation()
        {
            Ui.Run(async () =>
            {
                Inicio inicio = await Sesion.Inicio();
                string rutaXml = await Sesion.Proyecto(inicio);
                string escena = Path.Combine(Path.ChangeExtension(rutaXml, null), "Scene1");
                await CarpetaNueva(inicio, rutaXml);

                // Dragging the folder's only file to the scene at index 0 puts it before
                // XUMain.js. The emptied folder's directory is removed from disk, yet its Folder
                // element stays in the XML, as the later move into NuevaCarpeta shows.
                Ui.Post(inicio, "webView22", "{\"action\":\"updateFileLocation\",\"fileName\":\"NuevoArchivo.js\",\"parentChain\":[\"Scene1\",\"NuevaCarpeta\"],\"newParent\":\"Scene1\",\"newIndex\":0}");
                await Ui.Until(() => File.Exists(Path.Combine(escena, "NuevoArchivo.js")), "the file moved to the scene");
                Assert.Equal(new[] { "NuevoArchivo.js", "XUMain.js" }, Escena(rutaXml).Element("Classes").Elements("Class").Select(c => c.Value));
                Assert.False(Directory.Exists(Path.Combine(escena, "NuevaCarpeta")));
                // Moving XUMain.js to index 0 within its own parent only reorders. The page rows
                // follow the Classes order, so the test compares where each data-name first
                // appears in the page text.
                Ui.Post(inicio, "webView22", "{\"action\":\"updateFileLocation\",\"fileName\":\"XUMain.js\",\"parentChain\":[\"Scene1\"],\"newParent\":\"Scene1\",\"newIndex\":0}");
                Func<string, int> fila = nombre => Ui.Page(inicio, "webView22").IndexOf("data-name='" + nombre + "'");
                await Ui.Until(() => fila("XUMain.js") < fila("NuevoArchivo.js"), "the new order in the page");
                Assert.Equal(new[] { "XUMain.js", "NuevoArchivo.js" }, Escena(rutaXml).Element("Classes").Elements("Class").Select(c => c.Value));
                // A newIndex of -1 appends at the end of the target, and moving into NuevaCarpeta
                // brings its directory back on disk.
                Ui.Post(inicio, "webView22", "{\"action\":\"updateFileLocation\",\"fileName\":\"XUMain.js\",\"parentChain\":[\"Scene1\"],\"newParent\":\"NuevaCarpeta\",\"newIndex\":-1}");
                await Ui.Until(() => File.Exists(Path.Combine(escena, "NuevaCarpeta", "XUMain.js")), "the file moved into the folder");
                Assert.Equal("XUMain.js", Escena(rutaXml).Descendants("Folder").Single().Element("Classes").Element("Class").Value);

                // toggleArchivo takes a slash path from the scene and flips the Class state
                // attribute between Show and Not_Show. At this point the scene's first Class is
                // NuevoArchivo.js.
                Ui.Post(inicio, "webView22", "{\"action\":\"toggleArchivo\",\"ruta\":\"Scene1/NuevoArchivo.js\"}");
                await Ui.Until(() => Escena(rutaXml).Element("Classes").Element("Class").Attribute("state").Value == "Not_Show", "the file hidden");
                Ui.Post(inicio, "webView22", "{\"action\":\"toggleArchivo\",\"ruta\":\"Scene1/NuevoArchivo.js\"}");
                await Ui.Until(() => Escena(rutaXml).Element("Classes").Element("Class").Attribute("state").Value == "Show", "the file shown again");

                // cerrarArchivo deletes only after confirmation. With No the question is shown and
                // the file stays. With Yes the file goes, and since it was the last file of
                // NuevaCarpeta, the Folder element goes too.
                string borrar = "{\"action\":\"cerrarArchivo\",\"ruta\":\"Scene1/NuevaCarpeta/XUMain.js\"}";
                Ui.Answer = DialogResult.No;
                Ui.Post(inicio, "webView22", borrar);
                await Ui.UntilMessage("Are you sure you want to delete file [ Scene1/NuevaCarpeta/XUMain.js ] ?");
                Assert.True(File.Exists(Path.Combine(escena, "NuevaCarpeta", "XUMain.js")));
                Ui.Answer = DialogResult.Yes;
                Ui.Post(inicio, "webView22", borrar);
                await Ui.Until(() => !Escena(rutaXml).Descendants("Folder").Any(), "the file and its empty folder gone");
                Assert.False(File.Exists(Path.Combine(escena, "NuevaCarpeta", "XUMain.js")));

                // Of two files with one name the one dragged moves, and none moves onto a file with its name.
                await CarpetaNueva(inicio, rutaXml);
                // CarpetaNueva has just made NuevaCarpeta again, so this second click gives
                // NuevaCarpeta(2), also holding a NuevoArchivo.js: two files of one name now sit
                // in different folders.
                Ui.Click(inicio, "panel32");
                await Ui.Until(() => File.Exists(Path.Combine(escena, "NuevaCarpeta(2)", "NuevoArchivo.js")), "a second new folder");
                Ui.Post(inicio, "webView22", "{\"action\":\"cerrarArchivo\",\"ruta\":\"Scene1/NuevoArchivo.js\"}");
                await Ui.Until(() => !File.Exists(Path.Combine(escena, "NuevoArchivo.js")), "the file at the scene's top deleted");
                // The parent chain picks which same-named file moves: the one in NuevaCarpeta(2)
                // goes to the scene's top, and the one in NuevaCarpeta stays.
                Ui.Post(inicio, "webView22", "{\"action\":\"updateFileLocation\",\"fileName\":\"NuevoArchivo.js\",\"parentChain\":[\"Scene1\",\"NuevaCarpeta(2)\"],\"newParent\":\"Scene1\",\"newIndex\":-1}");
                await Ui.Until(() => File.Exists(Path.Combine(escena, "NuevoArchivo.js")), "the dragged file at the scene's top");
                Assert.True(File.Exists(Path.Combine(escena, "NuevaCarpeta", "NuevoArchivo.js")));
                // NuevaCarpeta already holds a NuevoArchivo.js, so this move is refused. The
                // asserts run without waiting, so they hold only if the refusal leaves both the
                // XML and the disk as they were.
                Ui.Post(inicio, "webView22", "{\"action\":\"updateFileLocation\",\"fileName\":\"NuevoArchivo.js\",\"parentChain\":[\"Scene1\"],\"newParent\":\"NuevaCarpeta\",\"newIndex\":-1}");
                Assert.Equal(new[] { "NuevoArchivo.js" }, Escena(rutaXml).Element("Classes").Elements("Class").Select(c => c.Value));
                Assert.True(File.Exists(Path.Combine(escena, "NuevoArchivo.js")));
            });
        }

        [Fact]
        public void Editor_loads_the_clicked_file_saves_every_edit_and_takes_undo_redo_and_search()
        {
            Ui.Run(async () =>
            {
                Inicio inicio = await Sesion.Inicio();
                string rutaXml = await Sesion.Proyecto(inicio);
                string archivo = Path.Combine(Path.ChangeExtension(rutaXml, null), "Scene1", "XUMain.js");
                // ExecutedScripts keeps every script the editor view was asked to run, oldest
                // first, so the counts and indexes below track the window's calls into the editor.
                List<string> scripts = Ui.Field<WebView2>(inicio, "webView2EditorJS").CoreWebView2.ExecutedScripts;
                Ui.Post(inicio, "webView22", "{\"action\":\"fileClicked\",\"fileName\":\"XUMain.js\",\"parentChain\":[\"Scene1\"]}");
                // Clicking a file loads its text with one setValue call, which is therefore the
                // first recorded script; its text starts with the file's generated header.
                await Ui.Until(() => scripts.Count == 1, "the file in the editor");
                Assert.StartsWith("editor.setValue(\"// Archivo generado automáticamente: XUMain.js\", -1);", scripts[0]);
                // A string posted from the editor view is taken as the editor's whole text. It is
                // written to the open file before Post returns, as the read right after it shows.
                Ui.Post(inicio, "webView2EditorJS", "\"console.log(6 * 7);\\n\"");
                Assert.Equal("console.log(6 * 7);\n", File.ReadAllText(archivo));
                // Undo, redo and search only forward one editor command each, so the scripts after
                // the first are exactly these three, in click order.
                Ui.Click(inicio, "undoToolStripMenuItem");
                Ui.Click(inicio, "redoToolStripMenuItem");
                Ui.Click(inicio, "searchToolStripMenuItem");
                Assert.Equal(new[] { "editor.undo();", "editor.redo();", "editor.execCommand('find');" }, scripts.Skip(1));

                // The file being edited keeps taking the edits once renamed, and none after it is deleted.
                string renombrado = Path.Combine(Path.GetDirectoryName(archivo), "Main.js");
                // After the rename, the next edit goes to Main.js and the old path is gone, so the
                // window's record of the open file follows renames.
                Ui.Post(inicio, "webView22", "{\"action\":\"renameElement\",\"elementType\":\"file\",\"oldName\":\"XUMain.js\",\"newName\":\"Main.js\",\"parentChain\":[\"Scene1\"],\"parentFolderName\":\"Scene1\"}");
                Ui.Post(inicio, "webView2EditorJS", "\"let a = 1;\"");
                Assert.Equal("let a = 1;", File.ReadAllText(renombrado));
                Assert.False(File.Exists(archivo));
                // Once the open file is deleted, a later edit must not create it again.
                Ui.Post(inicio, "webView22", "{\"action\":\"cerrarArchivo\",\"ruta\":\"Scene1/Main.js\"}");
                await Ui.Until(() => !File.Exists(renombrado), "the file deleted");
                Ui.Post(inicio, "webView2EditorJS", "\"let b = 2;\"");
                Assert.False(File.Exists(renombrado));

                // A file in a folder keeps taking them once its folder or its scene is renamed.
                await CarpetaNueva(inicio, rutaXml);
                Ui.Post(inicio, "webView22", "{\"action\":\"fileClicked\",\"fileName\":\"NuevoArchivo.js\",\"parentChain\":[\"Scene1\",\"NuevaCarpeta\"]}");
                await Ui.Until(() => scripts.Last().Contains("NuevoArchivo.js"), "the file in the folder in the editor");
                // Renaming the parent folder moves the open file's path to Enemigos, and the edit
                // lands there without the file being clicked again.
                Ui.Post(inicio, "webView22", "{\"action\":\"renameElement\",\"elementType\":\"folder\",\"oldName\":\"NuevaCarpeta\",\"newName\":\"Enemigos\",\"parentChain\":[\"Scene1\"],\"parentFolderName\":\"Scene1\"}");
                Ui.Post(inicio, "webView2EditorJS", "\"let c = 3;\"");
                Assert.Equal("let c = 3;", File.ReadAllText(Path.Combine(Path.GetDirectoryName(archivo), "Enemigos", "NuevoArchivo.js")));
                // The steps for the scenes window are set up before the scenesToolStripMenuItem
                // click that opens it, and are awaited after that click. They rename the only
                // scene to Level1 and wait until the main window's scene list shows it.
                Task escenas = Ui.Luego(async () =>
                {
                    NewScene ventana = Application.OpenForms.OfType<NewScene>().Single();
                    await Ui.Until(() => Ui.Field<ListBox>(ventana, "listaEscenas").Items.Count == 1, "the scenes of the project");
                    Ui.Field<ListBox>(ventana, "listaEscenas").SelectedIndex = 0;
                    Ui.Field<TextBox>(ventana, "textNombre").Text = "Level1";
                    Ui.Click(ventana, "renombrar");
                    await Ui.Until(() => Ui.Field<ComboBox>(inicio, "CB_listadoScenas").Items.Contains("Level1"), "the renamed scene");
                    ventana.Close();
                });
                Ui.Click(inicio, "scenesToolStripMenuItem");
                await escenas;
                Ui.Post(inicio, "webView2EditorJS", "\"let d = 4;\"");
                // Renaming the scene moves its directory, and the open file's path follows it to
                // Level1/Enemigos.
                Assert.Equal("let d = 4;", File.ReadAllText(Path.Combine(Path.ChangeExtension(rutaXml, null), "Level1", "Enemigos", "NuevoArchivo.js")));
            });
        }
    }
}
