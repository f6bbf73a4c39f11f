/*
 * Converts channel settings held in static arrays of ZalriLinDataLib into 100 checksummed 22-byte
 * blocks in RWCache, and converts them back. WriteCoding rebuilds every block: block 0 carries the
 * squelch and vox levels, and blocks 1..99 carry channels 0..98, built by ChannelToBCD from
 * FrequencyToBCD, SubAudioToBCD and four flag bytes. ReadCoding goes the other way through
 * BCDToFrequency, BCDToSubAudio and BCDcodeToInt, and it clamps out-of-range flags. The writer and
 * reader share only ZalriLinDataLib's static state, so their offsets must stay matched:
 * frequencies at 5..12, tones at 13..16 and flags at 17..20.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace JALBETIX.CALMEZA81
{
    /// <summary>
    /// Converts between the settings in ZalriLinDataLib and the 100 cached 22-byte blocks in
    /// RWCache. Each block is a 5-byte header, 16 data bytes (offsets 5..20) and a checksum at
    /// offset 21.
    /// </summary>
    class ZalriLinDataProcess
    {
        /// <summary>
        /// Replaces RWCache[0..99] with new 22-byte arrays, so RWCache needs at least 100 slots.
        /// Any block contents that were there before are discarded.
        /// </summary>
        public void WriteCoding()
        { 

        int HexL = 0;
        int HexH =0;
        int i = 0;
        // Header is one shared template. CopyTo gives each block its own copy, so patching bytes 2
        // and 3 on the next pass leaves earlier blocks unchanged.
        byte[] Header = new byte[] { 0x06, 0x57, 0x00, 0x00, 0x10 };
        byte[] Blank = new byte[] { 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255 };
        for (i = 0; i < 100; i++)
        { 
            HexL = i % 16;
            if (i > 0) 
            {
                HexH = i / 16;
            }
            // Bytes 2 and 3 together hold i*16, high byte first. For block 17, HexH=1 and HexL=1
            // give 0x01, 0x10 (272). HexH is at most 6 and HexL*16 at most 240, so both casts fit
            // in a byte.
            Header.SetValue((byte)HexH, 2);
            Header.SetValue((byte)(HexL * 16), 3);
            ZalriLinDataLib.RWCache[i] = new byte[22];
            Header.CopyTo(ZalriLinDataLib.RWCache[i], 0);
            if (i==0)
            {
                // Block 0 starts as all 0xFF and only offsets 5 and 6 are overwritten, so its
                // other 14 data bytes stay 0xFF.
                Blank.CopyTo(ZalriLinDataLib.RWCache[0], 5);
                ZalriLinDataLib.RWCache[0].SetValue((byte)ZalriLinDataLib.squelchLevel, 5);
                ZalriLinDataLib.RWCache[0].SetValue((byte)ZalriLinDataLib.voxLevel, 6);
            }
            else
            {
                // Block i holds channel i-1, so the channel arrays need at least 99 entries.
                ChannelToBCD(i).CopyTo(ZalriLinDataLib.RWCache[i], 5);
            }
            // The checksum must come last, after all 16 data bytes are in place, because it sums
            // only offsets 5..20 and leaves the header out.
            ZalriLinDataLib.RWCache[i][21] = CheckData(ZalriLinDataLib.RWCache[i]);
        }
        }

        /// <summary>
        /// A zero receive frequency marks an empty channel. Its 16 bytes all stay 0xFF, and tones
        /// and flags are not written.
        /// </summary>
        byte[] ChannelToBCD(int address)
        {
            int ChannelNO = address-1;
            byte[] BCDTemp = new byte[] { 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255 };
            if (ZalriLinDataLib.frequency[0,ChannelNO]!=0)
            {
                // Within these 16 bytes, 0..7 hold the frequencies, 8..11 the tones and 12..15 the
                // scan, BCL, bandwidth and beat-shift values. In the block they land at offsets
                // 5..12, 13..16 and 17..20, where ReadCoding reads them back.
                FrequencyToBCD(ChannelNO).CopyTo(BCDTemp, 0);
                SubAudioToBCD(ChannelNO).CopyTo(BCDTemp, 8);
                BCDTemp.SetValue((byte)ZalriLinDataLib.scanAdd[ChannelNO], 12);
                BCDTemp.SetValue((byte)ZalriLinDataLib.BCL[ChannelNO], 13);
                BCDTemp.SetValue((byte)ZalriLinDataLib.bandWidth[ChannelNO], 14);
                BCDTemp.SetValue((byte)ZalriLinDataLib.beatShift[ChannelNO], 15);
            }
            return BCDTemp;
        }
        /// <summary>
        /// Packs receive into bytes 0..3 and transmit into 4..7 as packed BCD, lowest digit pair
        /// first. A zero frequency gives 0xFF bytes.
        /// </summary>
        byte[] FrequencyToBCD(int address)
        { 
        byte[] BCD =new byte[] { 255, 255, 255, 255 };

        byte[] BCDResult = new byte[8];
        if (ZalriLinDataLib.frequency[0, address] == 0)
        {
            BCD.CopyTo(BCDResult, 0);
        }
        else
        {
            // Scaling by 100000 and truncating gives a decimal digit string. For example, 145.5
            // becomes "14550000", whose pairs are "14", "55", "00", "00".
            string RXDigits = ((int)(ZalriLinDataLib.frequency[0, address] * 100000)).ToString();
            int f;
            for (f = 0; f < RXDigits.Length / 2; f++)
            {
                // Each decimal pair is parsed as hex, so "14" becomes 0x14, one decimal digit per
                // nibble. Writing to index 3-f puts the first (highest) pair in byte 3, so 145.5
                // packs as 00 00 55 14.
                BCDResult.SetValue(byte.Parse(RXDigits.Substring(f * 2, 2), System.Globalization.NumberStyles.AllowHexSpecifier), 3 - f);
            }
        }
        if (ZalriLinDataLib.frequency[1, address] == 0)
        {
            BCD.CopyTo(BCDResult, 4);
        }
        else
        {
            string TXDigits = ((int)(ZalriLinDataLib.frequency[1, address] * 100000)).ToString();
            int f;
            for (f = 0; f < TXDigits.Length / 2; f++)
            {
                // The transmit frequency follows the same packing into bytes 4..7, with its
                // highest pair in byte 7.
                BCDResult.SetValue(byte.Parse(TXDigits.Substring(f * 2, 2), System.Globalization.NumberStyles.AllowHexSpecifier), 7 - f);
            }
        }
        return BCDResult;
        }

        /// <summary>
        /// Bytes 0..1 hold the receive tone and bytes 2..3 the transmit tone, low byte first. Empty
        /// or "None" leaves 0xFF.
        /// </summary>
        byte[] SubAudioToBCD(int address)
        { 
        byte[] BCD = new byte[] {255,255,255,255};
        if (!string.IsNullOrEmpty(ZalriLinDataLib.subAudio[(int)SubAudioSets.RxSubAudio, address])&&ZalriLinDataLib.subAudio[(int)SubAudioSets.RxSubAudio, address]!="None")
        {
            string RX = ZalriLinDataLib.subAudio[(int)SubAudioSets.RxSubAudio, address].ToUpper();
            // A digital code such as "D023N" takes its last two digits as the low byte (0x23) and
            // prefixes its first digit with 8 for the high byte (0x80).
            if (RX.EndsWith("N"))
            {
                BCD.SetValue(byte.Parse(RX.Substring(2, 2), System.Globalization.NumberStyles.AllowHexSpecifier), 0);
                BCD.SetValue(byte.Parse("8" + RX.Substring(1, 1), System.Globalization.NumberStyles.AllowHexSpecifier), 1);
            }
            else
            {
                // An analog tone such as "88.5" joins the units digit and the decimal digit into
                // the low byte (0x85) and puts the digits before them in the high byte (0x08).
                // "123.0" gives 0x30 and 0x12. This depends on exactly one digit after the point.
                BCD.SetValue( byte.Parse(RX.Substring(RX.Length - 3, 1) + RX.Substring(RX.Length - 1, 1), System.Globalization.NumberStyles.AllowHexSpecifier), 0);
                BCD.SetValue( byte.Parse("0" + RX.Substring(0, RX.Length - 3), System.Globalization.NumberStyles.AllowHexSpecifier), 1);
            }
        }
       // The transmit tone is encoded by the same two rules into bytes 2 and 3.
       if (!string.IsNullOrEmpty(ZalriLinDataLib.subAudio[(int)SubAudioSets.TxSubAudio, address])&&ZalriLinDataLib.subAudio[(int)SubAudioSets.TxSubAudio, address]!="None")
        {
            string TX = ZalriLinDataLib.subAudio[(int)SubAudioSets.TxSubAudio, address].ToUpper();
            if (TX.EndsWith("N"))
            {
                BCD.SetValue(byte.Parse(TX.Substring(2, 2), System.Globalization.NumberStyles.AllowHexSpecifier), 2);
                BCD.SetValue(byte.Parse("8" + TX.Substring(1, 1), System.Globalization.NumberStyles.AllowHexSpecifier), 3);
            }
            else
            {
                BCD.SetValue(byte.Parse(TX.Substring(TX.Length - 3, 1) + TX.Substring(TX.Length - 1, 1), System.Globalization.NumberStyles.AllowHexSpecifier), 2);
                BCD.SetValue(byte.Parse("0" + TX.Substring(0, TX.Length - 3), System.Globalization.NumberStyles.AllowHexSpecifier), 3);
            }
        }
        return BCD;
        }

        /// <summary>
        /// Sums the 16 data bytes and keeps the low 8 bits. For example, a sum of 300 gives 44. The
        /// sum is never negative, so the remainder always fits Convert.ToByte.
        /// </summary>
        byte CheckData(byte[] data)
        {
            int i;
            int num = 0;
            for (i = 5; i < 21; i++)
            {
                num+=data[i] ;
            }
            Byte CheckNum =Convert.ToByte(num % 256);
            return CheckNum;
        }

        /// <summary>
        /// Reads blocks 1..99 into channels 0..98, after block 0 supplies squelch and vox. An empty
        /// channel's 0xFF flag bytes end up as scanAdd 1 and as 0 for the other three flags.
        /// </summary>
        public void ReadCoding()
        {
            ZalriLinDataLib.squelchLevel = ZalriLinDataLib.RWCache[0][5];
            ZalriLinDataLib.voxLevel = ZalriLinDataLib.RWCache[0][6];
            for (int i = 1; i < 100; i++)
            {
                BCDToFrequency(i);
                BCDToSubAudio(i);
                ZalriLinDataLib.scanAdd[i - 1] = ZalriLinDataLib.RWCache[i][17];
                // scanAdd is capped at 1, while the other flags are reset to 0 when they are out
                // of range.
                if (ZalriLinDataLib.scanAdd[i - 1] > 1)
                {
                    ZalriLinDataLib.scanAdd[i - 1] = 1;
                }
                ZalriLinDataLib.BCL[i - 1] = ZalriLinDataLib.RWCache[i][18];
                if (ZalriLinDataLib.BCL[i - 1] > 2)
                {
                    ZalriLinDataLib.BCL[i - 1] = 0;
                }
                ZalriLinDataLib.bandWidth[i - 1] = ZalriLinDataLib.RWCache[i][19];
                if (ZalriLinDataLib.bandWidth[i - 1] > 2)
                {
                    ZalriLinDataLib.bandWidth[i - 1] = 0;
                }
                ZalriLinDataLib.beatShift[i - 1] = ZalriLinDataLib.RWCache[i][20];
                if (ZalriLinDataLib.beatShift[i - 1] > 1)
                {
                    ZalriLinDataLib.beatShift[i - 1] = 0;
                }
            }
        }

        void BCDToFrequency(int NO)
        {
            // 0xFF in the top receive byte marks an empty channel.
            if (ZalriLinDataLib.RWCache[NO][8] != 255)
            {
                // Byte 8 holds the two highest digits, weighted by 10, down to byte 5, weighted by
                // 0.00001. The bytes 00 00 55 14 at offsets 5..8 give 14*10 + 55*0.1 = 145.5,
                // matching FrequencyToBCD.
                ZalriLinDataLib.frequency[0, NO - 1] = BCDcodeToInt(ZalriLinDataLib.RWCache[NO][8]) * 10 + BCDcodeToInt(ZalriLinDataLib.RWCache[NO][7]) * 0.1M + BCDcodeToInt(ZalriLinDataLib.RWCache[NO][6]) * 0.001M + BCDcodeToInt(ZalriLinDataLib.RWCache[NO][5]) * 0.00001M;
                // The transmit frequency is decoded only when the receive frequency is present.
                // Otherwise both frequencies are set to 0 below.
                if (ZalriLinDataLib.RWCache[NO][12] != 255)
                {
                    ZalriLinDataLib.frequency[1, NO - 1] = BCDcodeToInt(ZalriLinDataLib.RWCache[NO][12]) * 10 + BCDcodeToInt(ZalriLinDataLib.RWCache[NO][11]) * 0.1M + BCDcodeToInt(ZalriLinDataLib.RWCache[NO][10]) * 0.001M + BCDcodeToInt(ZalriLinDataLib.RWCache[NO][9]) * 0.00001M;
                }
                else
                {
                    ZalriLinDataLib.frequency[1, NO - 1] = 0;
                }
            }
            else
            {
                ZalriLinDataLib.frequency[0, NO - 1] = 0;
                ZalriLinDataLib.frequency[1, NO - 1] = 0;
            }
        }

        /// <summary>
        /// An empty channel leaves both tones as "", and an empty transmit frequency leaves the
        /// transmit tone as "". High bytes from 0x90 to 0xFE also leave "".
        /// </summary>
        void BCDToSubAudio(int NO)
        {
            string RX = "";
            string TX = "";
            if (ZalriLinDataLib.RWCache[NO][8] != 255)
            {
                // A high byte below 0x30 is read as an analog tone. For example, 0x08 and 0x85
                // give (8*100+85)*0.1 = "88.5".
                if (ZalriLinDataLib.RWCache[NO][14] < 0x30)
                {
                    RX = ((BCDcodeToInt(ZalriLinDataLib.RWCache[NO][14]) * 100 + BCDcodeToInt(ZalriLinDataLib.RWCache[NO][13])) * 0.1).ToString("0.0");
                }
                else if (ZalriLinDataLib.RWCache[NO][14] < 0x90)
                {
                    // Removing the 0x80 flag leaves the leading digit. For example, 0x87 and 0x54
                    // give 7*100+54 = "D754N", the inverse of SubAudioToBCD's digital branch.
                    RX = ((ZalriLinDataLib.RWCache[NO][14] - 0x80) * 100 + BCDcodeToInt(ZalriLinDataLib.RWCache[NO][13])).ToString("000");
                    RX = "D" + RX + "N";
                }
                else if (ZalriLinDataLib.RWCache[NO][14] == 0xff)
                {
                    RX = "None";
                }
                // The transmit tone uses the same thresholds on bytes 15 and 16.
                if (ZalriLinDataLib.RWCache[NO][12] != 255)
                {
                    if (ZalriLinDataLib.RWCache[NO][16] < 0x30)
                    {
                        TX = ((BCDcodeToInt(ZalriLinDataLib.RWCache[NO][16]) * 100 + BCDcodeToInt(ZalriLinDataLib.RWCache[NO][15])) * 0.1).ToString("0.0");
                    }
                    else if (ZalriLinDataLib.RWCache[NO][16] < 0x90)
                    {
                        TX = ((ZalriLinDataLib.RWCache[NO][16] - 0x80) * 100 + BCDcodeToInt(ZalriLinDataLib.RWCache[NO][15])).ToString("000");
                        TX = "D" + TX + "N";
                    }
                    else if (ZalriLinDataLib.RWCache[NO][16] == 0xff)
                    {
                        TX = "None";
                    }
                }
            }
            // Both tones are always written, so values from an earlier read are overwritten even
            // for empty channels.
            ZalriLinDataLib.subAudio[(int)SubAudioSets.RxSubAudio, NO - 1] = RX;
            ZalriLinDataLib.subAudio[(int)SubAudioSets.TxSubAudio, NO - 1] = TX;
        }

        /// <summary>
        /// Treats each nibble as one decimal digit, so 0x45 returns 45. Values below 16 are
        /// returned unchanged, which is the same result the formula would give.
        /// </summary>
        int BCDcodeToInt(byte BCDcode)
        {
            if (BCDcode < 16)
            {
                return BCDcode;
            }
            else
            {
                return BCDcode / 16 * 10 + BCDcode % 16;
            }
        }
    }
}
