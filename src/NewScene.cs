/*
 * Works on Inicio.ProyectoActual, which must be set before the form is shown, because the list is
 * reloaded from its ListarScenesProyecto every time the form becomes visible. Add, rename and
 * delete each call the project and then Actualizar, which refreshes this list and after it
 * Inicio's scenes. A successful rename also reports the scene folder's move to Inicio. Scene
 * folders sit in the folder named like the project XML without its extension.
 */
namespace LanraTo
{
    /// <summary>
    /// Scenes window for the open project: adds a scene (its folder and XUMain.js), renames one
    /// and deletes one; the scene combo of Inicio follows.
    /// </summary>
    public class NewScene : Form
    {
        private readonly Inicio inicio;
        private readonly Label usuario = new Label { Name = "usuario", Location = new Point(12, 9), Size = new Size(360, 20) };
        /// <summary>
        /// Items are SceneData objects shown by Name; the handlers cast SelectedItem back to read
        /// it.
        /// </summary>
        private readonly ListBox listaEscenas = new ListBox { Name = "listaEscenas", Location = new Point(12, 34), Size = new Size(360, 164), DisplayMember = "Name" };
        private readonly TextBox textNombre = new TextBox { Name = "textNombre", Location = new Point(80, 209), Size = new Size(292, 27) };

        public NewScene(Inicio inicio)
        {
            this.inicio = inicio;
            Text = "Scenes";
            ClientSize = new Size(384, 290);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            BackColor = Color.FromArgb(31, 31, 31);
            ForeColor = Color.White;
            Controls.Add(usuario);
            Controls.Add(listaEscenas);
            Controls.Add(new Label { Text = "Name", Location = new Point(12, 212), Size = new Size(62, 20) });
            Controls.Add(textNombre);
            Controls.Add(NewProyect.Boton("agregar", "Add", new Point(12, 248), 100, agregar_Click));
            Controls.Add(NewProyect.Boton("renombrar", "Rename", new Point(118, 248), 100, renombrar_Click));
            Controls.Add(NewProyect.Boton("borrar", "Delete", new Point(224, 248), 100, borrar_Click));
            // This also fires on hide, hence the Visible check.
            VisibleChanged += async (s, e) =>
            {
                if (Visible)
                {
                    await CargarEscenas();
                }
            };
        }

        public void setUserName(string userName)
        {
            usuario.Text = "Scenes of " + userName;
        }

        private async Task CargarEscenas()
        {
            listaEscenas.Items.Clear();
            foreach (SceneData escena in await inicio.ProyectoActual.ListarScenesProyecto())
            {
                listaEscenas.Items.Add(escena);
            }
        }

        // Escena nueva con XUMain.js a la vista.
        private async void agregar_Click(object sender, EventArgs e)
        {
            // The typed name becomes the scene, and its first class is XUMain.js in state Show, as
            // with Scene1 of a new project.
            await inicio.ProyectoActual.AddClassToSceneWithState(textNombre.Text, "XUMain.js", "Show");
            await Actualizar();
        }

        private async void renombrar_Click(object sender, EventArgs e)
        {
            if (listaEscenas.SelectedItem is SceneData escena)
            {
                // ChangeExtension with null drops the extension: C:\P\Juego.xml gives C:\P\Juego,
                // the folder that holds the scene folders.
                string raiz = Path.ChangeExtension(inicio.ProyectoActual.getFilePath(), null);
                // Inicio hears of the move only when the project reports success, for example
                // C:\P\Juego\Scene1 to C:\P\Juego\Intro; the old path uses escena.Name, which was
                // read before the rename.
                if (await inicio.ProyectoActual.cambiarNombreEscena(escena.Name, textNombre.Text))
                    inicio.CarpetaRenombrada(Path.Combine(raiz, escena.Name), Path.Combine(raiz, textNombre.Text));
                // The lists are refreshed whether or not the rename went through.
                await Actualizar();
            }
        }

        private async void borrar_Click(object sender, EventArgs e)
        {
            if (listaEscenas.SelectedItem is SceneData escena)
            {
                await inicio.ProyectoActual.borraEscena(escena.Name);
                await Actualizar();
            }
        }

        private async Task Actualizar()
        {
            // This window's list is refreshed first, then Inicio's scene combo.
            await CargarEscenas();
            await inicio.CargarEscenas();
        }
    }
}
