/*
 * Runs the check as a user would. Each test writes a fasta and a qual file into a temporary
 * directory of its own, types their paths into the main window and clicks run. It keeps the report
 * text, the run button's state and the message box texts. The assertions then compare the output
 * files and the files left behind with what the inputs should give.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CheckFastaQualFiles.Tests
{
    /// <summary> The check as a user starts it: both files chosen, then the run button. </summary>
    public class RunTests : IDisposable
    {
        /// <summary>
        /// The GUID gives each test instance a fresh directory, so one test's outputs never meet
        /// another's; Dispose deletes it with all it holds.
        /// </summary>
        private readonly string _directory = Path.Combine(Path.GetTempPath(), "CheckFastaQualFilesTests_" + Guid.NewGuid().ToString("N"));
        private readonly string _fasta;
        private readonly string _qual;
        private readonly List<string> _messages = new List<string>();
        private string _report;
        private bool _runEnabledAfterwards;

        public RunTests()
        {
            Directory.CreateDirectory(_directory);
            _fasta = Path.Combine(_directory, "reads.fasta");
            _qual = Path.Combine(_directory, "reads.qual");
        }

        public void Dispose()
        {
            Directory.Delete(_directory, true);
        }

        /// <summary>
        /// Both path boxes are filled, run is clicked, and the report and button state are read in
        /// the same body on the UI thread; message boxes opened meanwhile are closed and their
        /// texts kept in _messages.
        /// </summary>
        private void Run(string fastaBox, string qualBox)
        {
            Ui.WithForm1(form =>
            {
                Ui.Control<TextBox>(form, "txt_browsefasta").Text = fastaBox;
                Ui.Control<TextBox>(form, "txt_browsequal").Text = qualBox;
                var run = Ui.Control<Button>(form, "btn_run");
                run.PerformClick();
                _report = Ui.Control<TextBox>(form, "textBoxBinFastaAndQual").Text;
                _runEnabledAfterwards = run.Enabled;
            }, Ui.CloseMessageBoxes(_messages));
        }

        private void RunOn(string fasta, string qual)
        {
            File.WriteAllText(_fasta, fasta);
            File.WriteAllText(_qual, qual);
            Run(_fasta, _qual);
        }

        /// <summary>
        /// File names only, sorted, so comparisons do not depend on the order GetFiles returns.
        /// </summary>
        private string[] FilesLeft()
        {
            return Directory.GetFiles(_directory).Select(Path.GetFileName).OrderBy(n => n).ToArray();
        }

        [Fact]
        public void MismatchesAreSplitIntoOutAndRemovedFilesAndCounted()
        {
            // a has 4 bases and 4 values and is kept, upper-cased to ACGT. b has 3 bases and 2
            // values and is removed for length. The second dup is removed as a repeat. onlyfasta
            // has no qual record and is appended to the fasta .out. onlyqual goes only to the
            // removed qual file. So 2 are removed (b, dup), 3 fasta records are written (a, dup,
            // onlyfasta) and 2 qual records are written (a, dup).
            RunOn(">a\nacgt\n>b\nACG\n>dup\nAC\n>dup\nGG\n>onlyfasta\nTTTT\n",
                  ">a\n10 20 30 40\n>b\n10 20\n>dup\n30 30\n>dup\n40 40\n>onlyqual\n1 2 3\n");

            Assert.Equal(">a\nACGT\n>dup\nAC\n>onlyfasta\nTTTT\n", File.ReadAllText(_fasta + ".out"));
            Assert.Equal(">a\n10 20 30 40\n>dup\n30 30\n", File.ReadAllText(_qual + ".out"));
            Assert.Equal(">b\nACG\n>dup\nAC\n", File.ReadAllText(_fasta + "_REMOVED_LINES_FROM.fasta"));
            Assert.Equal(">b\n10 20\n>dup\n40 40\n>onlyqual\n1 2 3\n", File.ReadAllText(_qual + "_REMOVED_LINES_FROM.qual"));
            Assert.Contains("TOTAL number of (pairs of) fasta AND qual sequence(s) removed: 2", _report);
            Assert.Contains("This includes 1 fasta AND qual sequence(s) removed because of length issues", _report);
            Assert.Contains("1 qual sequence-header(s) with NO fasta sequence-header", _report);
            Assert.Contains("1 repeated fasta sequence(s) removed", _report);
            Assert.Contains("There are 1 fasta sequence-headers (lines starting with '>' ) without a corresponding qual sequence-header", _report);
            Assert.Contains("3 fasta sequences written to: ", _report);
            Assert.Contains("2 qual sequences written to: ", _report);
            Assert.Equal(new[] { "Complete" }, _messages);
            Assert.True(_runEnabledAfterwards);
        }

        [Fact]
        public void CleanPairReportsNoMismatchAndLeavesNoOutputFile()
        {
            // Both pairs match in length and no header repeats, so nothing is removed or appended,
            // and both .out files are deleted, leaving only the inputs.
            RunOn(">a\nACGT\n>b\nGG\n", ">a\n10 20 30 40\n>b\n5 6\n");

            Assert.Contains("NO MISMATCHES WERE FOUND", _report);
            Assert.Equal(new[] { "reads.fasta", "reads.qual" }, FilesLeft());
            Assert.Equal(new[] { "Complete" }, _messages);
        }

        [Fact]
        public void QualRecordOnSeveralLinesKeepsItsValuesApart()
        {
            // s1's eight values on two lines come out as one line of eight, matching its eight
            // bases; s2 has 3 bases but 1 value, so both its records go to the removed files.
            RunOn(">s1\nACGTACGT\n>s2\nACG\n", ">s1\n20 30 40 20\n10 10 10 10\n>s2\n10\n");

            Assert.Equal(">s1\n20 30 40 20 10 10 10 10\n", File.ReadAllText(_qual + ".out"));
            Assert.Equal(">s2\n10\n", File.ReadAllText(_qual + "_REMOVED_LINES_FROM.qual"));
            Assert.Equal(">s2\nACG\n", File.ReadAllText(_fasta + "_REMOVED_LINES_FROM.fasta"));
        }

        [Fact]
        public void LockedInputEndsTheRunWithItsErrorInsteadOfComplete()
        {
            File.WriteAllText(_fasta, ">a\nACGT\n");
            File.WriteAllText(_qual, ">a\n10 20 30 40\n");
            // FileShare.None keeps the fasta locked during the run, so reading it fails and the
            // run ends with one error message instead of Complete.
            using (new FileStream(_fasta, FileMode.Open, FileAccess.Read, FileShare.None))
            {
                Run(_fasta, _qual);
            }

            Assert.Single(_messages);
            Assert.StartsWith("The run stopped before it was complete:" + Environment.NewLine, _messages[0]);
            Assert.True(_runEnabledAfterwards);
        }

        [Fact]
        public void EmptyFastaBoxEndsTheRunWithItsMessage()
        {
            File.WriteAllText(_qual, ">a\n10\n");
            // With an empty fasta box the run writes no file and leaves the report empty.
            Run("", _qual);

            Assert.Equal(new[] { "Please Enter a fasta file." }, _messages);
            Assert.Equal(new[] { "reads.qual" }, FilesLeft());
            Assert.Equal("", _report);
        }
    }
}
