using System;

namespace CalmeVik.BRIMETEC.Common
{
    /// <summary>
    /// 整数与字节数组转换(低位在前)
    /// </summary>
    public static class IntAndBytesConverter
    {
        public static int ConvertBytestoInt(byte[] bytes)
        {
            return BitConverter.ToInt32(bytes, 0);
        }

        public static byte[] ConvertInttoBytes(int value)
        {
            return BitConverter.GetBytes(value);
        }
    }
}
