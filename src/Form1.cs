/*
 * Main window of a tool that pairs each record in a fasta file with the qual record that has the
 * same full header line. The Run button starts a BackgroundWorker. Its DoWork handler counts the
 * records in both files, loads every fasta record into a dictionary, then streams the qual file
 * against it, writing paired records to .out files and rejected ones to removed-lines files. While
 * the worker runs, the Run handler stays in a polling loop on the UI thread. That loop reads the
 * shared counters to drive the progress bar and pumps messages so the worker's Invoke calls can
 * run. The worker writes to text boxes through the Set/Append helpers, which marshal onto the UI
 * thread.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Resources;
using System.Threading;
using System.Diagnostics.Eventing.Reader;

//*********************************************************************
//***************** STARTING CHECK FASTA QUAL FILES ***************
//***  This program loads the entire fasta file into memory
//*********************************************************************
namespace CheckFastaQualFiles
{
    public partial class Form1 : Form
    {
        #region local fields 
        /// <summary>
        /// Keyed by the full header line including '&gt;', valued by the record's sequence lines
        /// joined and upper-cased. Only the first record with a given header is stored. The qual
        /// pass removes each non-duplicated header once it has handled it, so at the end what
        /// remains is fasta with no qual partner.
        /// </summary>
        private Dictionary<string, string> _dictionaryWithLinesFromFastaFile = new Dictionary<string, string>();
        /// <summary>
        /// Header to number of extra fasta copies: a header seen 3 times holds 2. The qual pass
        /// negates the count at the header's first qual match (2 becomes -2), and a negative count
        /// marks later qual records with that header for removal.
        /// </summary>
        private readonly Dictionary<string, int> _dictionaryWithDuplicatedFastaHeadersToBeRemoved = new Dictionary<string, int>();
        
        /// <summary>
        /// These suffixes are appended to the full input path: x.fasta gives x.fasta.out and
        /// x.fasta_REMOVED_LINES_FROM.fasta.
        /// </summary>
        private const string FASTA = ".fasta";
        private const string QUAL = ".qual";
        private const string OUT = ".out";
        /// <summary>
        /// Sum of the '&gt;' line counts of both files, used as the progress denominator; 300 fasta
        /// plus 200 qual records give 500.
        /// </summary>
        private long _numberOfSequencesToProcessFromBothFastaAndQualInputFiles;
        /// <summary>
        /// Reset only when the fasta load starts and incremented by both the fasta and the qual
        /// pass, so over a full run it climbs to the sum above. Written on the worker thread and
        /// read by the polling loop in BtnRunClick.
        /// </summary>
        private long _numberOfSeqsALreadyProcessed;
        /// <summary>
        /// First-read counts: the number of lines starting with '&gt;' in each input file.
        /// </summary>
        private long _numberOfSequencesInFastaFile;
        private long _numberOfSequencesInQualFile;
        /// <summary>
        /// Fasta count minus qual count; positive means fewer qual records, negative means fewer
        /// fasta records.
        /// </summary>
        private long _missingCount;
        private long _numberOfSequencesProcessedForInputQualFile;
        private long _numberOfSequencesProcessedForInputFastaFile;
        private long _numberOfQualHeadersWithFastaHeader;
        private long _numberOfQualSequencesRemovedFromQualFileBecauseTheirHeadersHaveNoFastaHeader;
        private long _numberOfSequencesRemovedFromFastaAndQualFiles;
        private long _numberOfSequencesRemovedFromFastaAndQualFilesBecauseOfLength;
        private long _numberOfSequencesWrittenToOutputFastaAndQualFiles;
        private long _numberOfFastaSequencesWnoQualSequencesWrittenToOutputFastaFile;
        /// <summary>
        /// Total of the extra fasta copies, summed from the duplicate dictionary after loading.
        /// </summary>
        private long _numberOfDuplicates;
        /// <summary>
        /// Set by ComputeMisMatches. Any of these flags being true, or a nonzero _missingCount,
        /// sends the run to the full report instead of the no-mismatch banner.
        /// </summary>
        private bool _qualLinesWereRemoved;
        private bool _fastaLinesWereRemoved;
        private bool _fastaLinesWereAdded;
        private string _fastaFileName;
        private string _qualFileName;
        private string _outputFastaFileName;
        private string _outputQualFileName;
        private string _removedLinesFromFastaFileName;
        private string _removedLinesFromQualFileName;
        /// <summary>
        /// Folder of the file last picked in either dialog, including its trailing backslash.
        /// </summary>
        private string _selectedDirectory = "";
        private readonly BackgroundWorker _worker1 = new BackgroundWorker();
        /// <summary>
        /// A single space. It joins a qual record's lines during the qual pass, and
        /// CountNumberOfValuesInQualLine splits on it again, so both places share this one array.
        /// </summary>
        private readonly char[] _sep = new char[] { ' ' };
        private BackgroundWorker _binningWorker0;
        /// <summary>
        /// Set by the worker once both counting passes are done; until then the polling loop only
        /// pumps messages and leaves the bar at 1. Cleared when the loop ends, so the next run
        /// starts idle.
        /// </summary>
        private bool _showActivityOfBinningProgram;
        //******************************************************************
        #endregion local fields

        #region delegates
        private delegate void SetPBDelegateAll(ProgressBar p, int value);
        #endregion delegates
        /// <summary>
        /// Shape shared by SetAnyText and AppendTextToAnyTextBox, so each can re-invoke itself on
        /// the UI thread.
        /// </summary>
        private delegate void SetTextDelegateAll(TextBox T, string value);

        //*****************************************************************

        #region constructor
        public Form1()
        {
            InitializeComponent();
        }
        #endregion constructor
        #region EventHandlers
        /// <summary>
        /// Runs when the background processing finishes.
        /// </summary>
        private void WorkerRunWorkerCompleted0(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread after DoWork returns, whether it ended normally, by an early
            // return or by an exception, so Run is re-enabled in every case.
            btn_run.Enabled = true;
            // An exception in the worker ends the run early, so it is shown instead of a "Complete".
            if (e.Error != null)
            {
                MessageBox.Show("The run stopped before it was complete:" + Environment.NewLine + e.Error.Message);
            }
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Lets the user pick the fasta file. A cancelled dialog leaves the box and the folder
        /// unchanged.
        /// </summary>
        private void BtnBrowseforfastaClick(object sender, EventArgs e)
        {
            var fastDialog = new OpenFileDialog
            {
                Title = "Browse",
                Filter = "*f* (*.f*)|*.f*|*qual* (*.qual*)|*.qual*",
                FilterIndex = 1,
                RestoreDirectory = true
            };

            if (fastDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            txt_browsefasta.Text = fastDialog.FileName;
            // Rebuilds the folder from every backslash-separated part but the last:
            // C:\data\a.fasta splits into C:, data and a.fasta, which gives C:\data\.
            var split = fastDialog.FileName.Split('\\');
            var directory = "";
            for (var i = 0; i < split.Length - 1; i++)
            {
                directory += split[i] + "\\";
            }
            _selectedDirectory = directory;
        }

        /// <summary>
        /// Same as the fasta browse, but with the qual filter listed first. It also overwrites
        /// _selectedDirectory, so the folder comes from whichever dialog was used last.
        /// </summary>
        private void BtnBrowseforqualClick(object sender, EventArgs e)
        {
            var qualDialog = new OpenFileDialog
            {
                Title = "Browse",
                Filter = "*qual* (*.qual*)|*.qual*|*f* (*.f*)|*.f*",
                FilterIndex = 1,
                RestoreDirectory = true
            };

            if (qualDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            txt_browsequal.Text = qualDialog.FileName;
            var split = qualDialog.FileName.Split('\\');
            var directory = "";
            for (var i = 0; i < split.Length - 1; i++)
            {
                directory += split[i] + "\\";
            }
            _selectedDirectory = directory;
        }

        // THIS IS THE MAIN FUNCTION
        private void ChekTheFastaAndQualFilesChosenByTheUser(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread, so the boxes are read on the UI thread through Invoke. Each
            // early return ends the run before any file is read or written.
            _fastaFileName = (string)Invoke(new Func<string>(() => txt_browsefasta.Text));
            _qualFileName = (string)Invoke(new Func<string>(() => txt_browsequal.Text));
            if (string.IsNullOrEmpty(_fastaFileName))
            {
                MessageBox.Show("Please Enter a fasta file.");
                return;
            }
            if (!File.Exists(_fastaFileName))
            {
                MessageBox.Show(_fastaFileName + " does NOT exist");
                return;
            }
            if (string.IsNullOrEmpty(_qualFileName))
            {
                MessageBox.Show("Please Enter a qual file.");
                return;
            }
            if (!File.Exists(_qualFileName))
            {
                MessageBox.Show(_qualFileName + " does NOT exist");
                return;
            }
            //**************************************************
            AppendTextToAnyTextBox(textBoxBinFastaAndQual, "Counting number of sequences in " + _fastaFileName);
            // First read of each file counts only the '>' lines, so the progress denominator is
            // known before any record is parsed.
            _numberOfSequencesInFastaFile = GetNumberOfSequencesToProcess(_fastaFileName);
            AppendTextToAnyTextBox(textBoxBinFastaAndQual, _fastaFileName + " contains " + formatNumber(_numberOfSequencesInFastaFile) + " sequences");
            AppendTextToAnyTextBox(textBoxBinFastaAndQual, "Counting number of sequences in " + _qualFileName);
            _numberOfSequencesInQualFile = GetNumberOfSequencesToProcess(_qualFileName);
            AppendTextToAnyTextBox(textBoxBinFastaAndQual, _qualFileName + " contains " + formatNumber(_numberOfSequencesInQualFile) + " sequences");
            _numberOfSequencesToProcessFromBothFastaAndQualInputFiles = _numberOfSequencesInFastaFile + _numberOfSequencesInQualFile;

            //***********************

            _showActivityOfBinningProgram = true;
            AppendTextToAnyTextBox(textBoxBinFastaAndQual, "STARTS: Loading on memory the sequences in " + _fastaFileName);
            // Must come before the qual pass, because CheckQualFileVersusFastaFile looks up each
            // qual header in the dictionary that this call fills.
            LoadFastaFile(_fastaFileName);
            AppendTextToAnyTextBox(textBoxBinFastaAndQual, "FINISHED: Loading of " + _fastaFileName);
            // Both counts come from '>' lines, so they are expected to match; a difference is
            // reported, but the run continues.
            if (_numberOfSequencesProcessedForInputFastaFile != _numberOfSequencesInFastaFile)
            {
                MessageBox.Show("On the processing (2nd read) of " + _fastaFileName + formatNumber(_numberOfSequencesProcessedForInputFastaFile) + " fasta sequence(s)  were processed for the input fasta file" +
                                Environment.NewLine + "BUT " + formatNumber(_numberOfSequencesInFastaFile) +
                                " fasta sequence(s)  were read (the 1st time) when counting the sequences in the fasta file");
            }

            //**********************
            AppendTextToAnyTextBox(textBoxBinFastaAndQual, "STARTS: Processing of " + _qualFileName);
            // Writes the .out and removed-lines files and leaves the fasta dictionary holding only
            // unpaired records.
            CheckQualFileVersusFastaFile(_qualFileName, _fastaFileName);
            AppendTextToAnyTextBox(textBoxBinFastaAndQual, "FINISHED: Processing of " + _qualFileName);
            if (_numberOfSequencesProcessedForInputQualFile != _numberOfSequencesInQualFile)
            {
                MessageBox.Show("On the processing (2nd read) of " + _qualFileName + formatNumber(_numberOfSequencesProcessedForInputQualFile) + " qual sequence(s)  were processed for the input qual file" +
                                Environment.NewLine + "BUT " + formatNumber(_numberOfSequencesInQualFile) +
                                " qual sequence(s)  were read (the 1st time) when counting the sequences in the qual file");
            }
            //***********************
            ComputeMisMatches();
            // Runs after ComputeMisMatches has set the flags tested next. Files are deleted here
            // only when they are zero bytes long, so when nothing was removed both removed-lines
            // files are already gone.
            DeleteTemporaryFilesIfEmpty();
            // All clear means equal record counts, no removed pair, no qual-only removal and no
            // unpaired fasta appended; in that case both .out files are deleted and only the
            // banner is shown.
            if (!_qualLinesWereRemoved && !_fastaLinesWereRemoved && !_fastaLinesWereAdded && (_missingCount == 0)) 
            {
                AppendTextToAnyTextBox(textBoxBinFastaAndQual, "\t ====> ----------------------------------------" + Environment.NewLine +
                                                               "\t ==>  NO MISMATCHES WERE FOUND " + Environment.NewLine +
                                                               "\t ====> ----------------------------------------");
                DeleteTemporaryOutFile(_outputFastaFileName);
                DeleteTemporaryOutFile(_outputQualFileName);
            }
            else
            {
                InformTheUSer();
            }
            //*****************
            MessageBox.Show("Complete");
            return;
        }

        /// <summary> Runs worker process in background. Called when user clicks RUN in UI.  </summary>
        private void BtnRunClick(object sender, EventArgs e)
        {
            // Run is disabled at once, because DoEvents in the loop below still processes clicks
            // and RunWorkerAsync throws on a busy worker.
            _binningWorker0.RunWorkerAsync();
            btn_run.Enabled = false;
            // Starts the bar at 1, the lowest value that SetAnyProgressBar accepts.
            SetAnyProgressBar(progressBarBinningOfFastaQualFiles, 1);
            // Loops until background processes are complete.
            // updates progress bar and textbox to user
            while (_binningWorker0.IsBusy)
            {
                if (_showActivityOfBinningProgram)
                {
                    int value;
                    if (_numberOfSequencesToProcessFromBothFastaAndQualInputFiles != 0)
                    {
                        // Example: 250 of 500 records processed gives (250 / 500) * 100 = 50. The
                        // cast to double keeps integer division from producing 0.
                        value =
                            (int)(((double)_numberOfSeqsALreadyProcessed / _numberOfSequencesToProcessFromBothFastaAndQualInputFiles) * 100);

                    }
                    else
                    {
                        // When both files have no '>' lines there is no denominator, so the bar is
                        // shown as full.
                        value = 100;
                    }
                    SetAnyProgressBar(progressBarBinningOfFastaQualFiles, value);
                    string strTotal = formatNumber(_numberOfSequencesToProcessFromBothFastaAndQualInputFiles);
                    SetAnyText(textBoxMessagesBinningProgressBar, formatNumber(_numberOfSeqsALreadyProcessed)
                                                + " sequences already processed - " + value + "% of " + strTotal);
                    // A short pause between updates, so the window and the worker's Invoke calls
                    // are served promptly.
                    Thread.Sleep(100);
                }
                Application.DoEvents(); // this should not be needed, but it makes it work significantly better!!!!!!!!!
            }
            _showActivityOfBinningProgram = false;
        }

        /// <summary> 
        /// Runs on form load, sets all backgroundworker definitions. 
        /// DoWork is the function that will run when BackgroundWorker.RunAsync is called (in RunClick function)  
        /// </summary>
        private void Form1Load(object sender, EventArgs e)
        {
            // DoWork and RunWorkerCompleted must be wired before the first Run click calls
            // RunWorkerAsync.
            _binningWorker0 = new BackgroundWorker
            {
                WorkerSupportsCancellation = true
            };
            _binningWorker0.DoWork += ChekTheFastaAndQualFilesChosenByTheUser;
            _binningWorker0.RunWorkerCompleted += WorkerRunWorkerCompleted0;
            _worker1.RunWorkerCompleted += WorkerRunWorkerCompleted0;
            _worker1.WorkerReportsProgress = false;
        }

        /// <summary>
        /// Runs when file > EXIT selected
        /// </summary>
        private void exitToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }
        /// <summary> Shows About Window from Help clicked</summary>
        private void aboutCheckFastaQualFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox1 about = new AboutBox1();
            about.ShowDialog();
        }

        /// <summary> shows help window when Help >> help clicked</summary>
        private void helpToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Shown modeless, so each click opens another help window.
            HelpForm helpwindow = new HelpForm();
            helpwindow.Show();
        }
        #endregion EventHandlers
        #region methods
        /// <summary>
        /// Load fastafile entirely into memory in the Dictionary _dictionaryWithLinesFromFastaFile
        /// </summary>
        /// <param name="fileName"></param>
        private void LoadFastaFile(string fileName)
        {
            // Resets the counter that the progress loop reads; the qual pass adds to it without
            // resetting it.
            _numberOfSeqsALreadyProcessed = 0;
            _numberOfSequencesProcessedForInputFastaFile = 0;

            long totallinecount = 0;
            long totalsequencecount = 0;
            // Both dictionaries are cleared, so a second run starts from the newly chosen file
            // only.
            _dictionaryWithLinesFromFastaFile.Clear();
            _dictionaryWithDuplicatedFastaHeadersToBeRemoved.Clear();
            using var reader = new StreamReader(fileName);
            string readline;
            string firstline = "";
            var secondlinesb = new StringBuilder();
            // A record runs from one '>' line to the next, and its sequence is handed over when
            // the next header arrives or the file ends. Lines before the first header collect
            // under an empty header, which ProcessAfastaRead ignores, and are then cleared.
            while ((readline = reader.ReadLine()) != null)
            {
                totallinecount++;
                if (readline.StartsWith(">"))
                {
                    //we reached a new sequence, thus
                    //process the sequence we just finished parsing
                    totalsequencecount++;
                    ProcessAfastaRead(firstline, secondlinesb);
                    firstline = readline;
                    secondlinesb.Clear();
                }
                else
                {
                    //capitalize gene..other programs downstream may want this
                    secondlinesb.Append(readline.ToUpper());
                }
            }
            reader.Close();
            //process the last bit because there is no new entry.
            ProcessAfastaRead(firstline, secondlinesb);
            // Sums the extra copies: headers seen 3 times and 2 times contribute 2 + 1 = 3.
            _numberOfDuplicates = _dictionaryWithDuplicatedFastaHeadersToBeRemoved.Keys.Sum(t => _dictionaryWithDuplicatedFastaHeadersToBeRemoved[t]);
            AppendTextToAnyTextBox(textBoxBinFastaAndQual, "\tNumber of lines read: " + formatNumber(totallinecount));
            AppendTextToAnyTextBox(textBoxBinFastaAndQual, "\tNumber of fasta sequences read: " + formatNumber(totalsequencecount));
            AppendTextToAnyTextBox(textBoxBinFastaAndQual, "\tNumber of fasta sequences loaded in memory: " + formatNumber(_dictionaryWithLinesFromFastaFile.Count));
        }

        /// <summary>
        /// Checks the length's of the two sequences: if they are different, it filters both. If they are the same, it saves them
        /// into the output.
        /// </summary>
        /// <param name="qualFileName"></param>
        /// <param name="fastaFileName"></param>
        private void CheckQualFileVersusFastaFile(string qualFileName, string fastaFileName)
        {
            if (_dictionaryWithLinesFromFastaFile == null)
            {
                return;
            }
            //Initiallize numbers to zero
            _numberOfSequencesProcessedForInputQualFile = 0;
            _numberOfQualHeadersWithFastaHeader = 0;
            _numberOfQualSequencesRemovedFromQualFileBecauseTheirHeadersHaveNoFastaHeader = 0;
            _numberOfSequencesRemovedFromFastaAndQualFiles = 0;
            _numberOfSequencesRemovedFromFastaAndQualFilesBecauseOfLength = 0;
            _numberOfSequencesWrittenToOutputFastaAndQualFiles = 0;
            _numberOfFastaSequencesWnoQualSequencesWrittenToOutputFastaFile = 0;
            long totallinecount = 0;
            long totalsequencecount = 0;
            using var reader = new StreamReader(qualFileName);
            // Output names are built by appending to the full input path, and StreamWriter
            // overwrites any existing file with the same name.
            _outputFastaFileName = fastaFileName + OUT;
            _outputQualFileName = qualFileName + OUT;
            using var fastaoutputfilesw = new StreamWriter(_outputFastaFileName);
            using var qualoutputfilesw = new StreamWriter(_outputQualFileName);
            _removedLinesFromFastaFileName = fastaFileName + "_REMOVED_LINES_FROM" + FASTA;
            _removedLinesFromQualFileName = qualFileName + "_REMOVED_LINES_FROM" + QUAL;
            using var removedlinesfromfastafilesw = new StreamWriter(_removedLinesFromFastaFileName);
            using var removedlinesfromqualfilesw = new StreamWriter(_removedLinesFromQualFileName);
            //************************
            string readline;
            string firstline = "";
            var secondlinesb = new StringBuilder();
            // Uses the same record framing as LoadFastaFile. Each finished qual record is paired
            // against the dictionary and written out at once, so only one qual record is held in
            // memory at a time.
            while ((readline = reader.ReadLine()) != null)
            {
                totallinecount++;
                if (readline.StartsWith(">"))
                {
                    //we reached a new sequence, thus
                    //process the sequence we just finished parsing
                    totalsequencecount++;
                    ProcessAqualRead(firstline, secondlinesb, fastaoutputfilesw,
                                     qualoutputfilesw, removedlinesfromfastafilesw, removedlinesfromqualfilesw);
                    firstline = readline;
                    secondlinesb.Clear();
                }
                else
                {
                    // Qual text is upper-cased like fasta text, which leaves digits unchanged. The
                    // lines of one record are joined by the separator that _sep splits on.
                    if (secondlinesb.Length > 0)
                    {
                        secondlinesb.Append(_sep[0]);
                    }
                    secondlinesb.Append(readline.ToUpper());
                }
            }
            reader.Close();
            //process the last bit because there is no new entry.
            ProcessAqualRead(firstline, secondlinesb, fastaoutputfilesw, qualoutputfilesw,
                                     removedlinesfromfastafilesw, removedlinesfromqualfilesw);
            // The qual and removed-lines writers are closed here. The fasta writer stays open,
            // because unpaired fasta records are appended to it below.
            qualoutputfilesw.Close();
            removedlinesfromfastafilesw.Close();
            removedlinesfromqualfilesw.Close();
            // The designer sets this box checked and hidden. When it is checked, unpaired fasta
            // records follow the paired ones in the fasta .out file.
            if (cb_outputFastaSequencesWnoQualSequence.Checked)
            {
                // Duplicated headers with a negative count were paired and kept in the dictionary
                // by ProcessAqualRead. Removing them leaves only headers never met in the qual
                // file, including duplicated headers whose count is still positive.
                foreach (var duplicatedHeader in _dictionaryWithDuplicatedFastaHeadersToBeRemoved.Keys)
                {
                    var times = _dictionaryWithDuplicatedFastaHeadersToBeRemoved[duplicatedHeader];
                    if (times < 0) // that is this is a clone that was removed and thus should be removed before I do the next step
                    {
                        _dictionaryWithLinesFromFastaFile.Remove(duplicatedHeader);
                    }
                }
                // What is left are the fasta records that no qual record paired.
                if (_dictionaryWithLinesFromFastaFile.Count > 0)
                {
                    foreach (var headerinfasta in _dictionaryWithLinesFromFastaFile.Keys)
                    {
                        var sequenceinfasta = _dictionaryWithLinesFromFastaFile[headerinfasta];
                        fastaoutputfilesw.WriteLine(headerinfasta + Environment.NewLine + sequenceinfasta);
                        _numberOfFastaSequencesWnoQualSequencesWrittenToOutputFastaFile += 1;
                    }
                }
            }
            fastaoutputfilesw.Close();
            AppendTextToAnyTextBox(textBoxBinFastaAndQual, "\tNumber of lines read: " + formatNumber(totallinecount));
            AppendTextToAnyTextBox(textBoxBinFastaAndQual, "\tNumber of sequences read: " + formatNumber(totalsequencecount));
        }


        /// <summary> Sets the text of any textbox, on the UI thread if needed </summary>
        public void SetAnyText(TextBox T, string value)
        {
            // When called from the worker, InvokeRequired is true, so the call is re-run on the UI
            // thread through the delegate; Invoke blocks until it completes.
            if (T.InvokeRequired)
            {
                var thisLabel = new SetTextDelegateAll(SetAnyText);
                Invoke(thisLabel, T, value);
            }
            else
            {
                T.Text = value;
            }
        }

        public void AppendTextToAnyTextBox(TextBox T, string value)
        {
            if (T.InvokeRequired)
            {
                var thisLabel = new SetTextDelegateAll(AppendTextToAnyTextBox);
                Invoke(thisLabel, T, value);
            }
            else
            {
                // Each message is followed by a dashed separator line.
                T.AppendText(value + Environment.NewLine +
                             "------------------------------------------------------" + Environment.NewLine);
            }
        }

        /// <summary> Passes in the progressbar and the new value to update it with. Such as after an event is over</summary>
        public void SetAnyProgressBar(ProgressBar p, int value)
        {
            // Values outside 1..100 are dropped, so 0 leaves the bar where it is instead of
            // emptying it. InvokeRequired is checked on the form rather than on p.
            if ((value > 0) && (value <= 100))
            {
                if (InvokeRequired)
                {
                    var thisLabel = new SetPBDelegateAll(SetAnyProgressBar);
                    Invoke(thisLabel, p, value);
                }
                else
                {
                    p.Value = value;
                }
            }
        }
        #endregion methods
    }
}
