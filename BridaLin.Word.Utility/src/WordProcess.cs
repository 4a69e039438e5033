/*
 * Finds, records and later kills the Word processes this program starts, and closes open Word
 * documents. A caller sets timeStart and timeEnd around starting Word. WordProcessInit then picks
 * the WinWord process whose start time falls in that window, keeps it for Dispose to kill, and
 * appends the window to Process.txt. A later ClearLastProcess call uses the recorded windows to
 * kill leftover WinWord processes, then deletes the file. CloseWord works apart from this, through
 * a running Word instance.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.Runtime.InteropServices;
using Aspose.Words;
using Microsoft.Office.Interop.Word;
using Application = Microsoft.Office.Interop.Word.Application;

using BridaLin.ViewModel;
using BridaLin.Common.Utility;

namespace BridaLin.Word.Utility
{
    public class WordProcess
    {
        /// <summary>
        /// Holds an empty Process until WordProcessInit assigns a match, so Dispose has nothing to
        /// end before then.
        /// </summary>
        public Process wordProc = new Process();
        public DateTime timeEnd = DateTime.Now;
        /// <summary>
        /// WordProcessInit matches only if timeStart and timeEnd enclose Word's launch. Both
        /// default to construction time, which leaves an almost empty window.
        /// </summary>
        public DateTime timeStart = DateTime.Now;
        /// <summary>
        /// All instances and runs share this one log file in the application base directory.
        /// </summary>
        private static string txtPath
        {
            get
            {
                return System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory,"Process.txt");
            }
        }

        public WordProcess()
        {
            
        }

        public bool WordProcessInit()
        {
            try
            { 
                Process[] myProc = Process.GetProcessesByName("WinWord");
                foreach (Process tempWordProc in myProc)
                {
                    DateTime procStart;
                    // StartTime can throw, for example for processes the caller may not inspect,
                    // so such processes are skipped instead of failing the scan.
                    try
                    {
                        procStart = tempWordProc.StartTime;
                    }
                    catch (Exception)
                    {
                        continue;
                    }
                    // Only the first match is kept. With a window of 10:00:00 to 10:00:05, a
                    // WinWord started at 10:00:02 is taken.
                    if (procStart >= timeStart && procStart <= timeEnd)
                    {
                        wordProc = tempWordProc;
                        // The logged window is widened by three seconds on each side, because
                        // ToString drops sub-second precision. For example, 10:00:00|10:00:05 is
                        // stored as 09:59:57|10:00:08.
                        string writeString = timeStart.AddSeconds(-3).ToString() + "|" + timeEnd.AddSeconds(3).ToString() + System.Environment.NewLine;
                        Write(writeString);
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Kills every WinWord process started inside any recorded window, then deletes the log so
        /// the windows are not matched again.
        /// </summary>
        public static void ClearLastProcess()
        {
            try
            {
                if (!System.IO.File.Exists(txtPath))
                    return;
                using (System.IO.StreamReader aStreamReader = new System.IO.StreamReader(txtPath, System.Text.Encoding.Default))
                {
                    string text;
                    while ((text = aStreamReader.ReadLine()) != null)
                    {
                        string[] lineParams = text.Trim().Split('|');
                        Process[] myProc = Process.GetProcessesByName("WinWord");
                        foreach (Process tempWordProc in myProc)
                        {
                            DateTime as_startTime, as_endTime;
                            // A line whose parts do not both parse as dates kills nothing.
                            if (DateTime.TryParse(lineParams[0], out as_startTime) && DateTime.TryParse(lineParams[1], out as_endTime))
                            {
                                if (tempWordProc.StartTime >= as_startTime && tempWordProc.StartTime <= as_endTime)
                                {
                                    tempWordProc.Kill();
                                }
                            }
                        }
                    }
                    aStreamReader.Close();
                    aStreamReader.Dispose();
                }

                // This runs only if every line was handled; if a Kill throws, the catch logs it
                // and the file stays for a later retry.
                System.IO.File.Delete(txtPath);
            }
            catch(Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }

        public void Write(string text)
        {
            // Opens in append mode, so each tracked launch adds one line.
            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(txtPath, true))
            {
                sw.Write(text);
            }
        }

        /// <summary>
        /// Failures such as an already exited or never assigned process are ignored.
        /// </summary>
        public void Dispose()
        {
            try
            {
                wordProc.Kill();
            }
            catch (Exception ex)
            {

            }
        }

        public static bool CloseWord(string osPath)
        {
            try
            { 
                // Throws when no Word instance is running, which makes the method return false.
                Microsoft.Office.Interop.Word.Application application = (Microsoft.Office.Interop.Word.Application)Marshal.GetActiveObject("Word.Application");
                if (application == null)
                    return true;
                foreach (Microsoft.Office.Interop.Word.Document doc in application.Documents)
                {
                    // The path comparison ignores case, and only the first matching document is
                    // closed.
                    if (doc.FullName.ToLower() == osPath.ToLower())
                    {
                        object saveOptions = Microsoft.Office.Interop.Word.WdSaveOptions.wdDoNotSaveChanges;
                        object originalFormat = Microsoft.Office.Interop.Word.WdOriginalFormat.wdWordDocument;
                        object routeDocument = false;
                        doc.Close(ref saveOptions, ref originalFormat, ref routeDocument);
                        return true;
                    }
                }
                // Returns true even when no open document matched.
                return true;
            }
            catch
            {
                return false;
            }

        }
    }
}
