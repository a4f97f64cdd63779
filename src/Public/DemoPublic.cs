/*
 * Holds the reader demo's process-wide state in static fields and reaches the reader library's
 * exported functions through P/Invoke. The windows fill the string and flag fields. The operations
 * in PublicFunction read those fields, pass hCom to the native calls and write answers back into
 * Power, the frequency fields, Version, UID and Register. ShowInfo and ShowLv can be called from
 * worker threads, because they re-enter themselves on the UI thread through Invoke. The Check
 * helpers show a message and return true when a setting needed for connecting is missing.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace RFID.Public
{
    /// <summary>
    /// State shared by the windows, the reader calls, and the list and message helpers.
    /// </summary>
    public static class DemoPublic
    {
        /// <summary>
        /// Starts as IntPtr.Zero; UhfReaderConnect and UhfReaderDisconnect take it by ref, so they
        /// can replace it, and the other calls receive it by value.
        /// </summary>
        public static IntPtr hCom = IntPtr.Zero;
        public static string sPort;
        public static int Baud;
        // Bit 0 is the CRC choice.
        public static byte flag;
        public static string Star_Path;
        /// <summary>
        /// Fixed-size buffers handed straight to UhfGetVersion and UhfGetReaderUID, which write
        /// their answers into them.
        /// </summary>
        public static byte[] Version = new byte[2];
        public static byte[] UID = new byte[8];
        /// <summary>
        /// Mirror of the reader registers by address: ReadReg copies each read to the same offset,
        /// so address plus length must stay within 0x200 bytes.
        /// </summary>
        public static byte[] Register = new byte[0x200];
        /// <summary>
        /// An empty value means no device type is chosen; CheckVersion tests for exactly that.
        /// </summary>
        public static string Rlm_version = "";
        public static bool Enabel_flg;
        // Power in dBm.
        public static byte Power;

        /// <summary>
        /// The frequency plan as last read by GetFrequency: sFreI and sFreD are the start in MHz
        /// and kHz, and eFreI and eFreD the computed end.
        /// </summary>
        public static byte FreMode;
        public static byte FreBase;
        public static byte FreChannel;
        public static byte FreSpc;
        public static byte FreHop;
        public static int sFreI;
        public static int sFreD;
        public static int eFreI;
        public static int eFreD;

        /// <summary>
        /// The main window, used by ShowLv, ShowInfo callers and OpenPort's timer; it must be set
        /// before any of them runs.
        /// </summary>
        public static Demo_main PublicDM;
        public static FmTabPowerFre PublicPowerFre;
        public static Thread EPCThread;

        /// <summary>
        /// The worker loops check LoopEnable (inventory), LoopRead and LoopWrite only between
        /// passes, so clearing a flag ends its loop after the current pass.
        /// </summary>
        public static bool LoopEnable;
        public static bool LoopRead;
        public static bool LoopWrite;
        /// <summary>
        /// When set, reads and writes pass an empty UII, which gives a UII length of 0, so the
        /// first tag that answers is used.
        /// </summary>
        public static bool NoUiiFlag;
        public static bool AccessFlg;
        /// <summary>
        /// ReadDataThreadFunction takes the anti-collision path only when both ReadQFlg and
        /// OptionFlg are set; the OK button in fmReadQ sets OptionFlg.
        /// </summary>
        public static bool ReadQFlg;
        public static bool MutilWriteFlg;
        public static bool OptionFlg;
        public static bool OldInventoryFlg;
        public static bool selected;

        /// <summary>
        /// Counts rows added by ShowLv, not results: a result merged into an existing row leaves it
        /// unchanged.
        /// </summary>
        public static int TagNum;
        /// <summary>
        /// Number of serial port names seen when OpenPort connected.
        /// </summary>
        public static int comNum;
        /// <summary>
        /// UII as hex. The *Single calls overwrite it with the UII of the tag that answered.
        /// </summary>
        public static string sTag = "";
        /// <summary>
        /// Read by AccessWords: sPwd and sData are hex, sAddress is a decimal word address, and
        /// sCnt is a decimal word count that must fit in a byte.
        /// </summary>
        public static string sPwd;
        public static string sAddress;
        public static string sCnt;
        public static string sData;
        /// <summary>
        /// Set by SetError whenever it runs; a success elsewhere leaves the earlier text in place.
        /// </summary>
        public static string sError;
        public static byte bBank;
        /// <summary>
        /// Initial Q passed to the anti-collision round of Anti Read.
        /// </summary>
        public static byte OptionQ;
        public static byte[] LockCode = new byte[3];

        #region 读写器接口
        /// <summary>
        /// The callers treat a false return as failure and allocate every byte array themselves,
        /// reading results from those arrays after the call.
        /// </summary>
        [DllImport("UhfReader.dll")]
        public static extern bool UhfReaderConnect(ref IntPtr hCom, string cPort, int baud, byte flagCrc);
        [DllImport("UhfReader.dll")]
        public static extern bool UhfReaderDisconnect(ref IntPtr hCom, byte flagCrc);
        [DllImport("UhfReader.dll")]
        public static extern bool UhfGetPower(IntPtr hCom, byte[] uPower, byte flagCrc);
        [DllImport("UhfReader.dll")]
        public static extern bool UhfSetPower(IntPtr hCom, byte uPower, byte flagCrc);
        [DllImport("UhfReader.dll")]
        public static extern bool UhfGetFrequency(IntPtr hCom, byte[] uFreMode, byte[] uFreBase, byte[] uBaseFre,
            byte[] uChannNum, byte[] uChannSpc, byte[] uFreHop, byte flagCrc);
        [DllImport("UhfReader.dll")]
        public static extern bool UhfSetFrequency(IntPtr hCom, byte uFreMode, byte uFreBase, byte[] uBaseFre,
            byte uChannNum, byte uChannSpc, byte uFreHop, byte flagCrc);
        [DllImport("UhfReader.dll")]
        public static extern bool UhfGetVersion(IntPtr hCom, byte[] uVersion, byte flagCrc);
        [DllImport("UhfReader.dll")]
        public static extern bool UhfGetReaderUID(IntPtr hCom, byte[] uUid, byte flagCrc);
        [DllImport("UhfReader.dll")]
        public static extern bool UhfReadRegister(IntPtr hCom, int address, int length, byte[] uData, byte flagCrc);
        [DllImport("UhfReader.dll")]
        public static extern bool UhfInventorySingleTag(IntPtr hCom, byte[] uLenUii, byte[] uUii, byte flagCrc);
        [DllImport("UhfReader.dll")]
        public static extern bool UhfStartInventory(IntPtr hCom, byte flagAnti, byte initQ, byte flagCrc);
        /// <summary>
        /// Takes no CRC flag; it is polled repeatedly between UhfStartInventory and
        /// UhfStopOperation.
        /// </summary>
        [DllImport("UhfReader.dll")]
        public static extern bool UhfReadInventory(IntPtr hCom, byte[] uLenUii, byte[] uUii);
        [DllImport("UhfReader.dll")]
        public static extern bool UhfStopOperation(IntPtr hCom, byte flagCrc);
        // In the access calls a UII length of 0 means the first tag that answers; its UII comes back
        // in uUii and its length in uLenUii.
        [DllImport("UhfReader.dll")]
        public static extern bool UhfReadData(IntPtr hCom, byte[] uAccessPwd, byte uBank, byte[] uPtr, byte uCnt,
            byte[] uLenUii, byte[] uUii, byte[] uReadData, byte[] uErrorCode, byte flagCrc);
        [DllImport("UhfReader.dll")]
        public static extern bool UhfWriteData(IntPtr hCom, byte[] uAccessPwd, byte uBank, byte[] uPtr, byte uCnt,
            byte[] uLenUii, byte[] uUii, byte[] uWriteData, byte[] uErrorCode, byte flagCrc);
        [DllImport("UhfReader.dll")]
        public static extern bool UhfEraseData(IntPtr hCom, byte[] uAccessPwd, byte uBank, byte[] uPtr, byte uCnt,
            byte[] uLenUii, byte[] uUii, byte[] uErrorCode, byte flagCrc);
        [DllImport("UhfReader.dll")]
        public static extern bool UhfLockMem(IntPtr hCom, byte[] uAccessPwd, byte[] uLockData,
            byte[] uLenUii, byte[] uUii, byte[] uErrorCode, byte flagCrc);
        [DllImport("UhfReader.dll")]
        public static extern bool UhfKillTag(IntPtr hCom, byte[] uKillPwd, byte[] uLenUii, byte[] uUii,
            byte[] uErrorCode, byte flagCrc);
        [DllImport("UhfReader.dll")]
        public static extern bool UhfWriteEPC(IntPtr hCom, byte[] uAccessPwd, byte uEPCLen, byte[] uEPCData,
            byte[] uLenUii, byte[] uUii, byte[] uUiiOut, byte[] uErrorCode, byte flagCrc);
        [DllImport("UhfReader.dll")]
        public static extern bool UhfSelect(IntPtr hCom, byte uBank, int uPtr, byte uBitLen, byte[] uMask, byte flagCrc);
        #endregion

        /// <summary>
        /// Puts the line at the top of the main window's information box.
        /// </summary>
        public static void ShowInfo(Demo_main form, string info)
        {
            // Off the UI thread the same call is posted through Invoke, which waits until it has
            // run; the return keeps the worker thread from touching the control itself.
            if (form.InvokeRequired)
            {
                form.Invoke(new Action(() => ShowInfo(form, info)));
                return;
            }
            // The new line goes before the old text, so the box reads from newest to oldest.
            form.SetInfoText = info + "\r\n" + form.GetInfoText;
        }

        /// <summary>
        /// One list row per result, in the columns Type, UII, Cnt, Bank, Addr, Len, Data, Error. A
        /// result equal to a row in every column but Cnt adds its count to that row.
        /// </summary>
        public static void ShowLv(int type, string p0, string p1, string p2, string p3,
            string p4, string p5, string p6, string p7)
        {
            // Same re-entry through Invoke as ShowInfo, so the loop threads can report rows
            // directly.
            if (PublicDM.InvokeRequired)
            {
                PublicDM.Invoke(new Action(() => ShowLv(type, p0, p1, p2, p3, p4, p5, p6, p7)));
                return;
            }
            // The array order must match the list view's columns; index 2 is Cnt.
            string[] row = { p0, p1, p2, p3, p4, p5, p6, p7 };
            foreach (ListViewItem item in PublicDM.LvControl.Items)
            {
                bool same = true;
                // Column 2 is skipped so that results differing only in count match. For example,
                // a second Inventory result for the same UII with Cnt "1" finds the existing row.
                for (int i = 0; i < row.Length; i++)
                {
                    if (i != 2 && item.SubItems[i].Text != row[i])
                    {
                        same = false;
                        break;
                    }
                }
                if (same)
                {
                    // The stored and incoming Cnt must both parse as integers. A row holding "1"
                    // plus an incoming "1" becomes "2".
                    item.SubItems[2].Text = (Convert.ToInt32(item.SubItems[2].Text) + Convert.ToInt32(p2)).ToString();
                    return;
                }
            }
            // Only a result that matches no row adds one, and only then does TagNum rise.
            PublicDM.LvControl.Items.Add(new ListViewItem(row));
            TagNum++;
            PublicDM.SetTagNumText = TagNum.ToString();
        }

        /// <summary>
        /// True only for a non-empty string in which every character is a hex digit; Uri.IsHexDigit
        /// accepts 0-9, a-f and A-F.
        /// </summary>
        public static bool CheckDigit(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return false;
            }
            foreach (char c in str)
            {
                if (!Uri.IsHexDigit(c))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// True only for a non-empty string of ASCII digits; signs, spaces and separators are
        /// rejected.
        /// </summary>
        public static bool CheckDecimal(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return false;
            }
            foreach (char c in str)
            {
                if (c < '0' || c > '9')
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// These return true when the setting is missing, after showing a message, so a caller
        /// stops on true.
        /// </summary>
        public static bool CheckVersion()
        {
            if (string.IsNullOrEmpty(Rlm_version))
            {
                MessageBox.Show("Please select the device type");
                return true;
            }
            return false;
        }

        public static bool CheckCOM()
        {
            if (string.IsNullOrEmpty(sPort))
            {
                MessageBox.Show("Please select the COM port");
                return true;
            }
            return false;
        }

        public static bool CheckBaud()
        {
            if (Baud == 0)
            {
                MessageBox.Show("Please select the baud rate");
                return true;
            }
            return false;
        }

        /// <summary>
        /// Two uppercase hex digits, for example 11 becomes "0B"; SetError uses this for codes it
        /// has no text for.
        /// </summary>
        public static string HexSingleByeToString(byte b)
        {
            return b.ToString("X2");
        }
    }
}
