/*
 * Per-record logic behind the fasta/qual check, plus file cleanup and reporting. During the fasta
 * load, ProcessAfastaRead fills the header dictionary and a duplicate tally. ProcessAqualRead then
 * pairs each qual record against that dictionary: matched pairs go to the .out writers, rejected
 * records go to the removed-lines writers, and handled headers are removed so that only unpaired
 * fasta remains. After both passes, ComputeMisMatches turns the counters into flags, the delete
 * helpers drop empty or unneeded files, and InformTheUSer prints a warning for each nonzero
 * counter. The counting pass and both record passes all treat a line starting with '>' as a record
 * header.
 */
using System;
using System.Text;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
namespace CheckFastaQualFiles
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Stores one finished fasta record. An empty header, the placeholder before the first
        /// '&gt;' line, is skipped and not counted. A repeated header keeps the first sequence and
        /// only raises its duplicate tally: headers A, A, A give one entry and a tally of 2, and
        /// the later sequences are discarded.
        /// </summary>
        private void ProcessAfastaRead(string header, StringBuilder secondlinesb)
        {
            if (header != String.Empty)
            {
                var sequence = secondlinesb.ToString();
                //If dictionary does not contain processed.Header, then add it (and its sequence to HashTable
                if (!_dictionaryWithLinesFromFastaFile.ContainsKey(header))
                {
                    _dictionaryWithLinesFromFastaFile.Add(header, sequence);
                }
                else
                {
                    if (!_dictionaryWithDuplicatedFastaHeadersToBeRemoved.ContainsKey(header))
                    {
                        _dictionaryWithDuplicatedFastaHeadersToBeRemoved.Add(header, 1); // one equals once so far
                    }
                    else
                    {
                        _dictionaryWithDuplicatedFastaHeadersToBeRemoved[header]++;
                    }
                }
                // Counted for every non-empty header, duplicates included, so this matches the
                // number of '>' lines.
                _numberOfSeqsALreadyProcessed++;
                _numberOfSequencesProcessedForInputFastaFile++;
            }
        }
        /// <summary>
        /// Pairs one qual record with the fasta record that has the same header and routes both. If
        /// there is no fasta header, the qual record alone goes to the removed qual file. If it
        /// repeats a duplicated header that was already paired, both records go to the removed
        /// files. Otherwise the pair is kept when the qual value count equals the base count and
        /// the record is not empty; if not, both are removed as a length mismatch.
        /// </summary>
        private void ProcessAqualRead(string header, StringBuilder secondlinesb, StreamWriter swFastaFile, StreamWriter swQualFile,StreamWriter swRemovedLinesFromFastaFile,StreamWriter swRemovedLinesFromQualFile)
        {
            // The empty placeholder header that precedes the first '>' line is ignored and not
            // counted.
            if (header == String.Empty)
            {
                return;
            }
            _numberOfSeqsALreadyProcessed++;
            _numberOfSequencesProcessedForInputQualFile++;

            var qualValuesInLine = secondlinesb.ToString();
            // This branch is also taken by a second qual record for a non-duplicated header,
            // because handling the first one removed that header from the dictionary below.
            if (!_dictionaryWithLinesFromFastaFile.ContainsKey(header)) // qual sequence without its corresponding fasta sequence
            {
                swRemovedLinesFromQualFile.WriteLine(header + Environment.NewLine + qualValuesInLine); // non header match, we do not need it
                _numberOfQualSequencesRemovedFromQualFileBecauseTheirHeadersHaveNoFastaHeader++;               
            }
            else
            {
                _numberOfQualHeadersWithFastaHeader++;
                var dnaSequenceInLine = _dictionaryWithLinesFromFastaFile[header];
                var isAduplicate = false;
                if (_dictionaryWithDuplicatedFastaHeadersToBeRemoved.ContainsKey(header))
                {
                    isAduplicate = true;
                    var count = _dictionaryWithDuplicatedFastaHeadersToBeRemoved[header];
                    if (count < 0) // clone to be removed, the first one of its group has already been processed
                    {
                        // The fasta text written here is the first stored sequence for the header,
                        // since later fasta copies were never kept.
                        swRemovedLinesFromFastaFile.WriteLine(header + Environment.NewLine + dnaSequenceInLine);
                        swRemovedLinesFromQualFile.WriteLine(header + Environment.NewLine + qualValuesInLine);
                        _numberOfSequencesRemovedFromFastaAndQualFiles++;
                        return;
                    }
                    else
                    {
                        // First qual match of a duplicated header: negating the tally (2 becomes
                        // -2) marks it as paired, while the entry stays in the dictionary for
                        // later repeats to find. Tallies start at 1 and are only incremented or
                        // negated, so a zero is reported as an error.
                        if (count > 0)
                        {
                            _dictionaryWithDuplicatedFastaHeadersToBeRemoved[header] = -1 * count;
                        }
                        else
                        {
                            MessageBox.Show("ERROR in the handling of duplicated headerscount = " + count + Environment.NewLine + " must be > 0");   
                        }
                    }

                }
                // Tokens that are not whole numbers from 0 to 255 are not counted: 30 x 300 12
                // counts 2.
                var numberOfQualValues = CountNumberOfValuesInQualLine(qualValuesInLine);
                // Example: bases ACGT with qual values 30 31 32 33 give 4 == 4 and are kept; with
                // 30 31 32 they give 3 != 4 and are removed. The second test also counts a qual
                // text that is identical to the sequence as a match.
                var lengthsMatch = (numberOfQualValues == dnaSequenceInLine.Length) || (qualValuesInLine == dnaSequenceInLine);
                // An empty sequence with an empty qual text passes the length test (0 == 0), so
                // this check is what sends that pair to the removed files.
                var bothEmpty = (numberOfQualValues == 0) && (qualValuesInLine == String.Empty);
                if (lengthsMatch && !bothEmpty)
                {
                    swFastaFile.WriteLine(header + Environment.NewLine + dnaSequenceInLine);
                    swQualFile.WriteLine(header + Environment.NewLine + qualValuesInLine);
                    _numberOfSequencesWrittenToOutputFastaAndQualFiles++;

                }
                else // remove the mismatched (or empty) sequences
                {
                    swRemovedLinesFromFastaFile.WriteLine(header + Environment.NewLine + dnaSequenceInLine);
                    swRemovedLinesFromQualFile.WriteLine(header + Environment.NewLine + qualValuesInLine);
                    _numberOfSequencesRemovedFromFastaAndQualFiles++;
                    _numberOfSequencesRemovedFromFastaAndQualFilesBecauseOfLength++;
                }
                // A non-duplicated header leaves the dictionary once it is handled, whether kept
                // or removed, so whatever is left is unpaired. Duplicated headers stay, so that
                // their repeats reach the negative-tally branch.
                if (!isAduplicate)
                {
                    _dictionaryWithLinesFromFastaFile.Remove(header);
                }

            }
        }
        
        /// <summary>
        /// Called after the qual pass has closed its writers, so the file lengths checked are
        /// final. All four output files are covered: both .out files and both removed-lines files.
        /// </summary>
        private void DeleteTemporaryFilesIfEmpty()
        {
            DeleteTemporaryFileIfEmpty(_outputQualFileName);
            DeleteTemporaryFileIfEmpty(_outputFastaFileName);
            DeleteTemporaryFileIfEmpty(_removedLinesFromFastaFileName);
            DeleteTemporaryFileIfEmpty(_removedLinesFromQualFileName);
        }
        /// <summary>
        /// A missing file is skipped. A failure to delete is shown in a message, and the run
        /// continues.
        /// </summary>
        private void DeleteTemporaryFileIfEmpty(string fileName)
        {
            try
            {
                if (File.Exists(fileName))
                {
                    if (new FileInfo(fileName).Length == 0)
                    {
                        File.Delete(fileName);
                    }
                }
            }
            catch (Exception t)
            {
                MessageBox.Show(@"Empty temporary file could not be deleted (if you would, please delete it) "
                                + Environment.NewLine + t.Message);
            }
        }
        /// <summary>
        /// Deletes regardless of size. In this code it is called only for the two .out files on the
        /// no-mismatch path.
        /// </summary>
        private void DeleteTemporaryOutFile(string fileName)
        {
            try
            {
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
            }
            catch (Exception t)
            {
                MessageBox.Show(@"Temporary file " + fileName + @"could not be deleted (if you would, please delete it)."
                                + Environment.NewLine + t.Message);
            }
        }
        /// <summary>
        /// Prints one warning block for each nonzero counter, then the totals for each .out file
        /// that still exists. An .out file is missing here only if it was zero bytes long and
        /// deleted by DeleteTemporaryFilesIfEmpty.
        /// </summary>
        private void InformTheUSer()
        {
            if (_missingCount != 0)
            {
                // Positive means more fasta records than qual records.
                if (_missingCount > 0)
                {
                    AppendTextToAnyTextBox(textBoxBinFastaAndQual, "\t ==>  WARNING: " + Environment.NewLine +
                        "\t\t ==> There are " + formatNumber(_numberOfSequencesInFastaFile) + " fasta sequence(s) in " + _fastaFileName + Environment.NewLine +
                        "\t\t ==> BUT only " + formatNumber(_numberOfSequencesInQualFile) + " qual sequence(s) in " + _qualFileName
                        );
                }
                else
                {
                    AppendTextToAnyTextBox(textBoxBinFastaAndQual, "\t ==>  WARNING: " + Environment.NewLine +
                        "\t\t ==> There are " + formatNumber(_numberOfSequencesInQualFile) + " qual sequence(s) in " + _qualFileName + Environment.NewLine +
                        "\t\t ==> BUT only " + formatNumber(_numberOfSequencesInFastaFile) + " fasta sequence(s) in " + _fastaFileName
                        );
                }
            }

            // Covers both kinds of removed pairs: repeats of a duplicated header and length
            // mismatches. The length count is reported as a subset of this total.
            if (_numberOfSequencesRemovedFromFastaAndQualFiles != 0)
            {
                var stringLengthIssues = string.Empty;
                if (_numberOfSequencesRemovedFromFastaAndQualFilesBecauseOfLength > 0)
                {
                    stringLengthIssues = "\t\t ====> This includes " + formatNumber(_numberOfSequencesRemovedFromFastaAndQualFilesBecauseOfLength) + " fasta AND qual sequence(s) removed because of length issues (see below)";
                }
                AppendTextToAnyTextBox(textBoxBinFastaAndQual, "\t ==>  WARNIG: Fasta and Qual SEQUENCE(s) REMOVED: " + Environment.NewLine +
                                                               "\t\t ====> TOTAL number of (pairs of) fasta AND qual sequence(s) removed: " + formatNumber(_numberOfSequencesRemovedFromFastaAndQualFiles) + Environment.NewLine +
                                                               stringLengthIssues + Environment.NewLine +
                                                               "\t\t Written to: " + Environment.NewLine + "\t\t ==> " + _removedLinesFromFastaFileName + Environment.NewLine + "\t\t ==> " +
                                                               _removedLinesFromQualFileName + Environment.NewLine +
                                                               "\t\t[A corresponding pair of fasta and qual sequences are removed IF: " + Environment.NewLine +
                                                               "\t\t\tnumber of DNA bases != number of qual values OR " + Environment.NewLine +
                                                               "\t\t\tnumber of qual values and of DNA bases are both equal to zero OR"+ Environment.NewLine +
                                                               "\t\t\theader (line with '>') is not unique; i.e., it's duplicated " + Environment.NewLine +
                                                               "\t\t\t[In a group of duplicated qual (fasta) sequences ONLY the first qual (and its corresponding fasta) sequence from the input file(s) is kept, the rest are removed]]" + Environment.NewLine +
                                                               "\t\t ==> "
                                                               );
            }

            if (_numberOfQualSequencesRemovedFromQualFileBecauseTheirHeadersHaveNoFastaHeader != 0)
            {
                AppendTextToAnyTextBox(textBoxBinFastaAndQual, "\t ==>  WARNING: Qual SEQUENCE(s) REMOVED: " + Environment.NewLine +
                                                               "\t\t ==> " + formatNumber(_numberOfQualSequencesRemovedFromQualFileBecauseTheirHeadersHaveNoFastaHeader) + " qual sequence-header(s) with NO fasta sequence-header" + Environment.NewLine +
                                                               "\t\t They were removed and written to: " + Environment.NewLine + "\t\t ==> " + _removedLinesFromQualFileName + Environment.NewLine + "\t\t ==> "
                                                               );
            }

            if (_numberOfDuplicates != 0)
            {
                AppendTextToAnyTextBox(textBoxBinFastaAndQual, "\t ==>  WARNING: " + formatNumber(_numberOfDuplicates) + " repeated fasta sequence(s) removed" + Environment.NewLine +
                                                               "\t =======>>: A fasta sequence is repeated if there is another fasta sequence with the same description line (the line beginning with a '>')" 
                                                               );
            }
            if (_numberOfFastaSequencesWnoQualSequencesWrittenToOutputFastaFile > 0)
            {
                AppendTextToAnyTextBox(textBoxBinFastaAndQual, "\t ==>  WARNING: " + Environment.NewLine +
                                                               "\t\t ==> There are " + formatNumber(_numberOfFastaSequencesWnoQualSequencesWrittenToOutputFastaFile) + " fasta sequence-headers (lines starting with '>' ) without a corresponding qual sequence-header " + Environment.NewLine +
                                                               "\t\t ==> They were written at the end of " + _outputFastaFileName 
                    );
            }

            if (File.Exists(_outputFastaFileName))
            {

                // The fasta total adds the unpaired records appended at the end of the file to the
                // pairs written.
                AppendTextToAnyTextBox(textBoxBinFastaAndQual, "\t ==> TOTAL for FASTA sequences:" + Environment.NewLine +
                       "\t\t ==> " + formatNumber(_numberOfSequencesWrittenToOutputFastaAndQualFiles + _numberOfFastaSequencesWnoQualSequencesWrittenToOutputFastaFile) + " fasta sequences written to: " + Environment.NewLine +
                       "\t\t ==> " + _outputFastaFileName + Environment.NewLine + Environment.NewLine +
                       "\t\t ====> YOU MAY WANT TO USE THIS OUTPUT file <====");
            }
            if (File.Exists(_outputQualFileName))
            {

                AppendTextToAnyTextBox(textBoxBinFastaAndQual, "\t ==> TOTAL for QUAL sequences:" + Environment.NewLine +
                       "\t\t ==> " + formatNumber(_numberOfSequencesWrittenToOutputFastaAndQualFiles) + " qual sequences written to: " + Environment.NewLine +
                                                               "\t\t ==> " + _outputQualFileName + Environment.NewLine + Environment.NewLine +
                                                               "\t\t ====> YOU MAY WANT TO USE THIS OUTPUT file <====");
            }
        }
        /// <summary>Gets a count of the number of sequences in a file</summary>
        private long GetNumberOfSequencesToProcess(string inputFileName)
        {
            // First read: counts lines starting with '>' without parsing records. These counts set
            // the progress denominator and are later compared with the record counts from the
            // second read.
            using (StreamReader sr = new StreamReader(inputFileName))
            {
                long numberOfSequences = 0;
                string read;
                while ((read = sr.ReadLine()) != null)
                {
                    if (read.StartsWith(">"))
                    {
                        numberOfSequences = numberOfSequences + 1;
                    }
                }
                return numberOfSequences;
            }
        }

        /// <summary>Formats the numbers to be presented.</summary>
        private string formatNumber(long number)
        {
            // The #,# pattern prints nothing for zero, hence the "0" fallback; 1234567 becomes
            // 1,234,567, using the current culture's group separator.
            var strToDisplay = string.Format("{0:#,#}", number);
            if (string.IsNullOrEmpty(strToDisplay))
            {
                return "0";
            }
            return strToDisplay;
        }

        private int CountNumberOfValuesInQualLine(string value)
        {
            // Empty entries are dropped, so runs of spaces add no tokens. Only tokens that parse
            // as a byte are kept, and only their number is returned.
            var qualValueTexts = value.Split(_sep, StringSplitOptions.RemoveEmptyEntries);
            List<byte> values = new List<byte>();
            foreach (string s in qualValueTexts)
            {
                byte result;
                if (Byte.TryParse(s, out result))
                {
                    values.Add(result);
                }
            }
            return values.Count;
        }
        private void ComputeMisMatches()
        {
            // Example: 10 fasta and 8 qual records give 2, reported as 2 qual records possibly
            // missing; 8 and 11 give -3, shown as 3 possibly missing fasta records.
            _missingCount = _numberOfSequencesInFastaFile - _numberOfSequencesInQualFile;
            if (_missingCount != 0)
            {
                if (_missingCount > 0)
                {
                    MessageBox.Show(formatNumber(_missingCount) + " qual sequence(s) may be missing in " + _qualFileName + Environment.NewLine +
                                    "Please see the WARNING on the application's textbox for more details");
                }
                else
                {
                    MessageBox.Show(formatNumber((-1) * _missingCount) + " fasta sequence(s) may be  missing in " + _fastaFileName + Environment.NewLine +
                                    "Please see the WARNING on the application's textbox for more details");


                }

            }

            // A removed pair sets both removal flags, while a qual-only removal sets just the qual
            // flag. These flags and _missingCount decide between the all-clear banner and
            // InformTheUSer.
            _qualLinesWereRemoved = _numberOfQualSequencesRemovedFromQualFileBecauseTheirHeadersHaveNoFastaHeader != 0 || _numberOfSequencesRemovedFromFastaAndQualFiles != 0;
            _fastaLinesWereRemoved = (_numberOfSequencesRemovedFromFastaAndQualFiles != 0);
            _fastaLinesWereAdded = (_numberOfFastaSequencesWnoQualSequencesWrittenToOutputFastaFile != 0);
        }
        


    }
}
