namespace LanraTo
{
    partial class UTILERIA
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UTILERIA));
            treeView1 = new TreeView();
            imageList1 = new ImageList(components);
            panel1 = new Panel();
            SuspendLayout();
            // 
            // treeView1
            // 
            treeView1.BackColor = Color.FromArgb(31, 31, 31);
            treeView1.Location = new Point(12, 12);
            treeView1.Name = "treeView1";
            treeView1.Size = new Size(366, 402);
            treeView1.TabIndex = 0;
            // 
            // imageList1
            // 
            imageList1.ColorDepth = ColorDepth.Depth32Bit;
            imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            imageList1.TransparentColor = Color.Transparent;
            imageList1.Images.SetKeyName(0, "arrowDown");
            imageList1.Images.SetKeyName(1, "arrowRight");
            // 
            // panel1
            // 
            panel1.BackColor = Color.FromArgb(31, 31, 31);
            panel1.Location = new Point(643, 12);
            panel1.Name = "panel1";
            panel1.Size = new Size(411, 418);
            panel1.TabIndex = 1;
            // 
            // UTILERIA
            // 
            AutoScaleDimensions = new SizeF(8F, 20F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1205, 562);
            Controls.Add(panel1);
            Controls.Add(treeView1);
            Name = "UTILERIA";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "UTILERIA";
            Load += UTILERIA_Load;
            ResumeLayout(false);
        }

        #endregion

        private TreeView treeView1;
        private ImageList imageList1;
        private Panel panel1;
    }
}
