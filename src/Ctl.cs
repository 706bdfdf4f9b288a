/*
 * Models a controller's memory as numbered pages of fixed-size records and turns a range of record
 * numbers into per-page read jobs. CreateDbComParams maps the first and last requested records to
 * absolute pages through StartPage and returns a flat list of triples: page, first record within
 * that page, and record count. ConvertDbComParamsToStringList then splits those triples into three
 * parallel string lists and turns each in-page record index into a hex byte offset through
 * StartAddr. The LstJob lists stay null until ConvertDbComParamsToStringList has run, so it must
 * be called before they are read.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace ReadRAM
{
    class Ctl
    {
        protected string _ctlName;
        protected int _chFirstPage;
        protected int _chTotalPages;
        protected int _chMaxPerPage;
        protected string _chFirstAddrMain;
        protected int _chRecordSize;
        protected int _topCh;
        protected int _firstCh;
        protected int _chCurrentPage;
        protected int _chTotalRecords;
        protected List<int> lstPageStartRecords;
        protected List<int> lstRelevantPages;

        // Used for calling DBcom.exe
        protected List<string> _lstJobPages;
        protected List<string> _lstJobFirstAddr;
        protected List<string> _lstJobRecords;
        
        public Ctl(string ctlName, int chFirstPage, int chTotalPages, int chMaxPerPage, string chFirstAddrMain, int chRecordSize)
        {
            _ctlName = ctlName;
            _chFirstPage = chFirstPage;
            _chTotalPages = chTotalPages;
            _chMaxPerPage = chMaxPerPage;
            _chFirstAddrMain = chFirstAddrMain;
            _chRecordSize = chRecordSize;
            // Highest record number the layout can hold. For example, 15 pages of 2184 records
            // give 32760.
            _topCh = chTotalPages * chMaxPerPage;
        }

        public string CtlName
        {
            get { return _ctlName; }
        }

        public int FirstPage
        {
            get { return _chFirstPage; }            
        }

        public int ChCurrentPage
        {
     
            set { _chCurrentPage = value; }
        }      

        public int ChRecSize
        {
            get { return _chRecordSize; }
        }

        public int ChTotalRecords
        {
            set { _chTotalRecords = value; }
        }

        public int FirstCh
        {
            set { _firstCh = value; }
        }

        public int TopCh
        {
            get { return _topCh; }
        }

        public List<string> LstJobPages
        {
            get { return _lstJobPages; }
        }
        public List<string> LstJobFirstAddr
        {
            get { return _lstJobFirstAddr; }
        }
        public List<string> LstJobRecords
        {
            get { return _lstJobRecords; }
        }

        /// <summary>
        /// Scans each page's record range, from (x-1)*max+1 through x*max, and converts the
        /// matching index x to an absolute page by offsetting it from FirstPage. It returns -1 when
        /// firstCh is below 1 or above TopCh. Example: with max 2184 and first page 1, record 2185
        /// falls in x=2, so the result is page 2.
        /// </summary>
        public int StartPage(int firstCh)
        {
            int startPage = -1;

            for (int x = 1; x <= _chTotalPages; x++)
            {
                for (int y = ((x - 1) * _chMaxPerPage + 1); y <= (x * _chMaxPerPage); y++)
                {
                    if (y == firstCh)
                    {
                        startPage = x + FirstPage - 1;
                    }
                }
            }
            return startPage;
        }

        /// <summary>
        /// Converts a one-based in-page record index into a byte offset, (index-1) times the record
        /// size, written as uppercase hex padded to at least four digits. Example: record 3 with
        /// size 15 gives 30, which becomes "001E". PadLeft never truncates, so offsets above FFFF
        /// produce longer strings.
        /// </summary>
        public string StartAddr(int firstCh)
        { 
            int x = firstCh-1;
            int y = x*ChRecSize;
            string startAddr = y.ToString("X").PadLeft(4, '0');
            return startAddr;
        }

        public List<int> CreateDbComParams(int firstCh, int total)
        {
            lstPageStartRecords = new List<int>();
            lstPageStartRecords.Clear();
            lstRelevantPages = new List<int>();
            lstRelevantPages.Clear();
            int y;
            int readTotal = 0;

            int firstChS = firstCh;
            int endChS = firstChS + total - 1;
            int startPage = StartPage(firstChS);
            int endPage = StartPage(endChS);
            // One-based position of the first record inside its page. Example: max 2184 and
            // firstCh 2190 give (2189 % 2184) + 1 = 6.
            int firstInPage = (firstChS - 1) % _chMaxPerPage + 1;

            // Every page from the start page to the end page inclusive; the number of pages
            // selects one of the branches below.
            for (int i = startPage; i <= endPage; i++)
            {
                lstRelevantPages.Add(i);
            }

            /* First page only */
            if (lstRelevantPages.Count == 1)
            {
                lstPageStartRecords.Add(startPage);
                lstPageStartRecords.Add(firstInPage);
                lstPageStartRecords.Add(total);
            }

            /* Crossing page */
            if (lstRelevantPages.Count == 2)
            {
                lstPageStartRecords.Add(startPage);
                lstPageStartRecords.Add(firstInPage);
                // The first page is read from firstInPage to the end of the page. Example: firstCh
                // 2180 with max 2184 gives 2184 - 2180 + 1 = 5 records.
                y = _chMaxPerPage - firstInPage + 1;
                lstPageStartRecords.Add(y);
                readTotal = readTotal + y;
                lstPageStartRecords.Add(endPage);
                lstPageStartRecords.Add(1);
                // The last page reads whatever remains. Example: total 10 starting at record 2180
                // gives triples (1,2180,5) and (2,1,5).
                lstPageStartRecords.Add(total - readTotal);
            }

            /* Crossing more than one page */
            if (lstRelevantPages.Count > 2)
            {
                lstPageStartRecords.Add(startPage);
                lstPageStartRecords.Add(firstInPage);
                y = _chMaxPerPage - firstInPage + 1;
                lstPageStartRecords.Add(y);
                readTotal = readTotal + y;
                // The middle pages, at indexes 1 through Count-2 of lstRelevantPages, are each
                // read in full from their first record.
                for (int i = 2; i < lstRelevantPages.Count; i++)
                {
                    lstPageStartRecords.Add(lstRelevantPages[i - 1]);
                    lstPageStartRecords.Add(1);
                    lstPageStartRecords.Add(_chMaxPerPage);
                    readTotal = readTotal + _chMaxPerPage;
                }
                lstPageStartRecords.Add(endPage);
                lstPageStartRecords.Add(1);
                lstPageStartRecords.Add(total - readTotal);
            }
            return lstPageStartRecords;
        }

        /// <summary>
        /// Expects the list length to be a multiple of three, because each pass reads one
        /// page/start/count triple. The three output lists stay index-aligned, one entry per page
        /// job.
        /// </summary>
        public void ConvertDbComParamsToStringList(List<int> myPageStartRecordsList)
        {
            _lstJobPages = new List<string>();
            _lstJobFirstAddr = new List<string>();
            _lstJobRecords = new List<string>();
            
            _lstJobPages.Clear();
            _lstJobFirstAddr.Clear();
            _lstJobRecords.Clear();

            for (int i = 0; i < myPageStartRecordsList.Count; i = i + 3)
            {
                _lstJobPages.Add(myPageStartRecordsList[i].ToString());
                // The middle value is an in-page record index, so StartAddr turns it into a hex
                // byte offset.
                _lstJobFirstAddr.Add(StartAddr(myPageStartRecordsList[i + 1]));
                _lstJobRecords.Add(myPageStartRecordsList[i + 2].ToString());
            }
        }

    }
}
