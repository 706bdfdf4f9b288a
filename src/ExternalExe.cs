/*
 * Starts an external program with an argument string and reports the outcome as text in Result.
 * Run checks that the file exists and starts the process without waiting for it to finish. "OK"
 * therefore means only that Start returned. Any exception from starting is turned into its message
 * instead of being thrown. Disposing the Process object releases the handle, not the program it
 * started. RunNotepad hands a file path straight to Process.Start and neither checks it nor keeps
 * what is returned.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;

namespace ReadRAM
{
    class ExternalExe
    {    
        private string _exePath;
        private string _cmdParams;
        private string _result;

        public ExternalExe(){}
        public ExternalExe(string exe)
        {
            ExePath = exe;
            CmdParams = "";
        }
        public ExternalExe(string exe, string cmdParams)
        {
            ExePath = exe;
            CmdParams = cmdParams;
        }

        public string ExePath
            {
                get { return _exePath; }
                set { _exePath = value; }
            }

        public string CmdParams
            {
                get { return _cmdParams; }
                set { _cmdParams = value; }
            }
        
        public string Result
            {
                get { return _result; }
                private set { _result = value; }
            }
       
        public string Run()
        {
            if (File.Exists(ExePath))
            {
                try
                {
                    using (Process p = new Process())
                    {
                        p.EnableRaisingEvents = false;
                        p.StartInfo.FileName = ExePath;
                        p.StartInfo.Arguments = CmdParams;
                        p.Start();
                        // Set as soon as the process has started; the exit code and output are
                        // never read.
                        Result = "OK";
                    }
                }
                catch (Exception extp)
                {   
                    Result = extp.Message;
                }
            }
            else
            {
                // An empty path and a path that does not exist give different messages.
                if (ExePath != "")
                {
                    Result = "Error! File not found. (" + ExePath + ")";
                }
                else
                {
                    Result = "Error! No file to run.";
                }
                   
            }
            return Result;
        }

        public void RunNotepad(string textFile)
        {
            // Any exception from this launch reaches the caller, unlike in Run.
            System.Diagnostics.Process.Start(textFile);
        }
        
    }
}
