namespace LanraTo
{
    partial class Login
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Login));
            tableLayoutPanel1 = new TableLayoutPanel();
            panel1 = new Panel();
            REGISTER_panel = new Panel();
            linkLabel1 = new LinkLabel();
            textBox5 = new TextBox();
            label5 = new Label();
            label4 = new Label();
            textBox6 = new TextBox();
            textBox4 = new TextBox();
            button2 = new Button();
            checkBox2 = new CheckBox();
            LOGIN_panel = new Panel();
            linkLabel2 = new LinkLabel();
            label6 = new Label();
            label7 = new Label();
            textBox2 = new TextBox();
            textBox3 = new TextBox();
            button1 = new Button();
            checkBox1 = new CheckBox();
            panel3 = new Panel();
            label3 = new Label();
            label2 = new Label();
            panel2 = new Panel();
            label8 = new Label();
            label1 = new Label();
            Lhk = new TextBox();
            tableLayoutPanel1.SuspendLayout();
            panel1.SuspendLayout();
            REGISTER_panel.SuspendLayout();
            LOGIN_panel.SuspendLayout();
            panel2.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 46.1F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 53.9F));
            tableLayoutPanel1.Controls.Add(panel1, 0, 0);
            tableLayoutPanel1.Controls.Add(panel2, 1, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Margin = new Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Size = new Size(1065, 600);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            panel1.BackColor = Color.FromArgb(20, 20, 20);
            panel1.Controls.Add(REGISTER_panel);
            panel1.Controls.Add(LOGIN_panel);
            panel1.Controls.Add(panel3);
            panel1.Controls.Add(label3);
            panel1.Controls.Add(label2);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 0);
            panel1.Margin = new Padding(0);
            panel1.Name = "panel1";
            panel1.Size = new Size(490, 600);
            panel1.TabIndex = 0;
            // 
            // REGISTER_panel
            // 
            REGISTER_panel.Controls.Add(linkLabel1);
            REGISTER_panel.Controls.Add(textBox5);
            REGISTER_panel.Controls.Add(label5);
            REGISTER_panel.Controls.Add(label4);
            REGISTER_panel.Controls.Add(textBox6);
            REGISTER_panel.Controls.Add(textBox4);
            REGISTER_panel.Controls.Add(button2);
            REGISTER_panel.Controls.Add(checkBox2);
            REGISTER_panel.Location = new Point(-1012, 218);
            REGISTER_panel.Name = "REGISTER_panel";
            REGISTER_panel.Size = new Size(469, 355);
            REGISTER_panel.TabIndex = 10;
            // 
            // linkLabel1
            // 
            linkLabel1.AutoSize = true;
            linkLabel1.Font = new Font("Segoe UI", 9F, FontStyle.Italic, GraphicsUnit.Point, 0);
            linkLabel1.LinkColor = Color.Yellow;
            linkLabel1.Location = new Point(199, 179);
            linkLabel1.Name = "linkLabel1";
            linkLabel1.Size = new Size(40, 20);
            linkLabel1.TabIndex = 10;
            linkLabel1.TabStop = true;
            linkLabel1.Text = "View";
            // 
            // textBox5
            // 
            textBox5.Location = new Point(20, 33);
            textBox5.Name = "textBox5";
#if NETCOREAPP
            textBox5.PlaceholderText = "EMail";
#endif
            textBox5.Size = new Size(419, 27);
            textBox5.TabIndex = 3;
            textBox5.Text = "user@mail.example";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Cursor = Cursors.Hand;
            label5.Font = new Font("Segoe UI Semibold", 10.2F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label5.ForeColor = Color.White;
            label5.Location = new Point(174, 312);
            label5.Name = "label5";
            label5.Size = new Size(57, 23);
            label5.TabIndex = 8;
            label5.Text = "Log in";
            label5.Click += label5_Click;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.ForeColor = Color.White;
            label4.Location = new Point(64, 313);
            label4.Name = "label4";
            label4.Size = new Size(110, 20);
            label4.TabIndex = 7;
            label4.Text = "Already a user?";
            // 
            // textBox6
            // 
            textBox6.Location = new Point(20, 75);
            textBox6.Name = "textBox6";
            textBox6.PasswordChar = '*';
#if NETCOREAPP
            textBox6.PlaceholderText = "Password";
#endif
            textBox6.Size = new Size(419, 27);
            textBox6.TabIndex = 4;
            textBox6.Text = "YOUR_PASSWORD";
            // 
            // textBox4
            // 
            textBox4.Location = new Point(20, 118);
            textBox4.Name = "textBox4";
            textBox4.PasswordChar = '*';
#if NETCOREAPP
            textBox4.PlaceholderText = "Repeat Password";
#endif
            textBox4.Size = new Size(419, 27);
            textBox4.TabIndex = 9;
            // 
            // button2
            // 
            button2.BackColor = Color.FromArgb(13, 110, 253);
            button2.FlatStyle = FlatStyle.Flat;
            button2.Font = new Font("Segoe UI", 10.8F, FontStyle.Bold, GraphicsUnit.Point, 0);
            button2.ForeColor = Color.White;
            button2.Location = new Point(18, 238);
            button2.Name = "button2";
            button2.Size = new Size(419, 36);
            button2.TabIndex = 6;
            button2.Text = "Register";
            button2.TextAlign = ContentAlignment.TopCenter;
            button2.UseVisualStyleBackColor = false;
            button2.Click += button2_Click;
            // 
            // checkBox2
            // 
            checkBox2.AutoSize = true;
            checkBox2.ForeColor = Color.White;
            checkBox2.Location = new Point(18, 177);
            checkBox2.Name = "checkBox2";
            checkBox2.Size = new Size(187, 24);
            checkBox2.TabIndex = 5;
            checkBox2.Text = "Accept the terms of use";
            checkBox2.UseVisualStyleBackColor = true;
            // 
            // LOGIN_panel
            // 
            LOGIN_panel.Controls.Add(linkLabel2);
            LOGIN_panel.Controls.Add(label6);
            LOGIN_panel.Controls.Add(label7);
            LOGIN_panel.Controls.Add(textBox2);
            LOGIN_panel.Controls.Add(textBox3);
            LOGIN_panel.Controls.Add(button1);
            LOGIN_panel.Controls.Add(checkBox1);
            LOGIN_panel.Location = new Point(12, 263);
            LOGIN_panel.Name = "LOGIN_panel";
            LOGIN_panel.Size = new Size(469, 310);
            LOGIN_panel.TabIndex = 3;
            // 
            // linkLabel2
            // 
            linkLabel2.AutoSize = true;
            linkLabel2.Font = new Font("Segoe UI", 9F, FontStyle.Italic, GraphicsUnit.Point, 0);
            linkLabel2.LinkColor = Color.Yellow;
            linkLabel2.Location = new Point(177, 124);
            linkLabel2.Name = "linkLabel2";
            linkLabel2.Size = new Size(48, 20);
            linkLabel2.TabIndex = 11;
            linkLabel2.TabStop = true;
            linkLabel2.Text = " View ";
            linkLabel2.LinkClicked += linkLabel2_LinkClicked;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Cursor = Cursors.Hand;
            label6.Font = new Font("Segoe UI Semibold", 10.2F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label6.ForeColor = Color.White;
            label6.Location = new Point(233, 269);
            label6.Name = "label6";
            label6.Size = new Size(150, 23);
            label6.TabIndex = 10;
            label6.Text = "Create an account";
            label6.Click += label6_Click;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.ForeColor = Color.White;
            label7.Location = new Point(55, 270);
            label7.Name = "label7";
            label7.Size = new Size(179, 20);
            label7.TabIndex = 9;
            label7.Text = "New to LanraTo?";
            // 
            // textBox2
            // 
            textBox2.Font = new Font("Segoe UI", 10.8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            textBox2.Location = new Point(20, 13);
            textBox2.Name = "textBox2";
#if NETCOREAPP
            textBox2.PlaceholderText = "EMail";
#endif
            textBox2.Size = new Size(419, 31);
            textBox2.TabIndex = 3;
            // 
            // textBox3
            // 
            textBox3.Font = new Font("Segoe UI", 10.8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            textBox3.Location = new Point(20, 59);
            textBox3.Name = "textBox3";
            textBox3.PasswordChar = '*';
#if NETCOREAPP
            textBox3.PlaceholderText = "Password";
#endif
            textBox3.Size = new Size(419, 31);
            textBox3.TabIndex = 4;
            // 
            // button1
            // 
            button1.BackColor = Color.FromArgb(13, 110, 253);
            button1.Cursor = Cursors.Hand;
            button1.FlatStyle = FlatStyle.Flat;
            button1.Font = new Font("Segoe UI", 10.8F, FontStyle.Bold, GraphicsUnit.Point, 0);
            button1.ForeColor = Color.White;
            button1.Location = new Point(18, 187);
            button1.Name = "button1";
            button1.Size = new Size(419, 36);
            button1.TabIndex = 6;
            button1.Text = "Log in";
            button1.TextAlign = ContentAlignment.TopCenter;
            button1.UseVisualStyleBackColor = false;
            button1.Click += button1_Click;
            // 
            // checkBox1
            // 
            checkBox1.AutoSize = true;
            checkBox1.ForeColor = Color.White;
            checkBox1.Location = new Point(18, 122);
            checkBox1.Name = "checkBox1";
            checkBox1.Size = new Size(162, 24);
            checkBox1.TabIndex = 5;
            checkBox1.Text = "Accept terms of use";
            checkBox1.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            panel3.BackgroundImage = Properties.Resources.XUEICON;
            panel3.BackgroundImageLayout = ImageLayout.Stretch;
            panel3.Location = new Point(30, 36);
            panel3.Name = "panel3";
            panel3.Size = new Size(79, 80);
            panel3.TabIndex = 0;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Segoe UI", 10.2F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label3.ForeColor = Color.White;
            label3.Location = new Point(17, 203);
            label3.Name = "label3";
            label3.Size = new Size(304, 23);
            label3.TabIndex = 2;
            label3.Text = "Transforming data into visual solutions";
            // 
            // label2
            // 
            label2.Font = new Font("Segoe UI", 19.800001F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label2.ForeColor = Color.White;
            label2.Location = new Point(7, 127);
            label2.Name = "label2";
            label2.Size = new Size(475, 76);
            label2.TabIndex = 1;
            label2.Text = "Welcome to LanraTo";
            label2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            panel2.BackgroundImage = Properties.Resources.login2;
            panel2.BackgroundImageLayout = ImageLayout.Stretch;
            panel2.Controls.Add(label8);
            panel2.Controls.Add(label1);
            panel2.Controls.Add(Lhk);
            panel2.Dock = DockStyle.Fill;
            panel2.Location = new Point(490, 0);
            panel2.Margin = new Padding(0);
            panel2.Name = "panel2";
            panel2.Size = new Size(575, 600);
            panel2.TabIndex = 1;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.BackColor = Color.Transparent;
            label8.Cursor = Cursors.Hand;
            label8.Font = new Font("ROG Fonts", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label8.ForeColor = SystemColors.ControlLight;
            label8.Location = new Point(549, 6);
            label8.Name = "label8";
            label8.Size = new Size(22, 18);
            label8.TabIndex = 3;
            label8.Text = "X";
            label8.TextAlign = ContentAlignment.MiddleCenter;
            label8.Click += label8_Click;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = Color.Transparent;
            label1.ForeColor = Color.White;
            label1.Location = new Point(10, 553);
            label1.Name = "label1";
            label1.Size = new Size(29, 20);
            label1.TabIndex = 2;
            label1.Text = "HK";
            label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // Lhk
            // 
            Lhk.BackColor = SystemColors.ActiveCaptionText;
            Lhk.BorderStyle = BorderStyle.None;
            Lhk.Font = new Font("Segoe UI", 7.8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Lhk.ForeColor = Color.White;
            Lhk.Location = new Point(51, 555);
            Lhk.Name = "Lhk";
            Lhk.ReadOnly = true;
            Lhk.Size = new Size(498, 18);
            Lhk.TabIndex = 1;
            Lhk.Text = "...";
            Lhk.TextAlign = HorizontalAlignment.Center;
            // 
            // Login
            // 
            AutoScaleDimensions = new SizeF(8F, 20F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1065, 600);
            Controls.Add(tableLayoutPanel1);
            FormBorderStyle = FormBorderStyle.None;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "Login";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Login";
            Load += Login_Load;
            tableLayoutPanel1.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            REGISTER_panel.ResumeLayout(false);
            REGISTER_panel.PerformLayout();
            LOGIN_panel.ResumeLayout(false);
            LOGIN_panel.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ResumeLayout(false);
        }

        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private Panel panel2;
        private TextBox Lhk;
        private Label label1;
        private Panel panel3;
        private Label label3;
        private Label label2;
        private CheckBox checkBox1;
        private TextBox textBox3;
        private TextBox textBox2;
        private Label label5;
        private Label label4;
        private Button button1;
        private TextBox textBox4;
        private Panel LOGIN_panel;
        private Panel REGISTER_panel;
        private TextBox textBox5;
        private TextBox textBox6;
        private Button button2;
        private CheckBox checkBox2;
        private LinkLabel linkLabel1;
        private Label label6;
        private Label label7;
        private LinkLabel linkLabel2;
        private Label label8;
    }
}
