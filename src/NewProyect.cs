/*
 * Builds its controls in code and, each time it becomes visible, refills the list with the
 * ProjectData items that Inicio.ListarProyectos returns. Create writes the project to disk first:
 * the folder with Assets, an XML with an empty Scenes element, then Scene1 with XUMain.js through
 * ProjectManager. Only after that does it register the project with Inicio and reload the list.
 * Open and Delete act on the selected item through Inicio, and Open also closes the dialog with
 * OK.
 */
using System.Xml.Linq;

namespace LanraTo
{
    /// <summary>
    /// Workspace window: lists the user's projects, creates one (its XML, its folder with Assets
    /// and a first scene), opens one in Inicio and deletes one.
    /// </summary>
    public class NewProyect : Form
    {
        /// <summary>
        /// Owner that lists, registers, opens and deletes projects; this form keeps no project
        /// state of its own.
        /// </summary>
        private readonly Inicio inicio;
        private readonly Label usuario = new Label { Name = "usuario", Location = new Point(12, 9), Size = new Size(460, 20) };
        /// <summary>
        /// Items are ProjectData objects shown by their Name property, so the handlers can cast
        /// SelectedItem back and read Name and Dir.
        /// </summary>
        private readonly ListBox listaProyectos = new ListBox { Name = "listaProyectos", Location = new Point(12, 34), Size = new Size(460, 184), DisplayMember = "Name" };
        private readonly TextBox textNombre = new TextBox { Name = "textNombre", Location = new Point(80, 229), Size = new Size(392, 27) };
        private readonly TextBox textCarpeta = new TextBox { Name = "textCarpeta", Location = new Point(80, 262), Size = new Size(350, 27) };

        public NewProyect(Inicio inicio)
        {
            this.inicio = inicio;
            Text = "Workspace";
            ClientSize = new Size(484, 340);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            BackColor = Color.FromArgb(31, 31, 31);
            ForeColor = Color.White;
            Controls.Add(usuario);
            Controls.Add(listaProyectos);
            Controls.Add(new Label { Text = "Name", Location = new Point(12, 232), Size = new Size(62, 20) });
            Controls.Add(textNombre);
            Controls.Add(new Label { Text = "Folder", Location = new Point(12, 265), Size = new Size(62, 20) });
            Controls.Add(textCarpeta);
            Controls.Add(Boton("buscarCarpeta", "...", new Point(436, 261), 36, buscarCarpeta_Click));
            Controls.Add(Boton("crear", "Create", new Point(12, 300), 100, crear_Click));
            Controls.Add(Boton("abrir", "Open", new Point(118, 300), 100, abrir_Click));
            Controls.Add(Boton("borrar", "Delete", new Point(224, 300), 100, borrar_Click));
            // VisibleChanged also fires when the form is hidden, hence the check; reloading on
            // every show keeps the list current when the same form is shown again.
            VisibleChanged += async (s, e) =>
            {
                if (Visible)
                {
                    await CargarProyectos();
                }
            };
        }

        /// <summary>
        /// Shared with NewScene. Text and back colors are set explicitly so the button does not
        /// take the form's white text on a dark background.
        /// </summary>
        internal static Button Boton(string nombre, string texto, Point lugar, int ancho, EventHandler click)
        {
            Button boton = new Button { Name = nombre, Text = texto, Location = lugar, Width = ancho, ForeColor = Color.Black, BackColor = SystemColors.Control };
            boton.Click += click;
            return boton;
        }

        public void setUserName(string userName)
        {
            usuario.Text = "Projects of " + userName;
        }

        private async Task CargarProyectos()
        {
            // Cleared first so each reload replaces the list instead of adding to it.
            listaProyectos.Items.Clear();
            foreach (ProjectData proyecto in await inicio.ListarProyectos())
            {
                listaProyectos.Items.Add(proyecto);
            }
        }

        private void buscarCarpeta_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialogo = new FolderBrowserDialog())
            {
                // Only an OK result copies the path; cancelling leaves the folder box as it was.
                if (dialogo.ShowDialog(this) == DialogResult.OK)
                {
                    textCarpeta.Text = dialogo.SelectedPath;
                }
            }
        }

        // <carpeta>\<nombre>.xml describes the project; <carpeta>\<nombre>\ holds Assets and the scenes.
        private async void crear_Click(object sender, EventArgs e)
        {
            string nombre = textNombre.Text;
            string carpeta = textCarpeta.Text;
            // Example: name Juego in folder C:\P gives C:\P\Juego.xml, and the next line makes
            // C:\P\Juego\Assets.
            string rutaXml = Path.Combine(carpeta, nombre + ".xml");
            // CreateDirectory also makes the project folder C:\P\Juego on the way, and does
            // nothing for levels that already exist.
            Directory.CreateDirectory(Path.Combine(carpeta, nombre, "Assets"));
            new XDocument(new XElement("ProjectConfiguration", new XElement("Scenes"))).Save(rutaXml);
            // The first scene gets XUMain.js in state Show, the same call NewScene makes when it
            // adds a scene.
            await new ProjectManager(rutaXml).AddClassToSceneWithState("Scene1", "XUMain.js", "Show");
            // Registration and the reload come after the files are written, so the project is
            // listed once its folder and XML are on disk.
            await inicio.RegistrarProyecto(nombre, carpeta);
            await CargarProyectos();
        }

        private async void abrir_Click(object sender, EventArgs e)
        {
            // With nothing selected the click does nothing.
            if (listaProyectos.SelectedItem is ProjectData proyecto)
            {
                // Rebuilds the path that crear_Click wrote, Dir\Name.xml, for example
                // C:\P\Juego.xml.
                await inicio.AbrirProyecto(Path.Combine(proyecto.Dir, proyecto.Name + ".xml"));
                // When the form was opened with ShowDialog, setting DialogResult closes it and
                // returns OK to the caller.
                DialogResult = DialogResult.OK;
            }
        }

        private async void borrar_Click(object sender, EventArgs e)
        {
            if (listaProyectos.SelectedItem is ProjectData proyecto)
            {
                // Awaited before the reload, so the list is read again only after Inicio has
                // finished.
                await inicio.BorrarProyecto(proyecto);
                await CargarProyectos();
            }
        }
    }
}
