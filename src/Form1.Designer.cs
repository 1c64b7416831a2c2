namespace DesktopWallpaper
{
  partial class Form1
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
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
      this.openGraphic = new System.Windows.Forms.OpenFileDialog();
      this.ddlStyle = new System.Windows.Forms.ComboBox();
      this.btnSetNewImage = new System.Windows.Forms.Button();
      this.grpLanguage = new System.Windows.Forms.GroupBox();
      this.radVnm = new System.Windows.Forms.RadioButton();
      this.radEng = new System.Windows.Forms.RadioButton();
      this.grpLevel = new System.Windows.Forms.GroupBox();
      this.radYourFile = new System.Windows.Forms.RadioButton();
      this.rad4K = new System.Windows.Forms.RadioButton();
      this.rad3K = new System.Windows.Forms.RadioButton();
      this.rad2K = new System.Windows.Forms.RadioButton();
      this.lblTitle = new System.Windows.Forms.Label();
      this.lblAuthor = new System.Windows.Forms.Label();
      this.lblInteresting = new System.Windows.Forms.Label();
      this.linkEltaviaHomePage = new System.Windows.Forms.LinkLabel();
      this.menuStrip1 = new System.Windows.Forms.MenuStrip();
      this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.selectFontsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.japaneseFontToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.englishFontToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.backgroundColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.grpAbout = new System.Windows.Forms.GroupBox();
      this.btnOk = new System.Windows.Forms.Button();
      this.lblAbout = new System.Windows.Forms.Label();
      this.btnSaveThisImage = new System.Windows.Forms.Button();
      this.grpImageSize = new System.Windows.Forms.GroupBox();
      this.rad_1024_768 = new System.Windows.Forms.RadioButton();
      this.rad_1280_1024 = new System.Windows.Forms.RadioButton();
      this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
      this.grpLanguage.SuspendLayout();
      this.grpLevel.SuspendLayout();
      this.menuStrip1.SuspendLayout();
      this.grpAbout.SuspendLayout();
      this.grpImageSize.SuspendLayout();
      this.SuspendLayout();
      // 
      // ddlStyle
      // 
      this.ddlStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.ddlStyle.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ddlStyle.Items.AddRange(new object[] {
            "Fit To Screen",
            "Center",
            "Tile"});
      this.ddlStyle.Location = new System.Drawing.Point(98, 273);
      this.ddlStyle.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.ddlStyle.Name = "ddlStyle";
      this.ddlStyle.Size = new System.Drawing.Size(239, 25);
      this.ddlStyle.TabIndex = 2;
      this.ddlStyle.SelectedIndexChanged += new System.EventHandler(this.ddlStyle_SelectedIndexChanged);
      this.ddlStyle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ddlStyle_KeyDown);
      // 
      // btnSetNewImage
      // 
      this.btnSetNewImage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
      this.btnSetNewImage.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnSetNewImage.Location = new System.Drawing.Point(56, 303);
      this.btnSetNewImage.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.btnSetNewImage.Name = "btnSetNewImage";
      this.btnSetNewImage.Size = new System.Drawing.Size(160, 49);
      this.btnSetNewImage.TabIndex = 0;
      this.btnSetNewImage.Text = "Create New Image";
      this.btnSetNewImage.UseVisualStyleBackColor = false;
      this.btnSetNewImage.Click += new System.EventHandler(this.btnSetNewImage_Click);
      this.btnSetNewImage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnSetNewImage_KeyDown);
      // 
      // grpLanguage
      // 
      this.grpLanguage.Controls.Add(this.radVnm);
      this.grpLanguage.Controls.Add(this.radEng);
      this.grpLanguage.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.grpLanguage.Location = new System.Drawing.Point(226, 192);
      this.grpLanguage.Margin = new System.Windows.Forms.Padding(2);
      this.grpLanguage.Name = "grpLanguage";
      this.grpLanguage.Padding = new System.Windows.Forms.Padding(2);
      this.grpLanguage.Size = new System.Drawing.Size(200, 66);
      this.grpLanguage.TabIndex = 3;
      this.grpLanguage.TabStop = false;
      this.grpLanguage.Text = "Language";
      // 
      // radVnm
      // 
      this.radVnm.AutoSize = true;
      this.radVnm.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.radVnm.Location = new System.Drawing.Point(103, 27);
      this.radVnm.Margin = new System.Windows.Forms.Padding(2);
      this.radVnm.Name = "radVnm";
      this.radVnm.Size = new System.Drawing.Size(64, 17);
      this.radVnm.TabIndex = 0;
      this.radVnm.Text = "Tiếng Việt";
      this.radVnm.UseVisualStyleBackColor = true;
      this.radVnm.KeyDown += new System.Windows.Forms.KeyEventHandler(this.radVnm_KeyDown);
      // 
      // radEng
      // 
      this.radEng.AutoSize = true;
      this.radEng.Checked = true;
      this.radEng.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.radEng.Location = new System.Drawing.Point(17, 27);
      this.radEng.Margin = new System.Windows.Forms.Padding(2);
      this.radEng.Name = "radEng";
      this.radEng.Size = new System.Drawing.Size(51, 17);
      this.radEng.TabIndex = 0;
      this.radEng.TabStop = true;
      this.radEng.Text = "English";
      this.radEng.UseVisualStyleBackColor = true;
      this.radEng.CheckedChanged += new System.EventHandler(this.radEng_CheckedChanged);
      this.radEng.KeyDown += new System.Windows.Forms.KeyEventHandler(this.radEng_KeyDown);
      // 
      // grpLevel
      // 
      this.grpLevel.Controls.Add(this.radYourFile);
      this.grpLevel.Controls.Add(this.rad4K);
      this.grpLevel.Controls.Add(this.rad3K);
      this.grpLevel.Controls.Add(this.rad2K);
      this.grpLevel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.grpLevel.Location = new System.Drawing.Point(18, 116);
      this.grpLevel.Margin = new System.Windows.Forms.Padding(2);
      this.grpLevel.Name = "grpLevel";
      this.grpLevel.Padding = new System.Windows.Forms.Padding(2);
      this.grpLevel.Size = new System.Drawing.Size(408, 64);
      this.grpLevel.TabIndex = 3;
      this.grpLevel.TabStop = false;
      this.grpLevel.Text = "Level";
      // 
      // radYourFile
      // 
      this.radYourFile.AutoSize = true;
      this.radYourFile.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.radYourFile.Location = new System.Drawing.Point(251, 24);
      this.radYourFile.Margin = new System.Windows.Forms.Padding(2);
      this.radYourFile.Name = "radYourFile";
      this.radYourFile.Size = new System.Drawing.Size(93, 17);
      this.radYourFile.TabIndex = 0;
      this.radYourFile.Text = "Your Excel Data";
      this.radYourFile.UseVisualStyleBackColor = true;
      this.radYourFile.CheckedChanged += new System.EventHandler(this.radYourFile_CheckedChanged);
      this.radYourFile.KeyDown += new System.Windows.Forms.KeyEventHandler(this.radYourFile_KeyDown);
      // 
      // rad4K
      // 
      this.rad4K.AutoSize = true;
      this.rad4K.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.rad4K.Location = new System.Drawing.Point(181, 24);
      this.rad4K.Margin = new System.Windows.Forms.Padding(2);
      this.rad4K.Name = "rad4K";
      this.rad4K.Size = new System.Drawing.Size(46, 17);
      this.rad4K.TabIndex = 0;
      this.rad4K.Text = "4 Kyu";
      this.rad4K.UseVisualStyleBackColor = true;
      this.rad4K.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rad4K_KeyDown);
      // 
      // rad3K
      // 
      this.rad3K.AutoSize = true;
      this.rad3K.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.rad3K.Location = new System.Drawing.Point(111, 24);
      this.rad3K.Margin = new System.Windows.Forms.Padding(2);
      this.rad3K.Name = "rad3K";
      this.rad3K.Size = new System.Drawing.Size(46, 17);
      this.rad3K.TabIndex = 0;
      this.rad3K.Text = "3 Kyu";
      this.rad3K.UseVisualStyleBackColor = true;
      this.rad3K.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rad3K_KeyDown);
      // 
      // rad2K
      // 
      this.rad2K.AutoSize = true;
      this.rad2K.Checked = true;
      this.rad2K.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.rad2K.Location = new System.Drawing.Point(35, 24);
      this.rad2K.Margin = new System.Windows.Forms.Padding(2);
      this.rad2K.Name = "rad2K";
      this.rad2K.Size = new System.Drawing.Size(46, 17);
      this.rad2K.TabIndex = 0;
      this.rad2K.TabStop = true;
      this.rad2K.Text = "2 Kyu";
      this.rad2K.UseVisualStyleBackColor = true;
      this.rad2K.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rad2K_KeyDown);
      // 
      // lblTitle
      // 
      this.lblTitle.AutoSize = true;
      this.lblTitle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
      this.lblTitle.Location = new System.Drawing.Point(61, 34);
      this.lblTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.lblTitle.Name = "lblTitle";
      this.lblTitle.Size = new System.Drawing.Size(345, 19);
      this.lblTitle.TabIndex = 4;
      this.lblTitle.Text = "Learning Japanese by Desktop Wallpaper";
      this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblAuthor
      // 
      this.lblAuthor.AutoSize = true;
      this.lblAuthor.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblAuthor.Location = new System.Drawing.Point(172, 62);
      this.lblAuthor.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.lblAuthor.Name = "lblAuthor";
      this.lblAuthor.Size = new System.Drawing.Size(102, 14);
      this.lblAuthor.TabIndex = 4;
      this.lblAuthor.Text = "Eltavia Valmera, 2011";
      // 
      // lblInteresting
      // 
      this.lblInteresting.AutoSize = true;
      this.lblInteresting.Font = new System.Drawing.Font("Tahoma", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblInteresting.ForeColor = System.Drawing.Color.Navy;
      this.lblInteresting.Location = new System.Drawing.Point(136, 90);
      this.lblInteresting.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.lblInteresting.Name = "lblInteresting";
      this.lblInteresting.Size = new System.Drawing.Size(193, 18);
      this.lblInteresting.TabIndex = 4;
      this.lblInteresting.Text = "Make your study interesting!";
      // 
      // linkEltaviaHomePage
      // 
      this.linkEltaviaHomePage.AutoSize = true;
      this.linkEltaviaHomePage.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.linkEltaviaHomePage.Location = new System.Drawing.Point(154, 393);
      this.linkEltaviaHomePage.Name = "linkEltaviaHomePage";
      this.linkEltaviaHomePage.Size = new System.Drawing.Size(138, 16);
      this.linkEltaviaHomePage.TabIndex = 5;
      this.linkEltaviaHomePage.TabStop = true;
      this.linkEltaviaHomePage.Text = "Eltavia Valmera\'s Programs";
      this.linkEltaviaHomePage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkEltaviaHomePage_LinkClicked);
      // 
      // menuStrip1
      // 
      this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem,
            this.selectFontsToolStripMenuItem,
            this.exitToolStripMenuItem});
      this.menuStrip1.Location = new System.Drawing.Point(0, 0);
      this.menuStrip1.Name = "menuStrip1";
      this.menuStrip1.Padding = new System.Windows.Forms.Padding(4, 2, 0, 2);
      this.menuStrip1.Size = new System.Drawing.Size(444, 24);
      this.menuStrip1.TabIndex = 6;
      this.menuStrip1.Text = "menuStrip1";
      // 
      // aboutToolStripMenuItem
      // 
      this.aboutToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
      this.aboutToolStripMenuItem.Size = new System.Drawing.Size(181, 20);
      this.aboutToolStripMenuItem.Text = "About, Your User Agreement";
      this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
      // 
      // selectFontsToolStripMenuItem
      // 
      this.selectFontsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.japaneseFontToolStripMenuItem,
            this.englishFontToolStripMenuItem,
            this.backgroundColorToolStripMenuItem});
      this.selectFontsToolStripMenuItem.Name = "selectFontsToolStripMenuItem";
      this.selectFontsToolStripMenuItem.Size = new System.Drawing.Size(137, 20);
      this.selectFontsToolStripMenuItem.Text = "Select Fonts and Color";
      // 
      // japaneseFontToolStripMenuItem
      // 
      this.japaneseFontToolStripMenuItem.Name = "japaneseFontToolStripMenuItem";
      this.japaneseFontToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
      this.japaneseFontToolStripMenuItem.Text = "Japanese Font";
      this.japaneseFontToolStripMenuItem.Click += new System.EventHandler(this.japaneseFontToolStripMenuItem_Click);
      // 
      // englishFontToolStripMenuItem
      // 
      this.englishFontToolStripMenuItem.Name = "englishFontToolStripMenuItem";
      this.englishFontToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
      this.englishFontToolStripMenuItem.Text = "English Font";
      this.englishFontToolStripMenuItem.Click += new System.EventHandler(this.englishFontToolStripMenuItem_Click);
      // 
      // backgroundColorToolStripMenuItem
      // 
      this.backgroundColorToolStripMenuItem.Name = "backgroundColorToolStripMenuItem";
      this.backgroundColorToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
      this.backgroundColorToolStripMenuItem.Text = "Background Color";
      this.backgroundColorToolStripMenuItem.Click += new System.EventHandler(this.backgroundColorToolStripMenuItem_Click);
      // 
      // exitToolStripMenuItem
      // 
      this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
      this.exitToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
      this.exitToolStripMenuItem.Text = "Exit";
      this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
      // 
      // grpAbout
      // 
      this.grpAbout.Controls.Add(this.btnOk);
      this.grpAbout.Controls.Add(this.lblAbout);
      this.grpAbout.Font = new System.Drawing.Font("MS UI Gothic", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.grpAbout.Location = new System.Drawing.Point(7, 80);
      this.grpAbout.Margin = new System.Windows.Forms.Padding(2);
      this.grpAbout.Name = "grpAbout";
      this.grpAbout.Padding = new System.Windows.Forms.Padding(2);
      this.grpAbout.Size = new System.Drawing.Size(428, 315);
      this.grpAbout.TabIndex = 7;
      this.grpAbout.TabStop = false;
      this.grpAbout.Text = "About, Your User Agreement";
      // 
      // btnOk
      // 
      this.btnOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
      this.btnOk.Location = new System.Drawing.Point(344, 272);
      this.btnOk.Margin = new System.Windows.Forms.Padding(2);
      this.btnOk.Name = "btnOk";
      this.btnOk.Size = new System.Drawing.Size(78, 38);
      this.btnOk.TabIndex = 0;
      this.btnOk.Text = "OK";
      this.btnOk.UseVisualStyleBackColor = false;
      this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
      this.btnOk.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnOk_KeyDown);
      // 
      // lblAbout
      // 
      this.lblAbout.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.150944F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblAbout.Location = new System.Drawing.Point(6, 16);
      this.lblAbout.Name = "lblAbout";
      this.lblAbout.Size = new System.Drawing.Size(416, 274);
      this.lblAbout.TabIndex = 190;
      // 
      // btnSaveThisImage
      // 
      this.btnSaveThisImage.BackColor = System.Drawing.Color.Pink;
      this.btnSaveThisImage.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnSaveThisImage.Location = new System.Drawing.Point(226, 303);
      this.btnSaveThisImage.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.btnSaveThisImage.Name = "btnSaveThisImage";
      this.btnSaveThisImage.Size = new System.Drawing.Size(160, 49);
      this.btnSaveThisImage.TabIndex = 0;
      this.btnSaveThisImage.Text = "Save Current Image";
      this.btnSaveThisImage.UseVisualStyleBackColor = false;
      this.btnSaveThisImage.Click += new System.EventHandler(this.btnSaveThisImage_Click);
      this.btnSaveThisImage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnSaveThisImage_KeyDown);
      // 
      // grpImageSize
      // 
      this.grpImageSize.Controls.Add(this.rad_1024_768);
      this.grpImageSize.Controls.Add(this.rad_1280_1024);
      this.grpImageSize.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.grpImageSize.Location = new System.Drawing.Point(17, 192);
      this.grpImageSize.Margin = new System.Windows.Forms.Padding(2);
      this.grpImageSize.Name = "grpImageSize";
      this.grpImageSize.Padding = new System.Windows.Forms.Padding(2);
      this.grpImageSize.Size = new System.Drawing.Size(200, 66);
      this.grpImageSize.TabIndex = 3;
      this.grpImageSize.TabStop = false;
      this.grpImageSize.Text = "Image Size";
      // 
      // rad_1024_768
      // 
      this.rad_1024_768.AutoSize = true;
      this.rad_1024_768.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.rad_1024_768.Location = new System.Drawing.Point(112, 29);
      this.rad_1024_768.Margin = new System.Windows.Forms.Padding(2);
      this.rad_1024_768.Name = "rad_1024_768";
      this.rad_1024_768.Size = new System.Drawing.Size(61, 15);
      this.rad_1024_768.TabIndex = 0;
      this.rad_1024_768.Text = "1024x768";
      this.rad_1024_768.UseVisualStyleBackColor = true;
      this.rad_1024_768.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rad_1024_768_KeyDown);
      // 
      // rad_1280_1024
      // 
      this.rad_1280_1024.AutoSize = true;
      this.rad_1280_1024.Checked = true;
      this.rad_1280_1024.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.rad_1280_1024.Location = new System.Drawing.Point(12, 29);
      this.rad_1280_1024.Margin = new System.Windows.Forms.Padding(2);
      this.rad_1280_1024.Name = "rad_1280_1024";
      this.rad_1280_1024.Size = new System.Drawing.Size(66, 15);
      this.rad_1280_1024.TabIndex = 0;
      this.rad_1280_1024.TabStop = true;
      this.rad_1280_1024.Text = "1280x1024";
      this.rad_1280_1024.UseVisualStyleBackColor = true;
      this.rad_1280_1024.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rad_1280_1024_KeyDown);
      // 
      // notifyIcon1
      // 
      this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
      this.notifyIcon1.Text = "Spice-Nihongo";
      this.notifyIcon1.Visible = true;
      this.notifyIcon1.Click += new System.EventHandler(this.notifyIcon1_Click);
      this.notifyIcon1.DoubleClick += new System.EventHandler(this.notifyIcon1_DoubleClick);
      // 
      // Form1
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(444, 420);
      this.Controls.Add(this.linkEltaviaHomePage);
      this.Controls.Add(this.lblInteresting);
      this.Controls.Add(this.lblAuthor);
      this.Controls.Add(this.lblTitle);
      this.Controls.Add(this.grpLevel);
      this.Controls.Add(this.grpImageSize);
      this.Controls.Add(this.grpLanguage);
      this.Controls.Add(this.ddlStyle);
      this.Controls.Add(this.btnSaveThisImage);
      this.Controls.Add(this.btnSetNewImage);
      this.Controls.Add(this.menuStrip1);
      this.Controls.Add(this.grpAbout);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MainMenuStrip = this.menuStrip1;
      this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.MaximizeBox = false;
      this.Name = "Form1";
      this.Text = "Spice-Nihongo 1.2 : Desktop Wallpaper for Learning Japanese";
      this.Load += new System.EventHandler(this.Form1_Load);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
      this.Resize += new System.EventHandler(this.Form1_Resize);
      this.grpLanguage.ResumeLayout(false);
      this.grpLanguage.PerformLayout();
      this.grpLevel.ResumeLayout(false);
      this.grpLevel.PerformLayout();
      this.menuStrip1.ResumeLayout(false);
      this.menuStrip1.PerformLayout();
      this.grpAbout.ResumeLayout(false);
      this.grpImageSize.ResumeLayout(false);
      this.grpImageSize.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

  }
}
