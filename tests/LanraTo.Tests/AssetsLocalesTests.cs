/*
 * Drives the main window's local assets browser page. Each test first makes an Assets directory
 * under the project, holding foto.png and a Tex subfolder with madera.png. It then posts events
 * such as open-folderL, renameL, borraItem and quitaSeleccion to that view and clicks panels,
 * checking the rendered listing and the disk. The first test covers browsing, going back,
 * refreshing, new folders and renames. The second covers the selection that delete and save-copy
 * act on, and importing a file.
 */
namespace LanraTo.Tests
{
    public class AssetsLocalesTests
    {
        /// <summary>
        /// panel5 is clicked after the files are written so the listing is read from disk. The
        /// helper returns only once foto.png shows in the page.
        /// </summary>
        private static async Task<string> ProyectoConAssets(Inicio inicio)
        {
            string assets = Path.Combine(Path.ChangeExtension(await Sesion.Proyecto(inicio), null), "Assets");
            Directory.CreateDirectory(Path.Combine(assets, "Tex"));
            File.WriteAllText(Path.Combine(assets, "foto.png"), "png");
            File.WriteAllText(Path.Combine(assets, "Tex", "madera.png"), "wood");
            Ui.Click(inicio, "panel5");
            await Ui.Until(() => Ui.Page(inicio, "SistemaArchivoLocal").Contains("data-nombre=\"foto.png\""), "the listing of Assets");
            return assets;
        }

        /// <summary>
        /// Matches the data-nombre attribute each listed item carries, so a name counts as shown
        /// only as a whole item, not as a substring of another.
        /// </summary>
        private static Task Muestra(Inicio inicio, string nombre) =>
            Ui.Until(() => Ui.Page(inicio, "SistemaArchivoLocal").Contains("data-nombre=\"" + nombre + "\""), nombre + " in the page");

        [Fact]
        public void Local_browser_lists_opens_goes_back_refreshes_makes_folders_and_renames()
        {
            Ui.Run(async () =>
            {
                Inicio inicio = await Sesion.Inicio();
                string assets = await ProyectoConAssets(inicio);
                Assert.Contains("data-nombre=\"Tex\"", Ui.Page(inicio, "SistemaArchivoLocal"));

                // open-folderL enters a subfolder by name. The breadcrumb then reads Assets > Tex
                // with the trailing separator escaped as &gt;, and panel4 goes back up.
                Ui.PostText(inicio, "SistemaArchivoLocal", new { evento = "open-folderL", valor = "Tex" });
                await Muestra(inicio, "madera.png");
                Assert.Contains("Assets > Tex &gt; <", Ui.Page(inicio, "SistemaArchivoLocal"));
                Ui.Click(inicio, "panel4");
                await Muestra(inicio, "foto.png");

                File.WriteAllText(Path.Combine(assets, "nuevo.txt"), "");
                // panel5 refreshes the listing, so a file written outside the window appears only
                // after it.
                Ui.Click(inicio, "panel5");
                await Muestra(inicio, "nuevo.txt");
                // panel29 makes a folder named New Folder, and New Folder (1) when that name is
                // taken.
                Ui.Click(inicio, "panel29");
                await Muestra(inicio, "New Folder");
                Ui.Click(inicio, "panel29");
                await Muestra(inicio, "New Folder (1)");
                Assert.True(Directory.Exists(Path.Combine(assets, "New Folder")) && Directory.Exists(Path.Combine(assets, "New Folder (1)")));

                // An item renamed to its own name keeps it.
                Ui.PostText(inicio, "SistemaArchivoLocal", new { evento = "renameL", valor = new { ruta = "Assets > ", oldValue = "foto.png", newValue = "foto.png" } });
                Ui.PostText(inicio, "SistemaArchivoLocal", new { evento = "renameL", valor = new { ruta = "Assets > ", oldValue = "Tex", newValue = "Tex" } });
                Ui.PostText(inicio, "SistemaArchivoLocal", new { evento = "renameL", valor = new { ruta = "Assets > ", oldValue = "foto.png", newValue = "photo.png" } });
                await Muestra(inicio, "photo.png");
                // Renaming onto a taken name adds (0) before the extension: nuevo.txt renamed
                // photo.png becomes photo(0).png, taking the new extension.
                Ui.PostText(inicio, "SistemaArchivoLocal", new { evento = "renameL", valor = new { ruta = "Assets > ", oldValue = "nuevo.txt", newValue = "photo.png" } });
                await Muestra(inicio, "photo(0).png");
                Ui.PostText(inicio, "SistemaArchivoLocal", new { evento = "renameL", valor = new { ruta = "Assets > ", oldValue = "Tex", newValue = "Textures" } });
                await Muestra(inicio, "Textures");
                // Ordinal order puts upper case before lower case, so the folders come first.
                // Renaming Tex to Textures carried its content with it.
                Assert.Equal(new[] { "New Folder", "New Folder (1)", "Textures", "photo(0).png", "photo.png" },
                    Directory.GetFileSystemEntries(assets).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
                Assert.True(File.Exists(Path.Combine(assets, "Textures", "madera.png")));
            });
        }

        [Fact]
        public void Local_browser_deletes_the_selected_item_imports_and_saves_a_copy_elsewhere()
        {
            Ui.Run(async () =>
            {
                Inicio inicio = await Sesion.Inicio();
                string assets = await ProyectoConAssets(inicio);
                // TaskRunner holds the pending selection as DEL: plus the item name. panel7
                // deletes the selected item and does nothing once quitaSeleccion has cleared it.
                TextBox tareas = Ui.Field<TextBox>(inicio, "TaskRunner");

                Ui.PostText(inicio, "SistemaArchivoLocal", new { evento = "borraItem", valor = "Tex" });
                Assert.Equal("DEL:Tex", tareas.Text);
                Ui.PostText(inicio, "SistemaArchivoLocal", new { evento = "quitaSeleccion", valor = "" });
                Assert.Equal("", tareas.Text);
                Ui.Click(inicio, "panel7");
                Assert.True(Directory.Exists(Path.Combine(assets, "Tex")));
                Ui.PostText(inicio, "SistemaArchivoLocal", new { evento = "borraItem", valor = "Tex" });
                Ui.Click(inicio, "panel7");
                Assert.False(Directory.Exists(Path.Combine(assets, "Tex")));
                await Ui.Until(() => !Ui.Page(inicio, "SistemaArchivoLocal").Contains("data-nombre=\"Tex\""), "Tex out of the page");

                // NextFile is the path the next file dialog returns. panel3 copies that file into
                // Assets and lists it, and panel6 writes a copy of the selected item to it,
                // leaving the original in place.
                string origen = Path.Combine(Path.GetTempPath(), "lanrato-import-" + Guid.NewGuid().ToString("N") + ".fbx");
                File.WriteAllText(origen, "model");
                Ui.NextFile = origen;
                Ui.Click(inicio, "panel3");
                Assert.Equal("model", File.ReadAllText(Path.Combine(assets, Path.GetFileName(origen))));
                await Muestra(inicio, Path.GetFileName(origen));

                string destino = Path.Combine(Path.GetTempPath(), "lanrato-save-" + Guid.NewGuid().ToString("N") + ".png");
                Ui.PostText(inicio, "SistemaArchivoLocal", new { evento = "borraItem", valor = "foto.png" });
                Ui.NextFile = destino;
                Ui.Click(inicio, "panel6");
                Assert.Equal("png", File.ReadAllText(destino));
                Assert.True(File.Exists(Path.Combine(assets, "foto.png")));
            });
        }
    }
}
