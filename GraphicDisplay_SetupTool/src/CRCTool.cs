/*
 * CRC calculator for the firmware download: the 16-bit CRC that each XMODEM-1K packet carries
 * (CRC-CCITT polynomial 0x1021, start value 0, no final XOR; the caller sends the high byte first).
 */
using System;

namespace GraphicDisplay_SetupTool
{
    public class CRCTool
    {
        public enum CRCCode
        {
            CRC_CCITT
        }

        private UInt16[] crcTable = null;

        public void Init(CRCCode code)
        {
            UInt16 polynomial = 0x1021;
            crcTable = new UInt16[256];
            for (int i = 0; i < 256; i++)
            {
                UInt16 value = (UInt16)(i << 8);
                for (int bit = 0; bit < 8; bit++)
                {
                    value = ((value & 0x8000) != 0) ? (UInt16)((value << 1) ^ polynomial) : (UInt16)(value << 1);
                }
                crcTable[i] = value;
            }
        }

        public UInt16 CalcCRCITT(byte[] data, int offset, int length)
        {
            UInt16 crc = 0;
            for (int i = offset; i < offset + length; i++)
            {
                crc = (UInt16)((crc << 8) ^ crcTable[((crc >> 8) ^ data[i]) & 0xFF]);
            }
            return crc;
        }
    }
}
