/*
 * Holds the fixed layout constants for three controller variants and builds a new Ctl from each
 * set when asked. MEGA has its own name and page geometry but takes its first address and record
 * size from the tpl32 constants.
 */
using System.Windows.Forms;

namespace ReadRAM
{
    class CtlTypes
    {
        private static readonly string tpl32k_name = "TPL - 32K cardholders max.";
        private static readonly int tpl32k_chFirstPage = 1;
        private static readonly int tpl32k_chTotalPages = 15;
        /// <summary>
        /// 15 pages of 2184 records give a top record of 32760.
        /// </summary>
        private static readonly int tpl32k_chMaxPerPage = 2184;
        private static readonly string tpl32k_chFirstAddrMain = "0000";
        private static readonly int tpl32k_chRecordSize = 15;

        private static readonly string tpl44k_name = "TPL - 44K cardholders max.";
        private static readonly int tpl44k_chFirstPage = 1;
        private static readonly int tpl44k_chTotalPages = 15;
        /// <summary>
        /// 15 pages of 2978 records give 44670 records, each 11 bytes long.
        /// </summary>
        private static readonly int tpl44k_chMaxPerPage = 2978;
        private static readonly string tpl44k_chFirstAddrMain = "0000";
        private static readonly int tpl44k_chRecordSize = 11;

        private static readonly string mega_name = "MEGA";
        /// <summary>
        /// MEGA pages are numbered from 2, so StartPage results are shifted up by one compared with
        /// the TPL layouts.
        /// </summary>
        private static readonly int mega_chFirstPage = 2;
        private static readonly int mega_chTotalPages = 61;
        /// <summary>
        /// 61 pages of 4369 records give a top record of 266509.
        /// </summary>
        private static readonly int mega_chMaxPerPage = 4369;

        /* tpl32 values are also used by MEGA  */
        private static readonly string tpl32_chFirstAddr = "0000";
        private static readonly int tpl32_chRecordSize = 15;

        /// <summary>
        /// Each call returns a new instance, so job lists built on one Ctl are never shared with
        /// another.
        /// </summary>
        public Ctl InitTpl32k()
        {
            Ctl tpl32k = new Ctl(tpl32k_name, tpl32k_chFirstPage, tpl32k_chTotalPages, tpl32k_chMaxPerPage, tpl32k_chFirstAddrMain, tpl32k_chRecordSize);
            return tpl32k;
        }

        public Ctl InitTpl44k()
        {
            Ctl tpl44k = new Ctl(tpl44k_name, tpl44k_chFirstPage, tpl44k_chTotalPages, tpl44k_chMaxPerPage, tpl44k_chFirstAddrMain, tpl44k_chRecordSize);
            return tpl44k;
        }

        public Ctl InitMega()
        {
            Ctl ctlMega = new Ctl(mega_name, mega_chFirstPage, mega_chTotalPages, mega_chMaxPerPage, tpl32_chFirstAddr, tpl32_chRecordSize);
            return ctlMega;
        }
    }
}
