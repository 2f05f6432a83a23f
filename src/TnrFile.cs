/*
 * Loads and saves a tuner's settings as a text file of key=value lines. Read creates a file tuner
 * through TunerManager and hands each line to Tuner.ReadTnrLine. Write puts two heading lines and
 * a blank line first, then the tuner's status and channel lines. Both set the tuner's FilePath
 * only when the whole operation succeeded; on an exception they log through THForm.Debug and
 * return false.
 */
using System;
using System.IO;
using System.Diagnostics;

namespace ZalbeTra.TunerHelper {
    public class TnrFile
    {
        public const string TNR_FILE_HEADING1 = "ZalbeTra Tuner Helper Control File";
        public const string TNR_FILE_HEADING2 = "All Rights Reserved 2002-2011";

        public TnrFile()
        {
        }

        public bool Read(string fileName)
        {
            if(fileName == string.Empty)
            {
                return false;
            }

            Tuner tuner = TunerManager.CreateFileTuner();

            // The name is the text after the last backslash; with no backslash LastIndexOf gives
            // -1 and the whole path is used.
            int i = fileName.LastIndexOf('\\');
            tuner.Name = fileName.Substring(i + 1);

            FileStream fs = null;
            StreamReader sr = null;

            bool ok = false;

            try
            {
                fs = new FileStream(fileName, 
                    FileMode.Open, 
                    FileAccess.Read, 
                    FileShare.Read);
                sr = new StreamReader(fs);

                while(sr.Peek() >= 0)
                {
                    string line = sr.ReadLine();
                    // Lines without = (the headings and blank lines) are skipped. The key ends at
                    // the first =, so a value may itself contain =: A=B=C gives key A and value
                    // B=C.
                    i = line.IndexOf('=');
                    if(i > -1)
                    {
                        string key = line.Substring(0, i);
                        string val = line.Substring(i+1);
                        // The result is not checked, so unknown keys are passed over. An exception
                        // thrown while parsing ends the read and leaves FilePath unset.
                        tuner.ReadTnrLine(key, val);
                    }
                }
                tuner.FilePath = fileName;
                ok = true;
            }
            catch(Exception ex)
            {
                THForm.Debug("TnrFile.Read() error: " + ex.Message);
            }
            finally
            {
                if(sr != null)
                {
                    sr.Close();
                }
                if(fs != null)
                {
                    fs.Close();
                }
            }

            return ok;
        }

        public bool Write(Tuner tuner, string fileName)
        {
            if(tuner == null || fileName == string.Empty)
            {
                return false;
            }

            FileStream fs = null;
            StreamWriter sw = null;

            bool ok = false;

            try
            {
                // FileMode.Create truncates an existing file, and FileShare.None keeps others from
                // opening it during the write.
                fs = new FileStream(fileName, 
                    FileMode.Create, 
                    FileAccess.Write, 
                    FileShare.None);
                sw = new StreamWriter(fs);

                sw.WriteLine(TNR_FILE_HEADING1);
                sw.WriteLine(TNR_FILE_HEADING2);
                sw.WriteLine();
                tuner.WriteStatus(sw);
                tuner.WriteChannelsAndLabels(sw);
                sw.WriteLine();
                // Closed here, so that a failed flush (a full disk) fails the write before
                // FilePath is set; the closes below then do nothing.
                sw.Close();

                tuner.FilePath = fileName;
                ok = true;
            }
            catch(Exception ex)
            {
                THForm.Debug("TnrFile.Write() error: " + ex.Message);
            }
            finally
            {
                if(sw != null)
                {
                    sw.Close();
                }
                if(fs != null)
                {
                    fs.Close();
                }
            }

            return ok;
        }
    }
}
