/*
 * Checks text typed into the GUI: COM port number (1–256), IPv4 address, TCP port (1–65535),
 * controller address (0–31) and baud rate. Each check trims its input and stores its result in the
 * shared OK property. Nested helpers overwrite OK as they run, but the outer check sets it last,
 * so it matches the returned value. IsAllHex is the one check that neither trims nor touches OK.
 */
using System;
using System.Windows.Forms;


namespace ReadRAM
{
    class ValidateData
    {
        private const int minComNum = 1;
        private const int maxComNum = 256;
        private const int minIpPart = 0;
        private const int maxIpPart = 255;
        private const int minPort = 1;
        private const int maxPort = 65535;
        private const int minCtlAddr = 0;
        private const int maxCtlAddr = 31;
        
        private bool _ok = false;

        public bool OK
        {
            get { return _ok; }
            set { _ok = value; }
        }

        public ValidateData()
        {}

        public bool ComNum(string comNumRaw)
        {
            string comNum = comNumRaw.Trim();
            OK = false;
            if (InLimits(comNum, minComNum, maxComNum))
            {
                OK = true;
            }
            return OK;
        }

        public bool IpAddr(string ipRaw)
        {
            string ip = ipRaw.Trim(); OK = false;
            // A quick filter for digits and dots with at least one dot; each part is then
            // range-checked through InLimits.
            if (IsAllDigitsOrDots(ip) && ip.IndexOf('.')>=0)
            {
                OK = true;
                string[] values = ip.Split('.');
                int validParts = 0;

                // An empty part, such as the one between two dots in "1..2.3", fails InLimits
                // because IsAllDigits rejects empty text.
                foreach (string myPart in values)
                {
                    if (!InLimits(myPart, minIpPart, maxIpPart))
                    {
                        OK = false;
                        break;
                    }
                    else
                    {
                        validParts++;
                    }
                }

                // Exactly four valid parts are needed: "1.2.3.4.5" counts five and fails, "1.2.3"
                // counts three and fails.
                if (validParts != 4)
                {
                    OK = false;
                }
            }
            return OK;
        }

        public bool Port(string portRaw)
        {
            string port = portRaw.Trim();
            OK = true;
            if (!InLimits(port, minPort, maxPort))
            {
                OK = false;
            }

            return OK;
        }

        public bool CtlAddr(string addrRaw)
        {
            string addr = addrRaw.Trim();
            OK = true;
            if (!InLimits(addr, minCtlAddr, maxCtlAddr))
            {
                OK = false;
            }

            return OK;
        }

        public bool BaudRate(string baudRaw)
        {
            /*  4800, 9600, 19200, 38400, 57600, 115200  */
            string baud = baudRaw.Trim(); OK = false;
            // Exact text match after trimming, so "09600" is rejected.
            switch (baud)
            {
                case "4800": OK = true; break;
                case "9600": OK = true; break;
                case "19200": OK = true; break;
                case "38400": OK = true; break;
                case "57600": OK = true; break;
                case "115200": OK = true; break;
                default: break;
            }
            return OK;
        }

        public bool InLimits(string numRaw, int min, int max)
        {
            string num = numRaw.Trim(); OK = false;
            // Only ASCII digits get this far, so signs and inner spaces fail before parsing.
            if (IsAllDigits(num))
            {
                OK = true;
                // A value too large for Int32 fails like any other value out of range.
                int numInt;
                if (!int.TryParse(num, out numInt) || numInt < min || numInt > max)
                {
                    OK = false;
                }
            }

            return OK;
        }

        public bool IsAllDigits(string dataRaw)
        {
            string data = dataRaw.Trim();
            OK = true;

            if (data == "")
            {
                OK = false;
            }
            else
            {
                // Only ASCII 0 to 9 pass; an input that is empty after trimming fails above.
                foreach (char c in data)
                {
                    if (c < '0' || c > '9')
                    {
                        OK = false;
                        break;
                    }
                }
            }

            return OK;
        }

        public bool IsAllDigitsOrDots(string dataRaw)
        {
            string data = dataRaw.Trim();
            OK = true;

            if (data == "")
            {
                OK = false;
            }
            else
            {
                foreach (char c in data)
                {
                    // char.IsDigit also accepts non-ASCII decimal digits, which IsAllDigits
                    // rejects, so such addresses pass here and then fail in InLimits.
                    if ((!char.IsDigit(c)) && c != '.')
                    {
                        OK = false;
                        break;
                    }
                }
            }

            return OK;
        }

        /// <summary>
        /// Ordinal string comparison bounds each non-digit between "A" and "F" after upper-casing;
        /// an empty string returns true.
        /// </summary>
        public bool IsAllHex(string str)
        {
            // Unlike the other checks here, it neither trims its input nor updates OK.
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
    }
}
