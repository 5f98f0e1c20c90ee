namespace BeamageInstaller
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel HeadPanel;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button buttonInstallAll;
        private System.Windows.Forms.Button buttonCameraDriver;
        private System.Windows.Forms.Button buttonPCBeamage;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Button buttonCameraFirmware;
        private System.Windows.Forms.Label labelCurrentProcess;
        private System.Windows.Forms.Label labelInstallerName;
        private System.Windows.Forms.Label labelSoftwareName;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureLogo;
        private CircularProgressBar circularProgressBar;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnMinimized;
        private System.Windows.Forms.Panel panel2;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.HeadPanel = new System.Windows.Forms.Panel();
            this.btnMinimized = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.labelInstallerName = new System.Windows.Forms.Label();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.panel7 = new System.Windows.Forms.Panel();
            this.buttonCameraFirmware = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.buttonCameraDriver = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.buttonPCBeamage = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.buttonInstallAll = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelCurrentProcess = new System.Windows.Forms.Label();
            this.labelSoftwareName = new System.Windows.Forms.Label();
            this.pictureLogo = new System.Windows.Forms.PictureBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.circularProgressBar = new BeamageInstaller.CircularProgressBar();
            this.HeadPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // HeadPanel
            // 
            this.HeadPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(172)))), ((int)(((byte)(220)))));
            this.HeadPanel.Controls.Add(this.btnMinimized);
            this.HeadPanel.Controls.Add(this.btnClose);
            this.HeadPanel.Controls.Add(this.pictureBox2);
            this.HeadPanel.Controls.Add(this.labelInstallerName);
            this.HeadPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.HeadPanel.Location = new System.Drawing.Point(0, 0);
            this.HeadPanel.Name = "HeadPanel";
            this.HeadPanel.Size = new System.Drawing.Size(612, 37);
            this.HeadPanel.TabIndex = 0;
            this.HeadPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseDown);
            // 
            // btnMinimized
            // 
            this.btnMinimized.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(172)))), ((int)(((byte)(220)))));
            this.btnMinimized.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMinimized.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnMinimized.FlatAppearance.BorderSize = 0;
            this.btnMinimized.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMinimized.Image = ((System.Drawing.Image)(resources.GetObject("btnMinimized.Image")));
            this.btnMinimized.Location = new System.Drawing.Point(556, 0);
            this.btnMinimized.Name = "btnMinimized";
            this.btnMinimized.Size = new System.Drawing.Size(28, 37);
            this.btnMinimized.TabIndex = 25;
            this.btnMinimized.UseVisualStyleBackColor = false;
            this.btnMinimized.Click += new System.EventHandler(this.ButtonMinimized_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(172)))), ((int)(((byte)(220)))));
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(584, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(28, 37);
            this.btnClose.TabIndex = 25;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.ButtonClose_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(7, 5);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(28, 28);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 23;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseDown);
            // 
            // labelInstallerName
            // 
            this.labelInstallerName.AutoSize = true;
            this.labelInstallerName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelInstallerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInstallerName.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.labelInstallerName.Location = new System.Drawing.Point(44, 8);
            this.labelInstallerName.Name = "labelInstallerName";
            this.labelInstallerName.Size = new System.Drawing.Size(159, 24);
            this.labelInstallerName.TabIndex = 22;
            this.labelInstallerName.Text = "Beamage Installer";
            this.labelInstallerName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseDown);
            // 
            // panelButtons
            // 
            this.panelButtons.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(50)))), ((int)(((byte)(54)))));
            this.panelButtons.Controls.Add(this.panel9);
            this.panelButtons.Controls.Add(this.panel7);
            this.panelButtons.Controls.Add(this.panel5);
            this.panelButtons.Controls.Add(this.panel4);
            this.panelButtons.Controls.Add(this.panel3);
            this.panelButtons.Controls.Add(this.panel2);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelButtons.Location = new System.Drawing.Point(0, 37);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(195, 394);
            this.panelButtons.TabIndex = 1;
            this.panelButtons.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseDown);
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.buttonHelp);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(0, 250);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(195, 48);
            this.panel9.TabIndex = 2;
            // 
            // buttonHelp
            // 
            this.buttonHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonHelp.FlatAppearance.BorderSize = 0;
            this.buttonHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonHelp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(174)))), ((int)(((byte)(237)))));
            this.buttonHelp.Image = ((System.Drawing.Image)(resources.GetObject("buttonHelp.Image")));
            this.buttonHelp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonHelp.Location = new System.Drawing.Point(0, 0);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.buttonHelp.Size = new System.Drawing.Size(195, 48);
            this.buttonHelp.TabIndex = 0;
            this.buttonHelp.Text = "    Help";
            this.buttonHelp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.buttonHelp, "Beamage Installer Guide");
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.ButtonHelp_Click);
            this.buttonHelp.MouseLeave += new System.EventHandler(this.ButtonHelp_MouseLeave);
            this.buttonHelp.MouseHover += new System.EventHandler(this.ButtonHelp_MouseHover);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.buttonCameraFirmware);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(0, 202);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(195, 48);
            this.panel7.TabIndex = 2;
            // 
            // buttonCameraFirmware
            // 
            this.buttonCameraFirmware.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonCameraFirmware.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonCameraFirmware.FlatAppearance.BorderSize = 0;
            this.buttonCameraFirmware.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCameraFirmware.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCameraFirmware.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(174)))), ((int)(((byte)(237)))));
            this.buttonCameraFirmware.Image = ((System.Drawing.Image)(resources.GetObject("buttonCameraFirmware.Image")));
            this.buttonCameraFirmware.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonCameraFirmware.Location = new System.Drawing.Point(0, 0);
            this.buttonCameraFirmware.Name = "buttonCameraFirmware";
            this.buttonCameraFirmware.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.buttonCameraFirmware.Size = new System.Drawing.Size(195, 48);
            this.buttonCameraFirmware.TabIndex = 0;
            this.buttonCameraFirmware.Text = "    Camera Firmware\r\n";
            this.buttonCameraFirmware.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonCameraFirmware.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.buttonCameraFirmware, "Install the last firmware version for the Beamage Camera");
            this.buttonCameraFirmware.UseVisualStyleBackColor = true;
            this.buttonCameraFirmware.Click += new System.EventHandler(this.ButtonInstallCameraFirmware_Click);
            this.buttonCameraFirmware.MouseLeave += new System.EventHandler(this.ButtonCameraFirmware_MouseLeave);
            this.buttonCameraFirmware.MouseHover += new System.EventHandler(this.ButtonCameraFirmware_MouseHover);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.buttonCameraDriver);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 154);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(195, 48);
            this.panel5.TabIndex = 2;
            // 
            // buttonCameraDriver
            // 
            this.buttonCameraDriver.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonCameraDriver.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonCameraDriver.FlatAppearance.BorderSize = 0;
            this.buttonCameraDriver.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCameraDriver.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCameraDriver.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(174)))), ((int)(((byte)(237)))));
            this.buttonCameraDriver.Image = ((System.Drawing.Image)(resources.GetObject("buttonCameraDriver.Image")));
            this.buttonCameraDriver.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonCameraDriver.Location = new System.Drawing.Point(0, 0);
            this.buttonCameraDriver.Name = "buttonCameraDriver";
            this.buttonCameraDriver.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.buttonCameraDriver.Size = new System.Drawing.Size(195, 48);
            this.buttonCameraDriver.TabIndex = 0;
            this.buttonCameraDriver.Text = "   Drivers ";
            this.buttonCameraDriver.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonCameraDriver.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.buttonCameraDriver, "Install drivers for the Beamage camera and translation stage (M² system)");
            this.buttonCameraDriver.UseVisualStyleBackColor = true;
            this.buttonCameraDriver.Click += new System.EventHandler(this.ButtonInstallCameraDriver_Click);
            this.buttonCameraDriver.MouseLeave += new System.EventHandler(this.ButtonCameraDriver_MouseLeave);
            this.buttonCameraDriver.MouseHover += new System.EventHandler(this.ButtonCameraDriver_MouseHover);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.buttonPCBeamage);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 106);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(195, 48);
            this.panel4.TabIndex = 2;
            // 
            // buttonPCBeamage
            // 
            this.buttonPCBeamage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonPCBeamage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonPCBeamage.FlatAppearance.BorderSize = 0;
            this.buttonPCBeamage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPCBeamage.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonPCBeamage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(174)))), ((int)(((byte)(237)))));
            this.buttonPCBeamage.Image = ((System.Drawing.Image)(resources.GetObject("buttonPCBeamage.Image")));
            this.buttonPCBeamage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonPCBeamage.Location = new System.Drawing.Point(0, 0);
            this.buttonPCBeamage.Name = "buttonPCBeamage";
            this.buttonPCBeamage.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.buttonPCBeamage.Size = new System.Drawing.Size(195, 48);
            this.buttonPCBeamage.TabIndex = 0;
            this.buttonPCBeamage.Text = "    PC-Beamage";
            this.buttonPCBeamage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonPCBeamage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.buttonPCBeamage, "Install PC-Beamage software");
            this.buttonPCBeamage.UseVisualStyleBackColor = true;
            this.buttonPCBeamage.Click += new System.EventHandler(this.ButtonInstallPCBeam_Click);
            this.buttonPCBeamage.MouseLeave += new System.EventHandler(this.ButtonPCBeamage_MouseLeave);
            this.buttonPCBeamage.MouseHover += new System.EventHandler(this.ButtonPCBeamage_MouseHover);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.buttonInstallAll);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 58);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(195, 48);
            this.panel3.TabIndex = 1;
            // 
            // buttonInstallAll
            // 
            this.buttonInstallAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(50)))), ((int)(((byte)(54)))));
            this.buttonInstallAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonInstallAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonInstallAll.FlatAppearance.BorderSize = 0;
            this.buttonInstallAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonInstallAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonInstallAll.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(174)))), ((int)(((byte)(237)))));
            this.buttonInstallAll.Image = ((System.Drawing.Image)(resources.GetObject("buttonInstallAll.Image")));
            this.buttonInstallAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonInstallAll.Location = new System.Drawing.Point(0, 0);
            this.buttonInstallAll.Name = "buttonInstallAll";
            this.buttonInstallAll.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.buttonInstallAll.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.buttonInstallAll.Size = new System.Drawing.Size(195, 48);
            this.buttonInstallAll.TabIndex = 0;
            this.buttonInstallAll.Text = "    Install All";
            this.buttonInstallAll.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonInstallAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.buttonInstallAll, "Install the \"PC-Beamage\" software.\r\nInstall drivers for the Beamage camera and trans" +
        "lation stage (M² system)");
            this.buttonInstallAll.UseVisualStyleBackColor = false;
            this.buttonInstallAll.Click += new System.EventHandler(this.ButtonInstallAll_Click);
            this.buttonInstallAll.MouseLeave += new System.EventHandler(this.ButtonInstallAll_MouseLeave);
            this.buttonInstallAll.MouseHover += new System.EventHandler(this.ButtonInstallAll_MouseHover);
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(195, 58);
            this.panel2.TabIndex = 0;
            this.panel2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseDown);
            // 
            // labelCurrentProcess
            // 
            this.labelCurrentProcess.AutoSize = true;
            this.labelCurrentProcess.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCurrentProcess.Location = new System.Drawing.Point(265, 327);
            this.labelCurrentProcess.Name = "labelCurrentProcess";
            this.labelCurrentProcess.Size = new System.Drawing.Size(277, 24);
            this.labelCurrentProcess.TabIndex = 21;
            this.labelCurrentProcess.Text = "Installing PC-Beamage V1.07.10";
            this.labelCurrentProcess.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelCurrentProcess.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseDown);
            // 
            // labelSoftwareName
            // 
            this.labelSoftwareName.AutoSize = true;
            this.labelSoftwareName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSoftwareName.Location = new System.Drawing.Point(372, 55);
            this.labelSoftwareName.Name = "labelSoftwareName";
            this.labelSoftwareName.Size = new System.Drawing.Size(61, 24);
            this.labelSoftwareName.TabIndex = 21;
            this.labelSoftwareName.Text = "Done!";
            this.labelSoftwareName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseDown);
            // 
            // pictureLogo
            // 
            this.pictureLogo.Image = ((System.Drawing.Image)(resources.GetObject("pictureLogo.Image")));
            this.pictureLogo.Location = new System.Drawing.Point(399, 387);
            this.pictureLogo.Name = "pictureLogo";
            this.pictureLogo.Size = new System.Drawing.Size(202, 30);
            this.pictureLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureLogo.TabIndex = 23;
            this.pictureLogo.TabStop = false;
            this.pictureLogo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseDown);
            // 
            // circularProgressBar
            // 
            this.circularProgressBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.circularProgressBar.BarColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(172)))), ((int)(((byte)(220)))));
            this.circularProgressBar.BarColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(172)))), ((int)(((byte)(220)))));
            this.circularProgressBar.BarWidth = 26F;
            this.circularProgressBar.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.circularProgressBar.ForeColor = System.Drawing.Color.DimGray;
            this.circularProgressBar.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.circularProgressBar.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(50)))), ((int)(((byte)(54)))));
            this.circularProgressBar.LineWidth = 0;
            this.circularProgressBar.Location = new System.Drawing.Point(293, 91);
            this.circularProgressBar.Maximum = 100L;
            this.circularProgressBar.MinimumSize = new System.Drawing.Size(100, 100);
            this.circularProgressBar.Name = "circularProgressBar";
            this.circularProgressBar.ProgressShape = BeamageInstaller.CircularProgressBar._ProgressShape.Round;
            this.circularProgressBar.Size = new System.Drawing.Size(222, 222);
            this.circularProgressBar.TabIndex = 24;
            this.circularProgressBar.Text = "75";
            this.circularProgressBar.TextMode = BeamageInstaller.CircularProgressBar._TextMode.Custom;
            this.circularProgressBar.Value = 75L;
            this.circularProgressBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseDown);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.ClientSize = new System.Drawing.Size(612, 431);
            this.Controls.Add(this.pictureLogo);
            this.Controls.Add(this.circularProgressBar);
            this.Controls.Add(this.labelSoftwareName);
            this.Controls.Add(this.labelCurrentProcess);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.HeadPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Beamage Installer";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseDown);
            this.HeadPanel.ResumeLayout(false);
            this.HeadPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
