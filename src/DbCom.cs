/*
 * Collects connection and read parameters for DBCom.exe and renders them as a command-line string.
 * The constructor keeps each trimmed input only if it has no inner space and validates the
 * protocol. It then rewrites DBCom.cfg with that protocol, so one construction means one config
 * rewrite. The setters change single values between runs. Reading CmdLine or CmdLineComCheck
 * builds the arguments from the current values, appends them to CmdLine.txt in the working folder
 * and returns them, so every read also writes to that file. CmdLineComCheck swaps in a fixed
 * one-record probe in place of the page, address and records values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace ReadRAM
{
    class DbCom
    {
        private string _exePath;
        private string _cmdLine;
        /// <summary>
        /// Captured when the instance is created, so the log path does not follow later changes of
        /// the working directory.
        /// </summary>
        private string _currentFolder = Directory.GetCurrentDirectory();
        private string _cmdLineFile = "CmdLine.txt";
        private string _comCheckFile = "ComCheck.txt";
        private string _protocol = "40";
        /// <summary>
        /// These relative paths are resolved against whatever the working directory is at the
        /// moment of the file call.
        /// </summary>
        private string _cfgFile = @".\DBCom.cfg";
        private string _cfgFileTemp = @".\DBCom.tmp";

        List<string> lstCmdLine = new List<string>();

        string comKey = "-com=", comVal = "";
        string speedKey = "-speed=", speedVal = "";
        string tcpKey = "-tcp=", tcpVal = "";
        string portKey = "-port=", portVal = "";
        string timeoutDelayKey = "-timeoutdelay=", timeoutDelayVal = "1500";
        string waitingDelayKey = "-waitingdelay=", waitingDelayVal = "300";
        string controllerAddressKey = "-controlleraddress=", controllerAddressVal = "";
        string pageKey = "-page=", pageVal = "";
        string firstAddressKey = "-firstaddress=", firstAddressVal = "";
        string recordsKey = "-records=", recordsVal = "";
        string recordsizeKey = "-recordsize=", recordsizeVal = "";
        string outputfileKey = "-outputfile=", outputfileVal = @".\output.txt";
        string cmdKey = "-cmd=", cmdVal = "";
        string silentKey = "-silent=", silentVal = "1";

        public DbCom(string comNum, string ip, string port, string addr, string speed, string waitingDelay, string recSize, string outputFile, string protocol)
        {
            // An input is taken only when its trimmed form contains no space; otherwise the field
            // keeps its default, such as "300" for waitingdelay or ".\output.txt" for the output
            // file.
            if (!comNum.Trim().Contains(' ')) { comVal = comNum.Trim(); }
            // The address goes through the IP setter, so a malformed address is stored as "err".
            if (!ip.Trim().Contains(' ')) { IP = ip.Trim(); }
            if (!port.Trim().Contains(' ')) { portVal = port.Trim(); }
            if (!addr.Trim().Contains(' ')) { controllerAddressVal = addr.Trim(); }
            if (!speed.Trim().Contains(' ')) { speedVal = speed.Trim(); }
            if (!recSize.Trim().Contains(' ')) { recordsizeVal = recSize.Trim(); }
            if (!waitingDelay.Trim().Contains(' ')) { waitingDelayVal = waitingDelay.Trim(); }
            if (!outputFile.Trim().Contains(' ')) { outputfileVal = outputFile.Trim(); }
            // SetProtocol throws ArgumentException on an invalid protocol, so construction stops
            // before the config file is touched.
            if (!protocol.Trim().Contains(' ')) { _protocol = SetProtocol(protocol); }
            
            WriteCfgFile();
        }

        public string ExePath
        {
            get { return _exePath; }
            set { _exePath = value; }
        }
        
        public string CmdLine
        {
            /* This is the cmd line to be issued to DBCom.exe. Not an input param from the main GUI */
            get
            {
                // The list is shared with CmdLineComCheck, so clearing it keeps arguments from an
                // earlier build out of this one.
                lstCmdLine.Clear();

                if (comVal != "") { lstCmdLine.Add(comKey + comVal); }
                // TCP arguments are added only when both the address and the port are non-empty; a
                // stored "err" counts as non-empty.
                if (tcpVal != "" && portVal != "")
                {
                    lstCmdLine.Add(tcpKey + tcpVal);
                    lstCmdLine.Add(portKey + portVal);
                }
                // These keys are always emitted, even with an empty value, for example "-page=".
                lstCmdLine.Add(speedKey + speedVal);
                lstCmdLine.Add(timeoutDelayKey + timeoutDelayVal);
                lstCmdLine.Add(waitingDelayKey + waitingDelayVal);
                lstCmdLine.Add(controllerAddressKey + controllerAddressVal);
                lstCmdLine.Add(pageKey + pageVal);
                lstCmdLine.Add(firstAddressKey + firstAddressVal);
                lstCmdLine.Add(recordsKey + recordsVal);
                lstCmdLine.Add(recordsizeKey + recordsizeVal);
                lstCmdLine.Add(outputfileKey + outputfileVal);
                lstCmdLine.Add(silentKey + silentVal);
                if (cmdVal != "") { lstCmdLine.Add(cmdKey + cmdVal); }

                // Arguments are separated by two spaces, and each logged command line is followed
                // by a blank line.
                _cmdLine = String.Join("  ", lstCmdLine);
                File.AppendAllText(_currentFolder + "\\" + _cmdLineFile, _cmdLine + "\n\n");
                return (_cmdLine);
            }
        }

        public string CmdLineComCheck
        {
            /* This is the ComCheck cmd line to be issued to DBCom.exe. Not an input param from the main GUI */
            get
            {
                lstCmdLine.Clear();

                if (comVal != "") { lstCmdLine.Add(comKey + comVal); }
                if (tcpVal != "" && portVal != "")
                {
                    lstCmdLine.Add(tcpKey + tcpVal);
                    lstCmdLine.Add(portKey + portVal);
                }
                lstCmdLine.Add(speedKey + speedVal);
                lstCmdLine.Add(timeoutDelayKey + timeoutDelayVal);
                lstCmdLine.Add(waitingDelayKey + waitingDelayVal);
                lstCmdLine.Add(controllerAddressKey + controllerAddressVal);
                // Fixed probe: page 1, address 0000, one record of size 1, written to ComCheck.txt
                // relative to the working directory.
                lstCmdLine.Add(pageKey + "1");
                lstCmdLine.Add(firstAddressKey + "0000");
                lstCmdLine.Add(recordsKey + "1");
                lstCmdLine.Add(recordsizeKey + "1");
                lstCmdLine.Add(outputfileKey + _comCheckFile);
                lstCmdLine.Add(silentKey + silentVal);
                if (cmdVal != "") { lstCmdLine.Add(cmdKey + cmdVal); }

                _cmdLine = String.Join("  ", lstCmdLine);

                File.AppendAllText(_currentFolder + "\\" + _cmdLineFile, _cmdLine + "\n\n");

                return (_cmdLine);
            }
        }

        public string SetCom
        {
            set { comVal = value; }
        }
        
        public string SetSpeed
        {
            set { speedVal = value; }
        }

        public string IP
        {
            get { return tcpVal; }
            set
            {
                string ip = "err";
                string[] s;
                string[] ss = new string[4];
                string ipp = value.Trim();
                int errorCounter = 0;

                if (ipp.Length >= 7 && ipp.Length <= 15 && !ipp.Contains(' ') && ipp.Contains('.'))
                {
                    s = ipp.Split('.');

                    if (s.Length == 4)
                    {
                        for (int i = 0; i < s.Length; i++)
                        {
                            if (s[i].Length >= 1 && s[i].Length <= 3)
                            {       
                                    int ti;
                                    if (int.TryParse(s[i], out ti) && ti >= 0 && ti <= 255)
                                    {
                                        ss[i] = ti.ToString();                                        
                                    }
                                    else
                                    {
                                        errorCounter++;
                                        break;                                        
                                    }
                            }
                            else
                            {
                                errorCounter++;
                                break;
                            }
                        }
                        // The joined address replaces "err" only when all four parts parsed
                        // without an error.
                        if (errorCounter == 0)
                        {
                            ip = String.Join(".", ss);                            
                        }
                    }
                }
                tcpVal = ip;
            }
        }
     
        public string SetPort
        {
            set { portVal = value; }
        }

        public string SetTimeoutdelay
        {
            set { timeoutDelayVal = value; }
        }

        public string SetWaitingdelay
        {
            set { waitingDelayVal = value; }
        }

        public string SetControlleraddress
        {
            set { controllerAddressVal = value; }
        }

        public string Page
        {
            get { return pageVal; }
            set { pageVal = value; }
        }

        public string FirstAddress
        {
            set { firstAddressVal = value; }
        }

        public string Records
        {
            set { recordsVal = value; }
        }

        public string SetRecordSize
        {
            set { recordsizeVal = value; }
        }

        public string Outputfile
        {
            get { return outputfileVal; }
            set
            {
                // A value containing a space is ignored, and the previous output file stays.
                if (!value.Contains(' '))
                {
                    outputfileVal = value;
                }
            }
        }

        public string SetCmd
        {
            set { if (!value.Contains(' ')) { cmdVal = value; } }
        }

        /// <summary>
        /// Each character that is not a digit must fall between "A" and "F" by ordinal comparison
        /// after upper-casing. Because the strings compared are single characters, this amounts to
        /// a range check. An empty string returns true.
        /// </summary>
        private bool IsAllHex(string str)
        {
            bool result = true;
            string strToCompare;
            int resultLetters, resultNumbers;

            char[] chs = str.ToUpper().ToCharArray();
            foreach (char ch in chs)
            {
                if (ch < '0' || ch > '9')
                {
                    strToCompare = ch.ToString();
                    resultLetters = string.CompareOrdinal(strToCompare, "A");
                    resultNumbers = string.CompareOrdinal("F", strToCompare);
                    if (resultLetters < 0 || resultNumbers < 0)
                    {
                        result = false;
                        break;
                    }

                }
            }
            return result;
        }

        private bool IsAllDigits(string str)
        {
            bool result = true;
                       
            char[] chs = str.ToCharArray();
            foreach (char ch in chs)
            {
                    if (ch < '0' || ch > '9')
                    {
                        result = false;
                        break;
                    }
            }
            return result;
        }

        /// <summary>
        /// A two-character value must be hex and is returned trimmed with its case kept;
        /// WriteCfgFile upper-cases it later. A three-character value must be decimal digits, is
        /// incremented by one and is returned as unpadded uppercase hex. Examples: "063" becomes
        /// 64, which is "40", and "009" becomes 10, which is "A". After the increment it must lie
        /// in 0..255, so inputs up to 254 pass.
        /// </summary>
        private string SetProtocol(string prot)
        {
            string protocol = prot.Trim();
            int i;

            if (protocol.Length < 2 || protocol.Length > 3)
            {
                throw new System.ArgumentException("Error! Protocol must be 2 or 3 characters long.");
            }
            
            switch (protocol.Length)
            {
                case 2:
                    if (IsAllHex(protocol)) 
                        { 
                            return (prot.Trim()); 
                        }
                    else 
                        {
                            throw new System.ArgumentException("Error! Not HEX.");
                        }
                case 3:
                    if (IsAllDigits(protocol)) 
                    { 
                        i = Convert.ToInt32(protocol) + 1;
                        if (i >= 0 && i <= 255)
                        {
                            return (i.ToString("X"));
                        }
                        else
                        {
                            throw new System.ArgumentException("Error! Protocol not in range.");
                        }
                    }
                    else
                    {
                        throw new System.ArgumentException("Error! Not a valid protocol.");
                    }
               default:
                    return "40";
            }
        }

        /// <summary>
        /// Runs only when DBCom.cfg exists. It copies the file to a temp file one line at a time,
        /// putting "False" on the 30th line, "True" on the 39th and the upper-cased protocol on the
        /// 43rd, then swaps the temp file in. A missing config file is left missing.
        /// </summary>
        private void WriteCfgFile()
        {
            int index = 1;
            string outStr;
            if (File.Exists(_cfgFile))
            {
                // AppendAllText adds to an existing file, so any leftover temp file is removed
                // first to keep old lines out of the new copy.
                File.Delete(_cfgFileTemp);

                string[] fileData = File.ReadAllLines(_cfgFile);

                foreach (var line in fileData)
                {
                    outStr = "";

                    if (index == 30)
                    {
                        outStr = "False";
                    }
                    else if (index == 39)
                    {
                        outStr = "True";
                    }
                    else if (index == 43)
                    {
                        outStr = _protocol.ToUpper();
                    }
                    else
                    {
                        outStr = line;
                    }

                    File.AppendAllText(_cfgFileTemp, outStr + System.Environment.NewLine);
                    index++;
                }
               
                // File.Move fails when the destination exists, so the original must be deleted
                // before the temp file takes its name.
                File.Delete(_cfgFile);
                File.Move(_cfgFileTemp, _cfgFile);
            }
        }

    }
}
