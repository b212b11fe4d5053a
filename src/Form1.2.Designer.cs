namespace CheckFastaQualFiles
{
    using System.Windows.Forms;
    using System.Drawing;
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
            this.btn_browseforfasta = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_browsefasta = new System.Windows.Forms.TextBox();
            this.btn_browseforqual = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_browsequal = new System.Windows.Forms.TextBox();
            this.btn_run = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.textBoxBinFastaAndQual = new System.Windows.Forms.TextBox();
            this.progressBarBinningOfFastaQualFiles = new System.Windows.Forms.ProgressBar();
            this.textBoxMessagesBinningProgressBar = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cb_outputFastaSequencesWnoQualSequence = new System.Windows.Forms.CheckBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutCheckFastaQualFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblHelp = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_browseforfasta
            // 
            this.btn_browseforfasta.Location = new System.Drawing.Point(64, 67);
            this.btn_browseforfasta.Margin = new System.Windows.Forms.Padding(2);
            this.btn_browseforfasta.Name = "btn_browseforfasta";
            this.btn_browseforfasta.Size = new System.Drawing.Size(56, 19);
            this.btn_browseforfasta.TabIndex = 8;
            this.btn_browseforfasta.Text = "browse";
            this.btn_browseforfasta.UseVisualStyleBackColor = true;
            this.btn_browseforfasta.Click += new System.EventHandler(this.BtnBrowseforfastaClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 69);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "fasta";
            // 
            // txt_browsefasta
            // 
            this.txt_browsefasta.Location = new System.Drawing.Point(124, 67);
            this.txt_browsefasta.Margin = new System.Windows.Forms.Padding(2);
            this.txt_browsefasta.Name = "txt_browsefasta";
            this.txt_browsefasta.ReadOnly = true;
            this.txt_browsefasta.Size = new System.Drawing.Size(598, 20);
            this.txt_browsefasta.TabIndex = 6;
            // 
            // btn_browseforqual
            // 
            this.btn_browseforqual.Location = new System.Drawing.Point(64, 90);
            this.btn_browseforqual.Margin = new System.Windows.Forms.Padding(2);
            this.btn_browseforqual.Name = "btn_browseforqual";
            this.btn_browseforqual.Size = new System.Drawing.Size(56, 19);
            this.btn_browseforqual.TabIndex = 11;
            this.btn_browseforqual.Text = "browse";
            this.btn_browseforqual.UseVisualStyleBackColor = true;
            this.btn_browseforqual.Click += new System.EventHandler(this.BtnBrowseforqualClick);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 93);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(27, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "qual";
            // 
            // txt_browsequal
            // 
            this.txt_browsequal.Location = new System.Drawing.Point(124, 93);
            this.txt_browsequal.Margin = new System.Windows.Forms.Padding(2);
            this.txt_browsequal.Name = "txt_browsequal";
            this.txt_browsequal.ReadOnly = true;
            this.txt_browsequal.Size = new System.Drawing.Size(598, 20);
            this.txt_browsequal.TabIndex = 9;
            // 
            // btn_run
            // 
            this.btn_run.Location = new System.Drawing.Point(15, 124);
            this.btn_run.Margin = new System.Windows.Forms.Padding(2);
            this.btn_run.Name = "btn_run";
            this.btn_run.Size = new System.Drawing.Size(56, 29);
            this.btn_run.TabIndex = 12;
            this.btn_run.Text = "run";
            this.toolTip1.SetToolTip(this.btn_run, resources.GetString("btn_run.ToolTip"));
            this.btn_run.UseVisualStyleBackColor = true;
            this.btn_run.Click += new System.EventHandler(this.BtnRunClick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(1406, 584);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(182, 118);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 13;
            this.pictureBox1.TabStop = false;
            // 
            // textBoxBinFastaAndQual
            // 
            this.textBoxBinFastaAndQual.Location = new System.Drawing.Point(12, 216);
            this.textBoxBinFastaAndQual.Multiline = true;
            this.textBoxBinFastaAndQual.Name = "textBoxBinFastaAndQual";
            this.textBoxBinFastaAndQual.ReadOnly = true;
            this.textBoxBinFastaAndQual.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxBinFastaAndQual.Size = new System.Drawing.Size(1386, 491);
            this.textBoxBinFastaAndQual.TabIndex = 20;
            // 
            // progressBarBinningOfFastaQualFiles
            // 
            this.progressBarBinningOfFastaQualFiles.Location = new System.Drawing.Point(12, 187);
            this.progressBarBinningOfFastaQualFiles.Name = "progressBarBinningOfFastaQualFiles";
            this.progressBarBinningOfFastaQualFiles.Size = new System.Drawing.Size(1389, 23);
            this.progressBarBinningOfFastaQualFiles.TabIndex = 21;
            // 
            // textBoxMessagesBinningProgressBar
            // 
            this.textBoxMessagesBinningProgressBar.Location = new System.Drawing.Point(12, 170);
            this.textBoxMessagesBinningProgressBar.Name = "textBoxMessagesBinningProgressBar";
            this.textBoxMessagesBinningProgressBar.ReadOnly = true;
            this.textBoxMessagesBinningProgressBar.Size = new System.Drawing.Size(319, 20);
            this.textBoxMessagesBinningProgressBar.TabIndex = 22;
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 30000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            // 
            // cb_outputFastaSequencesWnoQualSequence
            // 
            this.cb_outputFastaSequencesWnoQualSequence.AutoSize = true;
            this.cb_outputFastaSequencesWnoQualSequence.Checked = true;
            this.cb_outputFastaSequencesWnoQualSequence.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_outputFastaSequencesWnoQualSequence.Enabled = false;
            this.cb_outputFastaSequencesWnoQualSequence.Location = new System.Drawing.Point(728, 69);
            this.cb_outputFastaSequencesWnoQualSequence.Name = "cb_outputFastaSequencesWnoQualSequence";
            this.cb_outputFastaSequencesWnoQualSequence.Size = new System.Drawing.Size(286, 17);
            this.cb_outputFastaSequencesWnoQualSequence.TabIndex = 23;
            this.cb_outputFastaSequencesWnoQualSequence.Text = "Output fasta sequences that do not have a  qual seqs?";
            this.cb_outputFastaSequencesWnoQualSequence.UseVisualStyleBackColor = true;
            this.cb_outputFastaSequencesWnoQualSequence.Visible = false;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1599, 24);
            this.menuStrip1.TabIndex = 24;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem1});
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.exitToolStripMenuItem.Text = "Exit";
            // 
            // exitToolStripMenuItem1
            // 
            this.exitToolStripMenuItem1.Name = "exitToolStripMenuItem1";
            this.exitToolStripMenuItem1.Size = new System.Drawing.Size(92, 22);
            this.exitToolStripMenuItem1.Text = "E&xit";
            this.exitToolStripMenuItem1.Click += new System.EventHandler(this.exitToolStripMenuItem1_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem1,
            this.aboutCheckFastaQualFilesToolStripMenuItem});
            this.helpToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.helpToolStripMenuItem.ForeColor = System.Drawing.Color.Red;
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(45, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // helpToolStripMenuItem1
            // 
            this.helpToolStripMenuItem1.ForeColor = System.Drawing.Color.Red;
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            this.helpToolStripMenuItem1.Size = new System.Drawing.Size(218, 22);
            this.helpToolStripMenuItem1.Text = "&Help";
            this.helpToolStripMenuItem1.Click += new System.EventHandler(this.helpToolStripMenuItem1_Click);
            // 
            // aboutCheckFastaQualFilesToolStripMenuItem
            // 
            this.aboutCheckFastaQualFilesToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.aboutCheckFastaQualFilesToolStripMenuItem.Name = "aboutCheckFastaQualFilesToolStripMenuItem";
            this.aboutCheckFastaQualFilesToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.aboutCheckFastaQualFilesToolStripMenuItem.Text = "&About CheckFastaQualFiles";
            this.aboutCheckFastaQualFilesToolStripMenuItem.Click += new System.EventHandler(this.aboutCheckFastaQualFilesToolStripMenuItem_Click);
            // 
            // lblHelp
            // 
            this.lblHelp.AutoSize = true;
            this.lblHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHelp.ForeColor = System.Drawing.Color.Red;
            this.lblHelp.Location = new System.Drawing.Point(518, 33);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(273, 17);
            this.lblHelp.TabIndex = 25;
            this.lblHelp.Text = "Please use the HELP function above";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(1599, 723);
            this.Controls.Add(this.lblHelp);
            this.Controls.Add(this.cb_outputFastaSequencesWnoQualSequence);
            this.Controls.Add(this.textBoxMessagesBinningProgressBar);
            this.Controls.Add(this.progressBarBinningOfFastaQualFiles);
            this.Controls.Add(this.textBoxBinFastaAndQual);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btn_run);
            this.Controls.Add(this.btn_browseforqual);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_browsequal);
            this.Controls.Add(this.btn_browseforfasta);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_browsefasta);
            this.Controls.Add(this.menuStrip1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "Form1";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "CheckFastaQualFiles 32 Bit v19.03.11";
            this.Load += new System.EventHandler(this.Form1Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Button btn_browseforfasta;
        private Label label2;
        private TextBox txt_browsefasta;
        private Button btn_browseforqual;
        private Label label3;
        private TextBox txt_browsequal;
        private Button btn_run;
        private PictureBox pictureBox1;
        private TextBox textBoxBinFastaAndQual;
        private ProgressBar progressBarBinningOfFastaQualFiles;
        private TextBox textBoxMessagesBinningProgressBar;
        private ToolTip toolTip1;
        private CheckBox cb_outputFastaSequencesWnoQualSequence;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem1;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem aboutCheckFastaQualFilesToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem1;
        private Label lblHelp;
    }
}
