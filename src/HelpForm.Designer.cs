namespace CheckFastaQualFiles
{
    using System.Windows.Forms;
    partial class HelpForm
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
            this.textBoxHelp = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBoxHelp
            // 
            this.textBoxHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxHelp.Lines = new string[] {
            "HOW TO USE CheckFastaQualFiles",
            "",
            "1. Press \"browse\" beside \"fasta\" and choose the fasta file.",
            "2. Press \"browse\" beside \"qual\" and choose its qual file.",
            "3. Press \"run\". The progress bar and the text box show how the run goes; a \"Complete\" message ends it.",
            "",
            "WHAT THE RUN DOES",
            "Each record starts at a header line (a line beginning with \'>\'). The fasta file is loaded in memory with its sequences in upper case; then each qual record is paired with the fasta record that has the same header line.",
            "Qual values are whole numbers from 0 to 255 separated by spaces; a record may take several lines.",
            "",
            "WHAT THE RUN WRITES",
            "<fasta>.out and <qual>.out: the pairs whose number of DNA bases equals their number of qual values.",
            "<fasta>_REMOVED_LINES_FROM.fasta and <qual>_REMOVED_LINES_FROM.qual: the removed records.",
            "",
            "A pair of fasta and qual records is removed IF:",
            "   - its number of DNA bases differs from its number of qual values, OR",
            "   - both are empty, OR",
            "   - its header is duplicated: in a group of records with the same header only the first one is kept, the rest are removed.",
            "A qual record whose header has no fasta record is written only to <qual>_REMOVED_LINES_FROM.qual.",
            "A fasta record with no qual record is appended at the end of <fasta>.out.",
            "",
            "Output files that stay empty are deleted. When nothing is removed, appended or missing, the run reports NO MISMATCHES WERE FOUND and deletes both .out files: the input files can be used as they are.",
            "Otherwise the text box reports the counts and WARNINGs, and the files they were written to."};
            this.textBoxHelp.Multiline = true;
            this.textBoxHelp.Name = "textBoxHelp";
            this.textBoxHelp.ReadOnly = true;
            this.textBoxHelp.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxHelp.TabIndex = 0;
            // 
            // HelpForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 420);
            this.Controls.Add(this.textBoxHelp);
            this.Name = "HelpForm";
            this.Text = "CheckFastaQualFiles Help";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TextBox textBoxHelp;
    }
}
