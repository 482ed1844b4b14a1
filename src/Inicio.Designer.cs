using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Web.WebView2.WinForms;

namespace LanraTo
{
    public partial class Inicio : Form
    {
        /// <summary>
        /// Builds every control with layout suspended until all children are added.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Inicio));
            CENTRO = new Panel();
            splitContainer1 = new SplitContainer();
            HLive = new Panel();
            xu_Seleted = new Label();
            xuc_Z = new Label();
            xuc_Y = new Label();
            webView23 = new Microsoft.Web.WebView2.WinForms.WebView2();
            xuc_X = new Label();
            xu_X = new Label();
            xu_Y = new Label();
            xu_Z = new Label();
            webView21 = new Microsoft.Web.WebView2.WinForms.WebView2();
            panel1 = new Panel();
            lenguajeActual = new Label();
            XUConsole = new TextBox();
            label1 = new Label();
            webView2EditorJS = new Microsoft.Web.WebView2.WinForms.WebView2();
            webView24 = new Microsoft.Web.WebView2.WinForms.WebView2();
            panel25 = new Panel();
            CB_listadoScenas = new ComboBox();
            MENU = new Panel();
            tableLayoutPanel2 = new TableLayoutPanel();
            panel9 = new Panel();
            panel2 = new Panel();
            panel32 = new Panel();
            panel14 = new Panel();
            label3 = new Label();
            panel28 = new Panel();
            webView22 = new Microsoft.Web.WebView2.WinForms.WebView2();
            panel10 = new Panel();
            panel18 = new Panel();
            panel15 = new Panel();
            SistemaArchivoLocal = new Microsoft.Web.WebView2.WinForms.WebView2();
            CodeCraft = new Microsoft.Web.WebView2.WinForms.WebView2();
            Propiedades = new Microsoft.Web.WebView2.WinForms.WebView2();
            SistemaArchivos = new Microsoft.Web.WebView2.WinForms.WebView2();
            panel12 = new Panel();
            panel33 = new Panel();
            panel34 = new Panel();
            panel26 = new Panel();
            panel31 = new Panel();
            panel23 = new Panel();
            panel24 = new Panel();
            panel13 = new Panel();
            panel27 = new Panel();
            panel30 = new Panel();
            panel21 = new Panel();
            panel22 = new Panel();
            panel19 = new Panel();
            panel20 = new Panel();
            panel16 = new Panel();
            panel17 = new Panel();
            panel11 = new Panel();
            panel7 = new Panel();
            panel6 = new Panel();
            panel5 = new Panel();
            panel4 = new Panel();
            panel3 = new Panel();
            panel29 = new Panel();
            TaskRunner = new TextBox();
            Titulo_Inicio = new Label();
            tableLayoutPanel1 = new TableLayoutPanel();
            menuStrip1 = new MenuStrip();
            tellaLixToolStripMenuItem = new ToolStripMenuItem();
            systemToolStripMenuItem = new ToolStripMenuItem();
            webServerToolStripMenuItem = new ToolStripMenuItem();
            openToolStripMenuItem1 = new ToolStripMenuItem();
            closedAccessToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator3 = new ToolStripSeparator();
            servicePortToolStripMenuItem = new ToolStripMenuItem();
            copyWebAddressToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator8 = new ToolStripSeparator();
            screenShotToolStripMenuItem = new ToolStripMenuItem();
            fileToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem1 = new ToolStripMenuItem();
            scenesToolStripMenuItem = new ToolStripMenuItem();
            openDirectoryToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator4 = new ToolStripSeparator();
            toolStripMenuItem5 = new ToolStripMenuItem();
            toolStripMenuItem8 = new ToolStripMenuItem();
            toolStripSeparator2 = new ToolStripSeparator();
            toolStripMenuItem2 = new ToolStripMenuItem();
            fBXToolStripMenuItem = new ToolStripMenuItem();
            pNGpngToolStripMenuItem = new ToolStripMenuItem();
            javaScriptjsToolStripMenuItem = new ToolStripMenuItem();
            jSONjsonToolStripMenuItem = new ToolStripMenuItem();
            hTMLhtmlToolStripMenuItem = new ToolStripMenuItem();
            importProjectToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator11 = new ToolStripSeparator();
            quitToolStripMenuItem = new ToolStripMenuItem();
            editToolStripMenuItem = new ToolStripMenuItem();
            undoToolStripMenuItem = new ToolStripMenuItem();
            redoToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator5 = new ToolStripSeparator();
            searchToolStripMenuItem = new ToolStripMenuItem();
            helpToolStripMenuItem = new ToolStripMenuItem();
            aboutLanraToToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem7 = new ToolStripMenuItem();
            reportABugToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator9 = new ToolStripSeparator();
            documentationToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem6 = new ToolStripMenuItem();
            toolStripMenuItem4 = new ToolStripMenuItem();
            toolStripSeparator6 = new ToolStripSeparator();
            Simulation = new ToolStripMenuItem();
            LuserName = new Label();
            panel8 = new Panel();
            panel36 = new Panel();
            panel35 = new Panel();
            textBox1 = new TextBox();
            CENTRO.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            HLive.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)webView23).BeginInit();
            ((System.ComponentModel.ISupportInitialize)webView21).BeginInit();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)webView2EditorJS).BeginInit();
            ((System.ComponentModel.ISupportInitialize)webView24).BeginInit();
            panel25.SuspendLayout();
            MENU.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            panel9.SuspendLayout();
            panel2.SuspendLayout();
            panel28.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)webView22).BeginInit();
            panel10.SuspendLayout();
            panel15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)SistemaArchivoLocal).BeginInit();
            ((System.ComponentModel.ISupportInitialize)CodeCraft).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Propiedades).BeginInit();
            ((System.ComponentModel.ISupportInitialize)SistemaArchivos).BeginInit();
            panel12.SuspendLayout();
            panel33.SuspendLayout();
            panel26.SuspendLayout();
            panel23.SuspendLayout();
            panel24.SuspendLayout();
            panel21.SuspendLayout();
            panel19.SuspendLayout();
            panel16.SuspendLayout();
            panel11.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            menuStrip1.SuspendLayout();
            panel8.SuspendLayout();
            SuspendLayout();
            // 
            // CENTRO
            // 
            CENTRO.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            CENTRO.BackColor = Color.FromArgb(33, 37, 41);
            CENTRO.Controls.Add(splitContainer1);
            CENTRO.Location = new Point(0, 37);
            CENTRO.Name = "CENTRO";
            CENTRO.Size = new Size(917, 668);
            CENTRO.TabIndex = 0;
            // 
            // splitContainer1
            // 
            splitContainer1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            splitContainer1.Location = new Point(0, 0);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Orientation = Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(HLive);
            splitContainer1.Panel1.Controls.Add(webView21);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.BackColor = Color.FromArgb(31, 31, 31);
            splitContainer1.Panel2.Controls.Add(panel1);
            splitContainer1.Panel2.Controls.Add(webView2EditorJS);
            splitContainer1.Size = new Size(917, 668);
            splitContainer1.SplitterDistance = 442;
            splitContainer1.TabIndex = 0;
            // 
            // HLive
            // 
            HLive.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            HLive.BackColor = Color.FromArgb(45, 46, 51);
            HLive.BackgroundImageLayout = ImageLayout.Stretch;
            HLive.Controls.Add(xu_Seleted);
            HLive.Controls.Add(xuc_Z);
            HLive.Controls.Add(xuc_Y);
            HLive.Controls.Add(webView23);
            HLive.Controls.Add(xuc_X);
            HLive.Controls.Add(xu_X);
            HLive.Controls.Add(xu_Y);
            HLive.Controls.Add(xu_Z);
            HLive.Cursor = Cursors.Hand;
            HLive.Location = new Point(619, 11);
            HLive.Name = "HLive";
            HLive.Size = new Size(286, 38);
            HLive.TabIndex = 6;
            HLive.Visible = false;
            // 
            // xu_Seleted
            // 
            xu_Seleted.AutoSize = true;
            xu_Seleted.ForeColor = Color.White;
            xu_Seleted.Location = new Point(148, 8);
            xu_Seleted.Name = "xu_Seleted";
            xu_Seleted.Size = new Size(50, 20);
            xu_Seleted.TabIndex = 12;
            xu_Seleted.Text = "label2";
            xu_Seleted.Visible = false;
            // 
            // xuc_Z
            // 
            xuc_Z.AutoSize = true;
            xuc_Z.ForeColor = SystemColors.Control;
            xuc_Z.Location = new Point(125, 8);
            xuc_Z.Name = "xuc_Z";
            xuc_Z.Size = new Size(17, 20);
            xuc_Z.TabIndex = 15;
            xuc_Z.Text = "0";
            xuc_Z.Visible = false;
            // 
            // xuc_Y
            // 
            xuc_Y.AutoSize = true;
            xuc_Y.ForeColor = Color.White;
            xuc_Y.Location = new Point(106, 8);
            xuc_Y.Name = "xuc_Y";
            xuc_Y.Size = new Size(17, 20);
            xuc_Y.TabIndex = 14;
            xuc_Y.Text = "0";
            xuc_Y.Visible = false;
            // 
            // webView23
            // 
            webView23.AllowExternalDrop = true;
            webView23.BackColor = Color.FromArgb(31, 31, 31);
            webView23.CreationProperties = null;
            webView23.DefaultBackgroundColor = Color.FromArgb(31, 31, 31);
            webView23.Location = new Point(12, 8);
            webView23.Name = "webView23";
            webView23.Size = new Size(17, 20);
            webView23.TabIndex = 2;
            webView23.ZoomFactor = 1D;
            // 
            // xuc_X
            // 
            xuc_X.AccessibleDescription = "";
            xuc_X.AutoSize = true;
            xuc_X.ForeColor = SystemColors.Control;
            xuc_X.Location = new Point(89, 8);
            xuc_X.Name = "xuc_X";
            xuc_X.Size = new Size(17, 20);
            xuc_X.TabIndex = 13;
            xuc_X.Text = "0";
            xuc_X.Visible = false;
            xuc_X.Click += xuc_X_Click;
            // 
            // xu_X
            // 
            xu_X.AutoSize = true;
            xu_X.ForeColor = SystemColors.Control;
            xu_X.Location = new Point(45, 8);
            xu_X.Name = "xu_X";
            xu_X.Size = new Size(17, 20);
            xu_X.TabIndex = 9;
            xu_X.Text = "1";
            xu_X.Visible = false;
            // 
            // xu_Y
            // 
            xu_Y.AutoSize = true;
            xu_Y.ForeColor = Color.White;
            xu_Y.Location = new Point(62, 8);
            xu_Y.Name = "xu_Y";
            xu_Y.Size = new Size(17, 20);
            xu_Y.TabIndex = 10;
            xu_Y.Text = "6";
            xu_Y.Visible = false;
            // 
            // xu_Z
            // 
            xu_Z.AutoSize = true;
            xu_Z.ForeColor = SystemColors.Control;
            xu_Z.Location = new Point(75, 8);
            xu_Z.Name = "xu_Z";
            xu_Z.Size = new Size(17, 20);
            xu_Z.TabIndex = 11;
            xu_Z.Text = "5";
            xu_Z.Visible = false;
            // 
            // webView21
            // 
            webView21.AllowExternalDrop = true;
            webView21.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            webView21.BackColor = Color.FromArgb(31, 31, 31);
            webView21.CreationProperties = null;
            webView21.DefaultBackgroundColor = Color.White;
            webView21.Location = new Point(0, 0);
            webView21.Name = "webView21";
            webView21.Size = new Size(917, 442);
            webView21.TabIndex = 0;
            webView21.ZoomFactor = 1D;
            // 
            // panel1
            // 
            panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panel1.BackColor = Color.FromArgb(31, 31, 31);
            panel1.Controls.Add(lenguajeActual);
            panel1.Controls.Add(XUConsole);
            panel1.Controls.Add(label1);
            panel1.ForeColor = Color.White;
            panel1.Location = new Point(0, 6);
            panel1.Name = "panel1";
            panel1.Size = new Size(917, 35);
            panel1.TabIndex = 0;
            // 
            // lenguajeActual
            // 
            lenguajeActual.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            lenguajeActual.ForeColor = Color.Gray;
            lenguajeActual.Location = new Point(731, 4);
            lenguajeActual.Name = "lenguajeActual";
            lenguajeActual.Size = new Size(182, 20);
            lenguajeActual.TabIndex = 5;
            lenguajeActual.Text = "ECMAScript 6";
            lenguajeActual.TextAlign = ContentAlignment.TopRight;
            // 
            // XUConsole
            // 
            XUConsole.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            XUConsole.BackColor = Color.FromArgb(31, 31, 31);
            XUConsole.BorderStyle = BorderStyle.None;
            XUConsole.ForeColor = Color.White;
            XUConsole.Location = new Point(57, 4);
            XUConsole.Name = "XUConsole";
            XUConsole.Size = new Size(660, 20);
            XUConsole.TabIndex = 1;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Cursor = Cursors.Hand;
            label1.ForeColor = Color.FromArgb(32, 255, 41);
            label1.Location = new Point(7, 4);
            label1.Name = "label1";
            label1.Size = new Size(39, 20);
            label1.TabIndex = 0;
            label1.Text = "RUN";
            label1.Click += label1_Click;
            // 
            // webView2EditorJS
            // 
            webView2EditorJS.AllowExternalDrop = true;
            webView2EditorJS.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            webView2EditorJS.CreationProperties = null;
            webView2EditorJS.DefaultBackgroundColor = Color.FromArgb(31, 31, 31);
            webView2EditorJS.ForeColor = Color.FromArgb(31, 31, 31);
            webView2EditorJS.Location = new Point(0, 45);
            webView2EditorJS.Name = "webView2EditorJS";
            webView2EditorJS.Size = new Size(917, 177);
            webView2EditorJS.TabIndex = 0;
            webView2EditorJS.ZoomFactor = 1D;
            // 
            // webView24
            // 
            webView24.AllowExternalDrop = true;
            webView24.CreationProperties = null;
            webView24.DefaultBackgroundColor = Color.FromArgb(31, 31, 31);
            webView24.Location = new Point(9, 258);
            webView24.Name = "webView24";
            webView24.Size = new Size(36, 11);
            webView24.TabIndex = 3;
            webView24.Visible = false;
            webView24.ZoomFactor = 1D;
            // 
            // panel25
            // 
            panel25.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panel25.BackColor = Color.FromArgb(45, 46, 51);
            panel25.Controls.Add(CB_listadoScenas);
            panel25.Location = new Point(61, 8);
            panel25.Name = "panel25";
            panel25.Size = new Size(303, 30);
            panel25.TabIndex = 7;
            // 
            // CB_listadoScenas
            // 
            CB_listadoScenas.BackColor = Color.FromArgb(45, 46, 51);
            CB_listadoScenas.DropDownStyle = ComboBoxStyle.DropDownList;
            CB_listadoScenas.FlatStyle = FlatStyle.Flat;
            CB_listadoScenas.Font = new Font("Segoe UI", 10.8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            CB_listadoScenas.ForeColor = Color.LightGray;
            CB_listadoScenas.FormattingEnabled = true;
            CB_listadoScenas.Location = new Point(-1, -2);
            CB_listadoScenas.Name = "CB_listadoScenas";
            CB_listadoScenas.Size = new Size(331, 33);
            CB_listadoScenas.TabIndex = 0;
            CB_listadoScenas.SelectedIndexChanged += CB_listadoScenas_SelectedIndexChanged;
            CB_listadoScenas.Click += CB_listadoScenas_Click;
            CB_listadoScenas.MouseLeave += CB_listadoScenas_MouseLeave;
            // 
            // MENU
            // 
            MENU.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            MENU.BackColor = Color.FromArgb(45, 46, 51);
            MENU.Controls.Add(tableLayoutPanel2);
            MENU.Location = new Point(918, 37);
            MENU.Name = "MENU";
            MENU.Size = new Size(446, 664);
            MENU.TabIndex = 2;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel2.BackColor = Color.FromArgb(45, 46, 51);
            tableLayoutPanel2.ColumnCount = 1;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.Controls.Add(panel9, 0, 0);
            tableLayoutPanel2.Controls.Add(panel10, 0, 1);
            tableLayoutPanel2.Location = new Point(0, 0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 2;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel2.Size = new Size(446, 664);
            tableLayoutPanel2.TabIndex = 1;
            // 
            // panel9
            // 
            panel9.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panel9.BackColor = Color.FromArgb(31, 31, 31);
            panel9.Controls.Add(panel2);
            panel9.Controls.Add(panel28);
            panel9.Location = new Point(0, 0);
            panel9.Margin = new Padding(0, 0, 0, 3);
            panel9.Name = "panel9";
            panel9.Size = new Size(446, 329);
            panel9.TabIndex = 1;
            // 
            // panel2
            // 
            panel2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panel2.BackColor = Color.FromArgb(31, 31, 31);
            panel2.Controls.Add(panel32);
            panel2.Controls.Add(panel14);
            panel2.Controls.Add(panel25);
            panel2.Controls.Add(label3);
            panel2.Location = new Point(0, 0);
            panel2.Name = "panel2";
            panel2.Size = new Size(443, 45);
            panel2.TabIndex = 0;
            // 
            // panel32
            // 
            panel32.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            panel32.BackColor = Color.Transparent;
            panel32.BackgroundImage = LanraTo.Properties.Resources.folder3;
            panel32.BackgroundImageLayout = ImageLayout.Stretch;
            panel32.Cursor = Cursors.Hand;
            panel32.ForeColor = Color.Transparent;
            panel32.Location = new Point(406, 13);
            panel32.Name = "panel32";
            panel32.Size = new Size(20, 18);
            panel32.TabIndex = 14;
            panel32.Click += panel32_Click;
            // 
            // panel14
            // 
            panel14.BackColor = Color.Transparent;
            panel14.BackgroundImage = LanraTo.Properties.Resources.js;
            panel14.BackgroundImageLayout = ImageLayout.Stretch;
            panel14.Cursor = Cursors.Hand;
            panel14.ForeColor = Color.Transparent;
            panel14.Location = new Point(375, 13);
            panel14.Name = "panel14";
            panel14.Size = new Size(21, 20);
            panel14.TabIndex = 13;
            panel14.Click += panel26_Click;
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            label3.AutoSize = true;
            label3.ForeColor = Color.DarkGray;
            label3.Location = new Point(3, 13);
            label3.Name = "label3";
            label3.Size = new Size(54, 20);
            label3.TabIndex = 4;
            label3.Text = "Scenes";
            // 
            // panel28
            // 
            panel28.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panel28.BackColor = Color.FromArgb(31, 31, 31);
            panel28.Controls.Add(webView22);
            panel28.Location = new Point(1, 43);
            panel28.Name = "panel28";
            panel28.Size = new Size(442, 276);
            panel28.TabIndex = 3;
            // 
            // webView22
            // 
            webView22.AllowExternalDrop = true;
            webView22.CreationProperties = null;
            webView22.DefaultBackgroundColor = Color.FromArgb(31, 31, 31);
            webView22.Dock = DockStyle.Fill;
            webView22.Location = new Point(0, 0);
            webView22.Name = "webView22";
            webView22.Size = new Size(442, 276);
            webView22.TabIndex = 3;
            webView22.ZoomFactor = 1D;
            // 
            // panel10
            // 
            panel10.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panel10.BackColor = Color.FromArgb(45, 46, 51);
            panel10.Controls.Add(panel18);
            panel10.Controls.Add(panel15);
            panel10.Controls.Add(panel12);
            panel10.Controls.Add(panel11);
            panel10.Location = new Point(0, 332);
            panel10.Margin = new Padding(0, 0, 0, 3);
            panel10.Name = "panel10";
            panel10.Size = new Size(446, 329);
            panel10.TabIndex = 2;
            // 
            // panel18
            // 
            panel18.BackColor = Color.FromArgb(45, 46, 51);
            panel18.BackgroundImage = LanraTo.Properties.Resources.local_disk;
            panel18.BackgroundImageLayout = ImageLayout.Stretch;
            panel18.Location = new Point(9, 8);
            panel18.Name = "panel18";
            panel18.Size = new Size(28, 28);
            panel18.TabIndex = 5;
            panel18.Click += panel18_Click;
            // 
            // panel15
            // 
            panel15.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panel15.BackColor = Color.FromArgb(31, 31, 31);
            panel15.Controls.Add(SistemaArchivoLocal);
            panel15.Controls.Add(CodeCraft);
            panel15.Controls.Add(Propiedades);
            panel15.Controls.Add(SistemaArchivos);
            panel15.Location = new Point(49, 40);
            panel15.Margin = new Padding(0, 3, 3, 3);
            panel15.Name = "panel15";
            panel15.Size = new Size(389, 289);
            panel15.TabIndex = 3;
            // 
            // SistemaArchivoLocal
            // 
            SistemaArchivoLocal.AllowExternalDrop = true;
            SistemaArchivoLocal.BackColor = Color.FromArgb(31, 31, 31);
            SistemaArchivoLocal.CreationProperties = null;
            SistemaArchivoLocal.DefaultBackgroundColor = Color.FromArgb(31, 31, 31);
            SistemaArchivoLocal.Dock = DockStyle.Fill;
            SistemaArchivoLocal.Location = new Point(0, 0);
            SistemaArchivoLocal.Name = "SistemaArchivoLocal";
            SistemaArchivoLocal.Size = new Size(389, 289);
            SistemaArchivoLocal.TabIndex = 3;
            SistemaArchivoLocal.Visible = false;
            SistemaArchivoLocal.ZoomFactor = 1D;
            // 
            // CodeCraft
            // 
            CodeCraft.AllowExternalDrop = true;
            CodeCraft.BackColor = Color.FromArgb(31, 31, 31);
            CodeCraft.CreationProperties = null;
            CodeCraft.DefaultBackgroundColor = Color.FromArgb(31, 31, 31);
            CodeCraft.Dock = DockStyle.Fill;
            CodeCraft.Location = new Point(0, 0);
            CodeCraft.Name = "CodeCraft";
            CodeCraft.Size = new Size(389, 289);
            CodeCraft.TabIndex = 4;
            CodeCraft.ZoomFactor = 1D;
            // 
            // Propiedades
            // 
            Propiedades.AllowExternalDrop = true;
            Propiedades.BackColor = Color.FromArgb(31, 31, 31);
            Propiedades.CreationProperties = null;
            Propiedades.DefaultBackgroundColor = Color.FromArgb(31, 31, 31);
            Propiedades.Dock = DockStyle.Fill;
            Propiedades.Location = new Point(0, 0);
            Propiedades.Name = "Propiedades";
            Propiedades.Size = new Size(389, 289);
            Propiedades.TabIndex = 1;
            Propiedades.ZoomFactor = 1D;
            // 
            // SistemaArchivos
            // 
            SistemaArchivos.AllowExternalDrop = true;
            SistemaArchivos.BackColor = Color.FromArgb(31, 31, 31);
            SistemaArchivos.CreationProperties = null;
            SistemaArchivos.DefaultBackgroundColor = Color.FromArgb(31, 31, 31);
            SistemaArchivos.Dock = DockStyle.Fill;
            SistemaArchivos.Location = new Point(0, 0);
            SistemaArchivos.Name = "SistemaArchivos";
            SistemaArchivos.Size = new Size(389, 289);
            SistemaArchivos.TabIndex = 2;
            SistemaArchivos.ZoomFactor = 1D;
            // 
            // panel12
            // 
            panel12.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            panel12.BackColor = Color.FromArgb(45, 46, 51);
            panel12.Controls.Add(panel33);
            panel12.Controls.Add(panel26);
            panel12.Controls.Add(panel30);
            panel12.Controls.Add(webView24);
            panel12.Controls.Add(panel21);
            panel12.Controls.Add(panel19);
            panel12.Controls.Add(panel16);
            panel12.Location = new Point(1, 37);
            panel12.Margin = new Padding(3, 3, 0, 3);
            panel12.Name = "panel12";
            panel12.Size = new Size(48, 292);
            panel12.TabIndex = 2;
            // 
            // panel33
            // 
            panel33.BackColor = Color.FromArgb(45, 46, 51);
            panel33.Controls.Add(panel34);
            panel33.Location = new Point(0, 52);
            panel33.Name = "panel33";
            panel33.Size = new Size(48, 42);
            panel33.TabIndex = 9;
            panel33.Visible = false;
            // 
            // panel34
            // 
            panel34.BackColor = Color.Transparent;
            panel34.BackgroundImage = LanraTo.Properties.Resources.XUEICON;
            panel34.BackgroundImageLayout = ImageLayout.Stretch;
            panel34.Cursor = Cursors.Hand;
            panel34.ForeColor = Color.Transparent;
            panel34.Location = new Point(12, 7);
            panel34.Name = "panel34";
            panel34.Size = new Size(24, 24);
            panel34.TabIndex = 3;
            // 
            // panel26
            // 
            panel26.BackColor = Color.FromArgb(45, 46, 51);
            panel26.Controls.Add(panel31);
            panel26.Controls.Add(panel23);
            panel26.Location = new Point(0, 193);
            panel26.Name = "panel26";
            panel26.Size = new Size(48, 42);
            panel26.TabIndex = 8;
            panel26.Visible = false;
            // 
            // panel31
            // 
            panel31.BackColor = Color.Transparent;
            panel31.BackgroundImage = LanraTo.Properties.Resources.palanca_de_mando;
            panel31.BackgroundImageLayout = ImageLayout.Stretch;
            panel31.Cursor = Cursors.Hand;
            panel31.ForeColor = Color.Transparent;
            panel31.Location = new Point(9, 5);
            panel31.Name = "panel31";
            panel31.Size = new Size(30, 30);
            panel31.TabIndex = 3;
            panel31.Click += panel31_Click;
            // 
            // panel23
            // 
            panel23.BackColor = Color.FromArgb(45, 46, 51);
            panel23.Controls.Add(panel24);
            panel23.Location = new Point(0, 20);
            panel23.Name = "panel23";
            panel23.Size = new Size(48, 42);
            panel23.TabIndex = 7;
            panel23.Visible = false;
            panel23.Click += panel23_Click;
            // 
            // panel24
            // 
            panel24.BackColor = Color.Transparent;
            panel24.BackgroundImage = LanraTo.Properties.Resources.red1;
            panel24.BackgroundImageLayout = ImageLayout.Stretch;
            panel24.Controls.Add(panel13);
            panel24.Controls.Add(panel27);
            panel24.Cursor = Cursors.Hand;
            panel24.ForeColor = Color.Transparent;
            panel24.Location = new Point(10, 7);
            panel24.Name = "panel24";
            panel24.Size = new Size(28, 27);
            panel24.TabIndex = 3;
            panel24.Click += panel23_Click;
            // 
            // panel13
            // 
            panel13.BackColor = Color.Transparent;
            panel13.BackgroundImage = LanraTo.Properties.Resources.js;
            panel13.BackgroundImageLayout = ImageLayout.Stretch;
            panel13.Cursor = Cursors.Hand;
            panel13.ForeColor = Color.Transparent;
            panel13.Location = new Point(11, 12);
            panel13.Name = "panel13";
            panel13.Size = new Size(21, 20);
            panel13.TabIndex = 12;
            panel13.Visible = false;
            panel13.Click += panel13_Click;
            // 
            // panel27
            // 
            panel27.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            panel27.BackColor = Color.FromArgb(33, 37, 41);
            panel27.BackgroundImage = (Image)resources.GetObject("panel27.BackgroundImage");
            panel27.BackgroundImageLayout = ImageLayout.Stretch;
            panel27.Location = new Point(-5, 11);
            panel27.Name = "panel27";
            panel27.Size = new Size(22, 0);
            panel27.TabIndex = 6;
            panel27.Visible = false;
            panel27.Click += panel27_Click;
            // 
            // panel30
            // 
            panel30.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            panel30.BackColor = Color.FromArgb(33, 37, 41);
            panel30.BackgroundImage = (Image)resources.GetObject("panel30.BackgroundImage");
            panel30.BackgroundImageLayout = ImageLayout.Stretch;
            panel30.Cursor = Cursors.Hand;
            panel30.Location = new Point(7, 271);
            panel30.Name = "panel30";
            panel30.Size = new Size(22, 10);
            panel30.TabIndex = 7;
            panel30.Visible = false;
            panel30.Click += panel30_Click;
            // 
            // panel21
            // 
            panel21.BackColor = Color.FromArgb(31, 31, 31);
            panel21.Controls.Add(panel22);
            panel21.Location = new Point(0, 11);
            panel21.Name = "panel21";
            panel21.Size = new Size(48, 42);
            panel21.TabIndex = 6;
            panel21.Click += panel21_Click;
            // 
            // panel22
            // 
            panel22.BackColor = Color.Transparent;
            panel22.BackgroundImage = LanraTo.Properties.Resources.local_disk;
            panel22.BackgroundImageLayout = ImageLayout.Stretch;
            panel22.Cursor = Cursors.Hand;
            panel22.ForeColor = Color.Transparent;
            panel22.Location = new Point(9, 7);
            panel22.Name = "panel22";
            panel22.Size = new Size(28, 28);
            panel22.TabIndex = 3;
            panel22.Click += panel21_Click;
            // 
            // panel19
            // 
            panel19.BackColor = Color.FromArgb(45, 46, 51);
            panel19.Controls.Add(panel20);
            panel19.Location = new Point(0, 151);
            panel19.Name = "panel19";
            panel19.Size = new Size(48, 42);
            panel19.TabIndex = 5;
            panel19.Visible = false;
            panel19.Click += panel19_Click;
            // 
            // panel20
            // 
            panel20.BackColor = Color.Transparent;
            panel20.BackgroundImage = LanraTo.Properties.Resources.cloud_storage;
            panel20.BackgroundImageLayout = ImageLayout.Stretch;
            panel20.Cursor = Cursors.Hand;
            panel20.ForeColor = Color.Transparent;
            panel20.Location = new Point(9, 7);
            panel20.Name = "panel20";
            panel20.Size = new Size(28, 28);
            panel20.TabIndex = 3;
            panel20.Click += panel19_Click;
            // 
            // panel16
            // 
            panel16.BackColor = Color.FromArgb(31, 31, 31);
            panel16.Controls.Add(panel17);
            panel16.Location = new Point(0, 107);
            panel16.Name = "panel16";
            panel16.Size = new Size(48, 42);
            panel16.TabIndex = 4;
            panel16.Visible = false;
            panel16.Click += panel16_Click;
            // 
            // panel17
            // 
            panel17.BackColor = Color.Transparent;
            panel17.BackgroundImage = LanraTo.Properties.Resources.setting;
            panel17.BackgroundImageLayout = ImageLayout.Stretch;
            panel17.Cursor = Cursors.Hand;
            panel17.ForeColor = Color.Transparent;
            panel17.Location = new Point(9, 8);
            panel17.Name = "panel17";
            panel17.Size = new Size(28, 28);
            panel17.TabIndex = 3;
            panel17.Click += panel16_Click;
            // 
            // panel11
            // 
            panel11.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panel11.BackColor = Color.FromArgb(31, 31, 31);
            panel11.Controls.Add(panel7);
            panel11.Controls.Add(panel6);
            panel11.Controls.Add(panel5);
            panel11.Controls.Add(panel4);
            panel11.Controls.Add(panel3);
            panel11.Controls.Add(panel29);
            panel11.Controls.Add(TaskRunner);
            panel11.Location = new Point(47, 3);
            panel11.Name = "panel11";
            panel11.Size = new Size(390, 32);
            panel11.TabIndex = 1;
            // 
            // panel7
            // 
            panel7.BackColor = Color.Transparent;
            panel7.BackgroundImage = LanraTo.Properties.Resources.check__1_;
            panel7.BackgroundImageLayout = ImageLayout.Stretch;
            panel7.Cursor = Cursors.Hand;
            panel7.ForeColor = Color.Transparent;
            panel7.Location = new Point(73, 7);
            panel7.Name = "panel7";
            panel7.Size = new Size(19, 18);
            panel7.TabIndex = 11;
            panel7.Click += panel7_Click;
            panel7.Paint += panel7_Paint_1;
            // 
            // panel6
            // 
            panel6.BackColor = Color.Transparent;
            panel6.BackgroundImage = LanraTo.Properties.Resources.descarga_arrow;
            panel6.BackgroundImageLayout = ImageLayout.Stretch;
            panel6.Cursor = Cursors.Hand;
            panel6.ForeColor = Color.Transparent;
            panel6.Location = new Point(328, 6);
            panel6.Name = "panel6";
            panel6.Size = new Size(22, 21);
            panel6.TabIndex = 10;
            panel6.Click += panel6_Enter;
            // 
            // panel5
            // 
            panel5.BackColor = Color.Transparent;
            panel5.BackgroundImage = LanraTo.Properties.Resources.refresh;
            panel5.BackgroundImageLayout = ImageLayout.Stretch;
            panel5.Cursor = Cursors.Hand;
            panel5.ForeColor = Color.Transparent;
            panel5.Location = new Point(42, 6);
            panel5.Name = "panel5";
            panel5.Size = new Size(22, 21);
            panel5.TabIndex = 9;
            panel5.Click += panel5_Click;
            // 
            // panel4
            // 
            panel4.BackColor = Color.Transparent;
            panel4.BackgroundImage = LanraTo.Properties.Resources.back;
            panel4.BackgroundImageLayout = ImageLayout.Stretch;
            panel4.Cursor = Cursors.Hand;
            panel4.ForeColor = Color.Transparent;
            panel4.Location = new Point(10, 6);
            panel4.Name = "panel4";
            panel4.Size = new Size(22, 21);
            panel4.TabIndex = 8;
            panel4.Click += panel4_Click;
            // 
            // panel3
            // 
            panel3.BackColor = Color.Transparent;
            panel3.BackgroundImage = LanraTo.Properties.Resources.importar;
            panel3.BackgroundImageLayout = ImageLayout.Stretch;
            panel3.Cursor = Cursors.Hand;
            panel3.ForeColor = Color.Transparent;
            panel3.Location = new Point(297, 6);
            panel3.Name = "panel3";
            panel3.Size = new Size(22, 21);
            panel3.TabIndex = 7;
            panel3.Click += panel3_Click;
            // 
            // panel29
            // 
            panel29.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            panel29.BackColor = Color.Transparent;
            panel29.BackgroundImage = LanraTo.Properties.Resources.folder3;
            panel29.BackgroundImageLayout = ImageLayout.Stretch;
            panel29.Cursor = Cursors.Hand;
            panel29.ForeColor = Color.Transparent;
            panel29.Location = new Point(359, 6);
            panel29.Name = "panel29";
            panel29.Size = new Size(20, 18);
            panel29.TabIndex = 6;
            panel29.Click += panel29_Click;
            // 
            // TaskRunner
            // 
            TaskRunner.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            TaskRunner.BackColor = Color.FromArgb(31, 31, 31);
            TaskRunner.BorderStyle = BorderStyle.None;
            TaskRunner.ForeColor = Color.DarkGray;
            TaskRunner.Location = new Point(102, 5);
            TaskRunner.Name = "TaskRunner";
            TaskRunner.Size = new Size(157, 20);
            TaskRunner.TabIndex = 5;
            TaskRunner.Text = "TaskRunner";
            TaskRunner.TextChanged += textBox2_TextChanged;
            // 
            // Titulo_Inicio
            // 
            Titulo_Inicio.Dock = DockStyle.Fill;
            Titulo_Inicio.Font = new Font("Segoe UI Semibold", 10.2F, FontStyle.Bold, GraphicsUnit.Point, 0);
            Titulo_Inicio.ForeColor = Color.LightGray;
            Titulo_Inicio.Location = new Point(521, 0);
            Titulo_Inicio.Name = "Titulo_Inicio";
            Titulo_Inicio.Size = new Size(395, 36);
            Titulo_Inicio.TabIndex = 5;
            Titulo_Inicio.Text = "LanraTo | ";
            Titulo_Inicio.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel1.BackColor = Color.FromArgb(33, 37, 41);
            tableLayoutPanel1.ColumnCount = 4;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 18.28074F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 38.084873F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 43.634384F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 436F));
            tableLayoutPanel1.Controls.Add(menuStrip1, 0, 0);
            tableLayoutPanel1.Controls.Add(LuserName, 3, 0);
            tableLayoutPanel1.Controls.Add(Titulo_Inicio, 2, 0);
            tableLayoutPanel1.Controls.Add(panel8, 1, 0);
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Margin = new Padding(3, 3, 3, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.Size = new Size(1356, 36);
            tableLayoutPanel1.TabIndex = 3;
            // 
            // menuStrip1
            // 
            menuStrip1.AutoSize = false;
            menuStrip1.Dock = DockStyle.Fill;
            menuStrip1.ImageScalingSize = new Size(20, 20);
            menuStrip1.Items.AddRange(new ToolStripItem[] { tellaLixToolStripMenuItem, fileToolStripMenuItem, editToolStripMenuItem, helpToolStripMenuItem, Simulation });
            menuStrip1.Location = new Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new Size(168, 36);
            menuStrip1.TabIndex = 4;
            menuStrip1.Text = "menuStrip1";
            menuStrip1.ItemClicked += menuStrip1_ItemClicked;
            // 
            // tellaLixToolStripMenuItem
            // 
            tellaLixToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { systemToolStripMenuItem, webServerToolStripMenuItem, copyWebAddressToolStripMenuItem, toolStripSeparator8, screenShotToolStripMenuItem });
            tellaLixToolStripMenuItem.Image = LanraTo.Properties.Resources.XUEICON;
            tellaLixToolStripMenuItem.Name = "tellaLixToolStripMenuItem";
            tellaLixToolStripMenuItem.Size = new Size(34, 32);
            tellaLixToolStripMenuItem.Visible = false;
            // 
            // systemToolStripMenuItem
            // 
            systemToolStripMenuItem.Name = "systemToolStripMenuItem";
            systemToolStripMenuItem.Size = new Size(217, 26);
            systemToolStripMenuItem.Text = "System";
            systemToolStripMenuItem.Visible = false;
            // 
            // webServerToolStripMenuItem
            // 
            webServerToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { openToolStripMenuItem1, closedAccessToolStripMenuItem, toolStripSeparator3, servicePortToolStripMenuItem });
            webServerToolStripMenuItem.Name = "webServerToolStripMenuItem";
            webServerToolStripMenuItem.Size = new Size(217, 26);
            webServerToolStripMenuItem.Text = "Web Server";
            webServerToolStripMenuItem.Visible = false;
            // 
            // openToolStripMenuItem1
            // 
            openToolStripMenuItem1.Name = "openToolStripMenuItem1";
            openToolStripMenuItem1.Size = new Size(185, 26);
            openToolStripMenuItem1.Text = "Open Access";
            // 
            // closedAccessToolStripMenuItem
            // 
            closedAccessToolStripMenuItem.Name = "closedAccessToolStripMenuItem";
            closedAccessToolStripMenuItem.Size = new Size(185, 26);
            closedAccessToolStripMenuItem.Text = "Closed Access";
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new Size(182, 6);
            // 
            // servicePortToolStripMenuItem
            // 
            servicePortToolStripMenuItem.Name = "servicePortToolStripMenuItem";
            servicePortToolStripMenuItem.Size = new Size(185, 26);
            servicePortToolStripMenuItem.Text = "Service port";
            // 
            // copyWebAddressToolStripMenuItem
            // 
            copyWebAddressToolStripMenuItem.Name = "copyWebAddressToolStripMenuItem";
            copyWebAddressToolStripMenuItem.Size = new Size(217, 26);
            copyWebAddressToolStripMenuItem.Text = "Copy Web Address";
            copyWebAddressToolStripMenuItem.Visible = false;
            // 
            // toolStripSeparator8
            // 
            toolStripSeparator8.Name = "toolStripSeparator8";
            toolStripSeparator8.Size = new Size(214, 6);
            // 
            // screenShotToolStripMenuItem
            // 
            screenShotToolStripMenuItem.Name = "screenShotToolStripMenuItem";
            screenShotToolStripMenuItem.Size = new Size(217, 26);
            screenShotToolStripMenuItem.Text = "Screen Shot";
            screenShotToolStripMenuItem.Visible = false;
            // 
            // fileToolStripMenuItem
            // 
            fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { toolStripMenuItem1, scenesToolStripMenuItem, openDirectoryToolStripMenuItem, toolStripSeparator4, toolStripMenuItem5, toolStripMenuItem8, toolStripSeparator2, toolStripMenuItem2, importProjectToolStripMenuItem, toolStripSeparator11, quitToolStripMenuItem });
            fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            fileToolStripMenuItem.Size = new Size(46, 32);
            fileToolStripMenuItem.Text = "File";
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new Size(183, 26);
            toolStripMenuItem1.Text = "Workspace";
            toolStripMenuItem1.Click += toolStripMenuItem1_Click;
            // 
            // scenesToolStripMenuItem
            // 
            scenesToolStripMenuItem.Name = "scenesToolStripMenuItem";
            scenesToolStripMenuItem.Size = new Size(183, 26);
            scenesToolStripMenuItem.Text = "Scenes";
            scenesToolStripMenuItem.Click += scenesToolStripMenuItem_Click;
            // 
            // openDirectoryToolStripMenuItem
            // 
            openDirectoryToolStripMenuItem.Name = "openDirectoryToolStripMenuItem";
            openDirectoryToolStripMenuItem.Size = new Size(183, 26);
            openDirectoryToolStripMenuItem.Text = "Open aseets";
            openDirectoryToolStripMenuItem.Click += openDirectoryToolStripMenuItem_Click;
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new Size(180, 6);
            toolStripSeparator4.Visible = false;
            // 
            // toolStripMenuItem5
            // 
            toolStripMenuItem5.Name = "toolStripMenuItem5";
            toolStripMenuItem5.Size = new Size(183, 26);
            toolStripMenuItem5.Text = "Build project";
            toolStripMenuItem5.Visible = false;
            toolStripMenuItem5.Click += toolStripMenuItem5_Click;
            // 
            // toolStripMenuItem8
            // 
            toolStripMenuItem8.Name = "toolStripMenuItem8";
            toolStripMenuItem8.Size = new Size(183, 26);
            toolStripMenuItem8.Text = "Build Settings";
            toolStripMenuItem8.Visible = false;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.BackColor = Color.FromArgb(45, 46, 51);
            toolStripSeparator2.ForeColor = Color.FromArgb(45, 46, 51);
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(180, 6);
            toolStripSeparator2.Visible = false;
            // 
            // toolStripMenuItem2
            // 
            toolStripMenuItem2.DropDownItems.AddRange(new ToolStripItem[] { fBXToolStripMenuItem, pNGpngToolStripMenuItem, javaScriptjsToolStripMenuItem, jSONjsonToolStripMenuItem, hTMLhtmlToolStripMenuItem });
            toolStripMenuItem2.Image = LanraTo.Properties.Resources.arrow;
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.Size = new Size(183, 26);
            toolStripMenuItem2.Text = "Import assets";
            toolStripMenuItem2.Visible = false;
            // 
            // fBXToolStripMenuItem
            // 
            fBXToolStripMenuItem.Name = "fBXToolStripMenuItem";
            fBXToolStripMenuItem.Size = new Size(185, 26);
            fBXToolStripMenuItem.Text = "FBX (.fbx)";
            // 
            // pNGpngToolStripMenuItem
            // 
            pNGpngToolStripMenuItem.Name = "pNGpngToolStripMenuItem";
            pNGpngToolStripMenuItem.Size = new Size(185, 26);
            pNGpngToolStripMenuItem.Text = "PNG (.png)";
            // 
            // javaScriptjsToolStripMenuItem
            // 
            javaScriptjsToolStripMenuItem.Name = "javaScriptjsToolStripMenuItem";
            javaScriptjsToolStripMenuItem.Size = new Size(185, 26);
            javaScriptjsToolStripMenuItem.Text = "JavaScript (.js)";
            // 
            // jSONjsonToolStripMenuItem
            // 
            jSONjsonToolStripMenuItem.Name = "jSONjsonToolStripMenuItem";
            jSONjsonToolStripMenuItem.Size = new Size(185, 26);
            jSONjsonToolStripMenuItem.Text = "JSON (.json)";
            // 
            // hTMLhtmlToolStripMenuItem
            // 
            hTMLhtmlToolStripMenuItem.Name = "hTMLhtmlToolStripMenuItem";
            hTMLhtmlToolStripMenuItem.Size = new Size(185, 26);
            hTMLhtmlToolStripMenuItem.Text = "HTML (.html)";
            // 
            // importProjectToolStripMenuItem
            // 
            importProjectToolStripMenuItem.Name = "importProjectToolStripMenuItem";
            importProjectToolStripMenuItem.Size = new Size(183, 26);
            importProjectToolStripMenuItem.Text = "Import Projet";
            importProjectToolStripMenuItem.Visible = false;
            // 
            // toolStripSeparator11
            // 
            toolStripSeparator11.Name = "toolStripSeparator11";
            toolStripSeparator11.Size = new Size(180, 6);
            // 
            // quitToolStripMenuItem
            // 
            quitToolStripMenuItem.Image = LanraTo.Properties.Resources.power_off;
            quitToolStripMenuItem.Name = "quitToolStripMenuItem";
            quitToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.Q;
            quitToolStripMenuItem.Size = new Size(183, 26);
            quitToolStripMenuItem.Text = "Quit";
            quitToolStripMenuItem.Click += quitToolStripMenuItem_Click;
            // 
            // editToolStripMenuItem
            // 
            editToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { undoToolStripMenuItem, redoToolStripMenuItem, toolStripSeparator5, searchToolStripMenuItem });
            editToolStripMenuItem.Name = "editToolStripMenuItem";
            editToolStripMenuItem.Size = new Size(49, 32);
            editToolStripMenuItem.Text = "Edit";
            // 
            // undoToolStripMenuItem
            // 
            undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            undoToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.Z;
            undoToolStripMenuItem.Size = new Size(185, 26);
            undoToolStripMenuItem.Text = "Undo";
            undoToolStripMenuItem.Click += undoToolStripMenuItem_Click;
            // 
            // redoToolStripMenuItem
            // 
            redoToolStripMenuItem.Name = "redoToolStripMenuItem";
            redoToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.Y;
            redoToolStripMenuItem.Size = new Size(185, 26);
            redoToolStripMenuItem.Text = "Redo";
            redoToolStripMenuItem.Click += redoToolStripMenuItem_Click;
            // 
            // toolStripSeparator5
            // 
            toolStripSeparator5.Name = "toolStripSeparator5";
            toolStripSeparator5.Size = new Size(182, 6);
            // 
            // searchToolStripMenuItem
            // 
            searchToolStripMenuItem.Name = "searchToolStripMenuItem";
            searchToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.F;
            searchToolStripMenuItem.Size = new Size(185, 26);
            searchToolStripMenuItem.Text = "Search";
            searchToolStripMenuItem.Click += searchToolStripMenuItem_Click;
            // 
            // helpToolStripMenuItem
            // 
            helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { aboutLanraToToolStripMenuItem, toolStripMenuItem7, reportABugToolStripMenuItem, toolStripSeparator9, documentationToolStripMenuItem, toolStripMenuItem6, toolStripMenuItem4, toolStripSeparator6 });
            helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            helpToolStripMenuItem.Size = new Size(55, 32);
            helpToolStripMenuItem.Text = "Help";
            // 
            // aboutLanraToToolStripMenuItem
            // 
            aboutLanraToToolStripMenuItem.Name = "aboutLanraToToolStripMenuItem";
            aboutLanraToToolStripMenuItem.Size = new Size(248, 26);
            aboutLanraToToolStripMenuItem.Text = "About LanraTo";
            aboutLanraToToolStripMenuItem.Click += aboutLanraToToolStripMenuItem_Click;
            // 
            // toolStripMenuItem7
            // 
            toolStripMenuItem7.Name = "toolStripMenuItem7";
            toolStripMenuItem7.Size = new Size(248, 26);
            toolStripMenuItem7.Text = "Check for Updates";
            toolStripMenuItem7.Visible = false;
            // 
            // reportABugToolStripMenuItem
            // 
            reportABugToolStripMenuItem.Name = "reportABugToolStripMenuItem";
            reportABugToolStripMenuItem.Size = new Size(248, 26);
            reportABugToolStripMenuItem.Text = "Report a Bug";
            reportABugToolStripMenuItem.Visible = false;
            // 
            // toolStripSeparator9
            // 
            toolStripSeparator9.Name = "toolStripSeparator9";
            toolStripSeparator9.Size = new Size(245, 6);
            toolStripSeparator9.Visible = false;
            // 
            // documentationToolStripMenuItem
            // 
            documentationToolStripMenuItem.Name = "documentationToolStripMenuItem";
            documentationToolStripMenuItem.Size = new Size(248, 26);
            documentationToolStripMenuItem.Text = "Documentation";
            documentationToolStripMenuItem.Click += documentationToolStripMenuItem_Click;
            // 
            // toolStripMenuItem6
            // 
            toolStripMenuItem6.Name = "toolStripMenuItem6";
            toolStripMenuItem6.Size = new Size(248, 26);
            toolStripMenuItem6.Text = "Support";
            toolStripMenuItem6.Visible = false;
            // 
            // toolStripMenuItem4
            // 
            toolStripMenuItem4.Name = "toolStripMenuItem4";
            toolStripMenuItem4.Size = new Size(248, 26);
            toolStripMenuItem4.Text = "GitHub";
            toolStripMenuItem4.Visible = false;
            // 
            // toolStripSeparator6
            // 
            toolStripSeparator6.Name = "toolStripSeparator6";
            toolStripSeparator6.Size = new Size(245, 6);
            toolStripSeparator6.Visible = false;
            // 
            // Simulation
            // 
            Simulation.Name = "Simulation";
            Simulation.Size = new Size(94, 32);
            Simulation.Text = "Simulation";
            Simulation.Visible = false;
            Simulation.Click += Simulation_Click;
            // 
            // LuserName
            // 
            LuserName.Dock = DockStyle.Fill;
            LuserName.ForeColor = SystemColors.Control;
            LuserName.Location = new Point(922, 0);
            LuserName.Name = "LuserName";
            LuserName.Size = new Size(431, 36);
            LuserName.TabIndex = 8;
            LuserName.Text = "_user_name_";
            LuserName.TextAlign = ContentAlignment.MiddleRight;
            // 
            // panel8
            // 
            panel8.BackColor = Color.FromArgb(33, 37, 41);
            panel8.Controls.Add(panel36);
            panel8.Controls.Add(panel35);
            panel8.Controls.Add(textBox1);
            panel8.Dock = DockStyle.Fill;
            panel8.Location = new Point(171, 3);
            panel8.Margin = new Padding(3, 3, 0, 3);
            panel8.Name = "panel8";
            panel8.Size = new Size(347, 30);
            panel8.TabIndex = 6;
            // 
            // panel36
            // 
            panel36.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            panel36.BackColor = Color.Transparent;
            panel36.BackgroundImage = LanraTo.Properties.Resources.run;
            panel36.BackgroundImageLayout = ImageLayout.Stretch;
            panel36.Cursor = Cursors.Hand;
            panel36.ForeColor = Color.Transparent;
            panel36.Location = new Point(219, 7);
            panel36.Name = "panel36";
            panel36.Size = new Size(19, 18);
            panel36.TabIndex = 13;
            panel36.Visible = false;
            panel36.Click += label1_Click;
            // 
            // panel35
            // 
            panel35.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            panel35.BackColor = Color.Transparent;
            panel35.BackgroundImage = LanraTo.Properties.Resources.grid1;
            panel35.BackgroundImageLayout = ImageLayout.Stretch;
            panel35.Cursor = Cursors.Hand;
            panel35.ForeColor = Color.Transparent;
            panel35.Location = new Point(255, 9);
            panel35.Name = "panel35";
            panel35.Size = new Size(19, 18);
            panel35.TabIndex = 12;
            panel35.Visible = false;
            // 
            // textBox1
            // 
            textBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            textBox1.BackColor = Color.FromArgb(33, 37, 41);
            textBox1.BorderStyle = BorderStyle.None;
            textBox1.ForeColor = Color.LightGray;
            textBox1.Location = new Point(278, 8);
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(41, 20);
            textBox1.TabIndex = 6;
            textBox1.Text = "100";
            textBox1.Visible = false;
            // 
            // Inicio
            // 
            AutoScaleDimensions = new SizeF(8F, 20F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(33, 37, 41);
            ClientSize = new Size(1359, 704);
            Controls.Add(tableLayoutPanel1);
            Controls.Add(CENTRO);
            Controls.Add(MENU);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MainMenuStrip = menuStrip1;
            MinimumSize = new Size(1377, 751);
            Name = "Inicio";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "LanraTo 1.0.2 (Beta)";
            WindowState = FormWindowState.Maximized;
            FormClosing += Inicio_FormClosing;
            Load += Inicio_Load;
            SizeChanged += Inicio_SizeChanged;
            CENTRO.ResumeLayout(false);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            HLive.ResumeLayout(false);
            HLive.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)webView23).EndInit();
            ((System.ComponentModel.ISupportInitialize)webView21).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)webView2EditorJS).EndInit();
            ((System.ComponentModel.ISupportInitialize)webView24).EndInit();
            panel25.ResumeLayout(false);
            MENU.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            panel9.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            panel28.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)webView22).EndInit();
            panel10.ResumeLayout(false);
            panel15.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)SistemaArchivoLocal).EndInit();
            ((System.ComponentModel.ISupportInitialize)CodeCraft).EndInit();
            ((System.ComponentModel.ISupportInitialize)Propiedades).EndInit();
            ((System.ComponentModel.ISupportInitialize)SistemaArchivos).EndInit();
            panel12.ResumeLayout(false);
            panel33.ResumeLayout(false);
            panel26.ResumeLayout(false);
            panel23.ResumeLayout(false);
            panel24.ResumeLayout(false);
            panel21.ResumeLayout(false);
            panel19.ResumeLayout(false);
            panel16.ResumeLayout(false);
            panel11.ResumeLayout(false);
            panel11.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            panel8.ResumeLayout(false);
            panel8.PerformLayout();
            ResumeLayout(false);
        }
    }
}
