/*
 * Reports whether the operating system, not the running process, is 64-bit: Is64Bit if so,
 * otherwise Is32Bit.
 */
using System;

namespace BouquetEditorSuite.MyLibVLC
{
    public class OS
    {
        public enum OSType
        {
            Is32Bit,
            Is64Bit
        }

        public static OSType GetOSType()
        {
            return Environment.Is64BitOperatingSystem ? OSType.Is64Bit : OSType.Is32Bit;
        }
    }
}
