/*
 * Turns the settings held in DemoPublic into calls on the reader library, and writes what comes
 * back into DemoPublic or the main window's list. Every reader call passes DemoPublic.hCom, so
 * OpenPort has to succeed first. Looping work runs as thread functions that repeat while a
 * DemoPublic loop flag stays set and report results through DemoPublic.ShowLv. The one-shot tag
 * operations return success and leave a message in DemoPublic.sError on failure. Hex strings and
 * byte buffers are converted by CStringToChar and CharToCString, and word addresses are encoded as
 * EBV before they are sent.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;

namespace RFID.Public
{
    /// <summary>
    /// The reader operations. Each returns what the reader answered.
    /// </summary>
    public static class PublicFunction
    {
        /// <summary>
        /// Uses sPort, Baud and flag as the windows left them. The port count is recorded and the
        /// timer started only after a successful connect.
        /// </summary>
        public static bool OpenPort()
        {
            if (!DemoPublic.UhfReaderConnect(ref DemoPublic.hCom, DemoPublic.sPort, DemoPublic.Baud, DemoPublic.flag))
            {
                return false;
            }
            // timer1 watches for the reader being removed against this count.
            DemoPublic.comNum = GetComNum();
            DemoPublic.PublicDM.timer1.Start();
            return true;
        }

        public static int GetComNum()
        {
            return SerialPort.GetPortNames().Length;
        }

        #region 功率与频率
        /// <summary>
        /// One-byte buffer for the library's answer; Power is updated only when the call succeeds.
        /// </summary>
        public static bool GetPower()
        {
            byte[] btPower = new byte[1];
            if (!DemoPublic.UhfGetPower(DemoPublic.hCom, btPower, DemoPublic.flag))
            {
                return false;
            }
            // The low 7 bits are the power in dBm.
            DemoPublic.Power = (byte)(btPower[0] & 0x7f);
            return true;
        }

        /// <summary>
        /// Sets bit 7, the bit GetPower masks off, above the dBm value, so values from 0 to 127 fit
        /// under it; for example, 20 dBm is sent as 0x94.
        /// </summary>
        public static bool SetPower(byte dBm)
        {
            return DemoPublic.UhfSetPower(DemoPublic.hCom, (byte)(dBm | 0x80), DemoPublic.flag);
        }

        public static bool GetFrequency()
        {
            byte[] btMode = new byte[1];
            byte[] btBase = new byte[1];
            byte[] btBaseFre = new byte[4];
            byte[] btChannNum = new byte[1];
            byte[] btChannSpc = new byte[1];
            byte[] btHop = new byte[1];
            if (!DemoPublic.UhfGetFrequency(DemoPublic.hCom, btMode, btBase, btBaseFre, btChannNum, btChannSpc, btHop, DemoPublic.flag))
            {
                return false;
            }
            DemoPublic.FreMode = btMode[0];
            DemoPublic.FreBase = btBase[0];
            DemoPublic.FreChannel = btChannNum[0];
            DemoPublic.FreSpc = btChannSpc[0];
            DemoPublic.FreHop = btHop[0];
            // The four base bytes are two big-endian 16-bit values, MHz then kHz; for example, 03
            // 98 02 71 gives 920 and 625.
            DemoPublic.sFreI = (btBaseFre[0] << 8) | btBaseFre[1];
            DemoPublic.sFreD = (btBaseFre[2] << 8) | btBaseFre[3];
            // The last channel lies (count - 1) spacings above the first, in steps of 50 or 125 kHz.
            int end = DemoPublic.sFreI * 1000 + DemoPublic.sFreD
                + (DemoPublic.FreChannel - 1) * DemoPublic.FreSpc * (DemoPublic.FreBase == 0 ? 50 : 125);
            // Example: 920 MHz 625 kHz, 16 channels, spacing 2, base 1 (125 kHz) gives 920625 + 15
            // * 2 * 125 = 924375, so the end is 924 MHz 375 kHz.
            DemoPublic.eFreI = end / 1000;
            DemoPublic.eFreD = end % 1000;
            return true;
        }

        /// <summary>
        /// Sends a plan: mode, base (0 is 50 kHz, 1 is 125 kHz), start in MHz and kHz, channel count,
        /// spacing multiplier and hop order.
        /// </summary>
        public static bool SetFrequency(byte mode, byte freBase, int freI, int freD, byte channNum, byte channSpc, byte hop)
        {
            // Packs the start the same big-endian way GetFrequency unpacks it, keeping the low 16
            // bits of each part; 865 and 700 become 03 61 02 BC.
            byte[] btBaseFre = { (byte)(freI >> 8), (byte)freI, (byte)(freD >> 8), (byte)freD };
            return DemoPublic.UhfSetFrequency(DemoPublic.hCom, mode, freBase, btBaseFre, channNum, channSpc, hop, DemoPublic.flag);
        }

        // The presets send the plan that FmTabPowerFre.ChangeFreMode(false) shows for their mode.
        public static bool SetFrequencyChineseStandard920()
        {
            // Branches on the last power read or set, and sends FreHop as it stands. Above 20 dBm
            // there are 16 channels at 250 kHz from 920.625, ending at 924.375 MHz. Otherwise
            // there are 20 channels from 920.125, ending at 924.875 MHz.
            if (DemoPublic.Power > 20)
            {
                return SetFrequency(0, 1, 920, 625, 16, 2, DemoPublic.FreHop);
            }
            return SetFrequency(0, 1, 920, 125, 20, 2, DemoPublic.FreHop);
        }

        public static bool SetFrequencyChineseStandard840()
        {
            // Same two plans as the 920 preset, shifted to 840 MHz and sent with mode 1.
            if (DemoPublic.Power > 20)
            {
                return SetFrequency(1, 1, 840, 625, 16, 2, DemoPublic.FreHop);
            }
            return SetFrequency(1, 1, 840, 125, 20, 2, DemoPublic.FreHop);
        }

        public static bool SetFrequencyETSI()
        {
            // Three power bands on a 50 kHz base: up to 20 dBm, 14 channels 200 kHz apart from
            // 865.1 (end 867.7). Up to 27 dBm, 12 from 865.7 (end 867.9). Above that, 4 channels
            // 600 kHz apart from 865.7 (end 867.5).
            if (DemoPublic.Power <= 20)
            {
                return SetFrequency(2, 0, 865, 100, 14, 4, DemoPublic.FreHop);
            }
            if (DemoPublic.Power <= 27)
            {
                return SetFrequency(2, 0, 865, 700, 12, 4, DemoPublic.FreHop);
            }
            return SetFrequency(2, 0, 865, 700, 4, 12, DemoPublic.FreHop);
        }

        public static bool SetFixedFrequency915()
        {
            // With a single channel, (count - 1) is 0 in GetFrequency, so the end equals the start
            // and the spacing has no effect.
            return SetFrequency(3, 0, 915, 0, 1, 2, DemoPublic.FreHop);
        }
        #endregion

        #region 设备信息
        public static bool GetVersion()
        {
            // The library writes the two version bytes into DemoPublic.Version.
            return DemoPublic.UhfGetVersion(DemoPublic.hCom, DemoPublic.Version, DemoPublic.flag);
        }

        public static bool ReadUID()
        {
            // The library writes the eight UID bytes into DemoPublic.UID.
            return DemoPublic.UhfGetReaderUID(DemoPublic.hCom, DemoPublic.UID, DemoPublic.flag);
        }

        /// <summary>
        /// A failed read leaves Register unchanged; on success the bytes land at the same offset
        /// they were read from.
        /// </summary>
        public static bool ReadReg(int address, int length)
        {
            byte[] btData = new byte[length];
            if (!DemoPublic.UhfReadRegister(DemoPublic.hCom, address, length, btData, DemoPublic.flag))
            {
                return false;
            }
            Array.Copy(btData, 0, DemoPublic.Register, address, length);
            return true;
        }
        #endregion

        #region 盘存
        public static bool InventorySingle(byte[] len, byte[] uii)
        {
            // The caller supplies the length and UII buffers and reads the tag's UII from them
            // afterwards.
            return DemoPublic.UhfInventorySingleTag(DemoPublic.hCom, len, uii, DemoPublic.flag);
        }

        /// <summary>
        /// Starts a loop inventory; anti 1 is the anti-collision algorithm with the initial Q.
        /// </summary>
        public static bool Inventory(byte anti, byte q)
        {
            return DemoPublic.UhfStartInventory(DemoPublic.hCom, anti, q, DemoPublic.flag);
        }

        /// <summary>
        /// Runs on a worker thread after Inventory has started, polling until LoopEnable is
        /// cleared; a failed poll just tries again. Each UII is shown with Cnt "1" and its byte
        /// length, so ShowLv adds repeated reads of one tag into that row's count.
        /// </summary>
        public static void GetUiiThread()
        {
            byte[] btLen = new byte[1];
            byte[] btUii = new byte[255];
            while (DemoPublic.LoopEnable)
            {
                if (DemoPublic.UhfReadInventory(DemoPublic.hCom, btLen, btUii))
                {
                    DemoPublic.ShowLv(0, "Inventory", CharToCString(btUii, btLen[0]),
                        "1", "0x01", "0x01", btLen[0].ToString(), "", "");
                }
            }
        }

        public static bool Stop()
        {
            return DemoPublic.UhfStopOperation(DemoPublic.hCom, DemoPublic.flag);
        }
        #endregion

        #region 读写
        public static void ReadDataThreadFunction()
        {
            // The password is converted once, before the loop, so a change to sPwd during a loop
            // is not picked up.
            byte[] btPwd = new byte[4];
            CStringToChar(DemoPublic.sPwd, btPwd);
            // The do-while makes one pass even when LoopRead is clear, which is how a one-shot
            // read runs.
            do
            {
                if (DemoPublic.ReadQFlg && DemoPublic.OptionFlg)
                {
                    // Anti Read: one anti-collision round finds the tags, then each is read.
                    foreach (string uii in AntiCollisionRound(DemoPublic.OptionQ))
                    {
                        AccessWords(false, btPwd, uii);
                    }
                }
                else
                {
                    // An empty UII string gives AccessWords a UII length of 0, meaning the first
                    // tag that answers.
                    AccessWords(false, btPwd, DemoPublic.NoUiiFlag ? "" : DemoPublic.sTag);
                }
            } while (DemoPublic.LoopRead);
        }

        public static void WriteDataThreadFunction()
        {
            byte[] btPwd = new byte[4];
            CStringToChar(DemoPublic.sPwd, btPwd);
            // Same single-pass-then-repeat pattern as the read loop, governed by LoopWrite.
            do
            {
                AccessWords(true, btPwd, DemoPublic.NoUiiFlag ? "" : DemoPublic.sTag);
            } while (DemoPublic.LoopWrite);
        }

        /// <summary>
        /// Collects distinct UIIs from one anti-collision round. If starting fails, the list is
        /// empty and the pass reads nothing; otherwise the inventory it started is stopped before
        /// returning.
        /// </summary>
        private static List<string> AntiCollisionRound(byte q)
        {
            List<string> found = new List<string>();
            byte[] btLen = new byte[1];
            byte[] btUii = new byte[255];
            if (!Inventory(1, q))
            {
                return found;
            }
            // Tags answer in turn, so the round ends when a UII comes again.
            while (DemoPublic.UhfReadInventory(DemoPublic.hCom, btLen, btUii))
            {
                string uii = CharToCString(btUii, btLen[0]);
                if (found.Contains(uii))
                {
                    break;
                }
                found.Add(uii);
            }
            Stop();
            return found;
        }

        /// <summary>
        /// Reads or writes the words that the DemoPublic fields name on the tag with this UII, or on
        /// the first tag that answers when it is empty, and shows the result.
        /// </summary>
        private static void AccessWords(bool write, byte[] btPwd, string uii)
        {
            // The UII length is half the hex length, so an odd trailing digit is dropped, and an
            // empty string gives 0, the first tag that answers.
            byte[] btLen = { (byte)(uii.Length / 2) };
            byte[] btUii = new byte[255];
            // btCnt is a byte, so at most 255 words, or 510 bytes, come back, which fits in 512.
            byte[] btData = new byte[512];
            byte[] btErrorCode = new byte[1];
            // sCnt is a decimal word count; Convert.ToByte throws outside 0 to 255.
            byte btCnt = Convert.ToByte(DemoPublic.sCnt);
            byte[] btPtr = AddressToEbv(DemoPublic.sAddress);
            // For an empty UII nothing is copied, and btUii receives the UII of the tag that
            // answered.
            CStringToChar(uii, btUii);
            bool ok;
            if (write)
            {
                CStringToChar(DemoPublic.sData, btData);
                ok = DemoPublic.UhfWriteData(DemoPublic.hCom, btPwd, DemoPublic.bBank, btPtr,
                    btCnt, btLen, btUii, btData, btErrorCode, DemoPublic.flag);
            }
            else
            {
                ok = DemoPublic.UhfReadData(DemoPublic.hCom, btPwd, DemoPublic.bBank, btPtr,
                    btCnt, btLen, btUii, btData, btErrorCode, DemoPublic.flag);
            }
            // Error 0xFF (no tag response) adds no row, so a read or write that no tag answers
            // leaves the list as it was.
            if (!ok && btErrorCode[0] == 0xFF)
            {
                return;
            }
            string type = write ? "Write" : "Read";
            // Read data is btCnt words, which is btCnt * 2 bytes: 4 words give 16 hex digits. A
            // write shows the data as entered.
            string data = write ? DemoPublic.sData : (ok ? CharToCString(btData, btCnt * 2) : "");
            string error = ok ? "" : SetError(btErrorCode[0]);
            // The UII shown is what btUii and btLen hold after the call, so a first-tag access
            // shows the tag that answered. The bank reads as "0x0" followed by the bank number,
            // for example "0x02".
            DemoPublic.ShowLv(0, type, CharToCString(btUii, btLen[0]), "1", "0x0" + DemoPublic.bBank,
                DemoPublic.sAddress, DemoPublic.sCnt, data, error);
        }

        /// <summary>
        /// A word address as Gen2 EBV: above 127 the first byte carries bit 7 as a marker and the
        /// high bits, the second the low 7 bits.
        /// </summary>
        private static byte[] AddressToEbv(string address)
        {
            // Example: 200 gives 200 >> 7 = 1 with bit 7 set, so 0x81, then 200 & 0x7F = 0x48,
            // sending 81 48. An address of 5 sends 05 followed by a zero byte.
            int iAdr = Convert.ToUInt16(address, 10);
            byte[] btAdr = new byte[2];
            if (iAdr > 127)
            {
                btAdr[0] = (byte)((iAdr >> 7) | 0x80);
                btAdr[1] = (byte)(iAdr & 0x7F);
            }
            else
            {
                btAdr[0] = (byte)iAdr;
            }
            return btAdr;
        }
        #endregion

        #region 擦除、锁定、销毁与写EPC
        public static bool EraseData(byte[] pwd, byte bank, byte[] ptr, byte len, byte[] uii, byte[] errorCode)
        {
            // The length comes from the PC word, so uii must start with the PC.
            byte[] btLen = { UiiLength(uii) };
            return Report(DemoPublic.UhfEraseData(DemoPublic.hCom, pwd, bank, ptr, len, btLen, uii, errorCode, DemoPublic.flag), errorCode);
        }

        public static bool EraseDataSingle(byte[] pwd, byte bank, byte[] ptr, byte len, byte[] uii, byte[] errorCode)
        {
            // A length of 0 asks for the first tag that answers. sTag takes the UII the library
            // reports, whether or not the erase succeeded.
            byte[] btLen = new byte[1];
            bool ok = DemoPublic.UhfEraseData(DemoPublic.hCom, pwd, bank, ptr, len, btLen, uii, errorCode, DemoPublic.flag);
            DemoPublic.sTag = CharToCString(uii, btLen[0]);
            return Report(ok, errorCode);
        }

        /// <summary>
        /// Lock and Kill follow the same pattern as Erase: with a UII the length comes from the PC,
        /// and in the Single form the answering tag's UII goes into sTag.
        /// </summary>
        public static bool LockMem(byte[] pwd, byte[] lockCode, byte[] uii, byte[] errorCode)
        {
            byte[] btLen = { UiiLength(uii) };
            return Report(DemoPublic.UhfLockMem(DemoPublic.hCom, pwd, lockCode, btLen, uii, errorCode, DemoPublic.flag), errorCode);
        }

        public static bool LockMemSingle(byte[] pwd, byte[] lockCode, byte[] uii, byte[] errorCode)
        {
            byte[] btLen = new byte[1];
            bool ok = DemoPublic.UhfLockMem(DemoPublic.hCom, pwd, lockCode, btLen, uii, errorCode, DemoPublic.flag);
            DemoPublic.sTag = CharToCString(uii, btLen[0]);
            return Report(ok, errorCode);
        }

        public static bool KillTag(byte[] pwd, byte[] uii, byte[] errorCode)
        {
            byte[] btLen = { UiiLength(uii) };
            return Report(DemoPublic.UhfKillTag(DemoPublic.hCom, pwd, btLen, uii, errorCode, DemoPublic.flag), errorCode);
        }

        public static bool KillTagSingle(byte[] pwd, byte[] uii, byte[] errorCode)
        {
            byte[] btLen = new byte[1];
            bool ok = DemoPublic.UhfKillTag(DemoPublic.hCom, pwd, btLen, uii, errorCode, DemoPublic.flag);
            DemoPublic.sTag = CharToCString(uii, btLen[0]);
            return Report(ok, errorCode);
        }

        public static bool WriteEPC(byte[] pwd, byte epcLen, byte[] uii, byte[] wordSum, byte[] epcData,
            byte[] errorCode, byte[] flag, byte[] uiiOut)
        {
            byte[] btLen = { UiiLength(uii) };
            return Report(DemoPublic.UhfWriteEPC(DemoPublic.hCom, pwd, epcLen, epcData, btLen, uii, uiiOut, errorCode, DemoPublic.flag), errorCode);
        }

        /// <summary>
        /// The UII of the tag that answered comes back in uii, and its length in bytes in uiiLen[0].
        /// </summary>
        public static bool WriteEPCSingle(byte[] pwd, byte epcLen, byte[] uii, byte[] uiiLen, byte[] wordSum,
            byte[] epcData, byte[] errorCode, byte[] flag)
        {
            // Reset because the caller's array may still hold an earlier length, and a nonzero
            // value would name one tag instead of the first that answers. The output UII buffer
            // the library asks for is a fresh 255-byte array that is not kept.
            uiiLen[0] = 0;
            bool ok = DemoPublic.UhfWriteEPC(DemoPublic.hCom, pwd, epcLen, epcData, uiiLen, uii, new byte[255], errorCode, DemoPublic.flag);
            DemoPublic.sTag = CharToCString(uii, uiiLen[0]);
            return Report(ok, errorCode);
        }

        /// <summary>
        /// The top five bits of the PC word give the EPC length in words; the UII is the PC and the EPC.
        /// </summary>
        private static byte UiiLength(byte[] uii)
        {
            // Counts the PC word plus the EPC words and converts to bytes: a PC starting 0x30
            // gives (6 + 1) * 2 = 14, and 0x08 gives (1 + 1) * 2 = 4.
            return (byte)(((uii[0] >> 3) + 1) * 2);
        }

        /// <summary>
        /// sError is set only on failure; a success leaves the previous text in place.
        /// </summary>
        private static bool Report(bool ok, byte[] errorCode)
        {
            if (!ok)
            {
                SetError(errorCode[0]);
            }
            return ok;
        }

        /// <summary>
        /// The text is stored in sError and also returned, so AccessWords can put it in the Error
        /// column. Codes without text read like "Error 0x0A".
        /// </summary>
        private static string SetError(byte code)
        {
            switch (code)
            {
                case 0x03: DemoPublic.sError = "Memory overrun"; break;
                case 0x04: DemoPublic.sError = "Memory locked"; break;
                case 0x0B: DemoPublic.sError = "Insufficient power"; break;
                case 0xFF: DemoPublic.sError = "No tag response"; break;
                default: DemoPublic.sError = "Error 0x" + DemoPublic.HexSingleByeToString(code); break;
            }
            return DemoPublic.sError;
        }
        #endregion

        #region 选择
        /// <summary>
        /// Gen2 Select: afterwards only the tags whose bank bits from the bit pointer match the mask
        /// answer. A mask of 0 bits lets every tag answer again.
        /// </summary>
        public static bool Select(byte bank, int bitPointer, string mask)
        {
            // An odd-length mask is padded with '0' so that its last digit fills a high nibble.
            // "ABC" becomes AB C0 with a bit length of 12. An empty mask sends one zero byte and a
            // bit length of 0.
            byte[] btMask = new byte[mask.Length / 2 + 1];
            CStringToChar(mask.Length % 2 == 0 ? mask : mask + "0", btMask);
            return DemoPublic.UhfSelect(DemoPublic.hCom, bank, bitPointer, (byte)(mask.Length * 4), btMask, DemoPublic.flag);
        }
        #endregion

        /// <summary>
        /// Writes hex pairs from index 0 and stops when the pairs or outBuf run out. Later bytes
        /// keep their old values, an odd last digit is dropped, and a non-hex pair makes
        /// Convert.ToByte throw. "0102AB" gives 01 02 AB.
        /// </summary>
        public static void CStringToChar(string hex, byte[] outBuf)
        {
            for (int i = 0; i < hex.Length / 2 && i < outBuf.Length; i++)
            {
                outBuf[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
        }

        /// <summary>
        /// The first len bytes as uppercase hex, two digits each: 01 AB gives "01AB", and a len of
        /// 0 gives "".
        /// </summary>
        public static string CharToCString(byte[] buf, int len)
        {
            string str = "";
            for (int i = 0; i < len; i++)
            {
                str += buf[i].ToString("X2");
            }
            return str;
        }
    }
}
