/*
 * Wraps string encryption and decryption around a shared DESInternal instance, and hashes strings
 * with MD5 into a Base64 digest. Encrypt and Decrypt both turn text into big-endian UTF-16 bytes
 * and load keyPwd into desPwd before running them through it. Both turn the resulting bytes back
 * into a string with the same encoding, so Decrypt is meant to take a string produced by Encrypt.
 * The four Get...Bytes methods each build and return a new eight-byte array.
 */
using System;
using System.Management;
using System.Text;
using System.Security.Cryptography;

namespace CalmeVik.BRIMETEC.Common
{
    /// <summary>
    /// DES算法加密
    /// </summary>
    public sealed class SecurityDES
    {

        static private byte[] keyPwd = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
        /// <summary>
        /// One instance is shared by every call, so its key is set again at the start of each
        /// Encrypt and Decrypt before any data goes through it.
        /// </summary>
        static private DESInternal desPwd = new DESInternal(); 

        /// <summary>
        /// 加密算法
        /// </summary>
        /// <param name="txtProclaim"></param>
        /// <returns>返回加密的字符串</returns>
        public static String Encrypt(String txtProclaim)
        {
            desPwd.SetKey(SecurityDES.keyPwd);
            byte[] bInput;
            byte[] bOutput;
            // Each character becomes two bytes, high byte first, so "ab" gives four bytes, and all
            // of them are passed starting at offset 0.
            bInput = Encoding.BigEndianUnicode.GetBytes(txtProclaim);
            bOutput = desPwd.Encrypt(bInput, 0, bInput.Length);
            return Encoding.BigEndianUnicode.GetString(bOutput);
        }

        /// <summary>
        /// 解密算法
        /// </summary>
        /// <param name="txtSecret"></param>
        /// <returns>返回解密的字符串</returns>
        public static String Decrypt(string txtSecret)
        {
            desPwd.SetKey(SecurityDES.keyPwd);
            byte[] bInput;
            byte[] bOutput;
            bInput = Encoding.BigEndianUnicode.GetBytes(txtSecret);
            bOutput = desPwd.Decrypt(bInput);
            return Encoding.BigEndianUnicode.GetString(bOutput);
        }
        /// <summary>
        /// 摘要算法
        /// </summary>
        /// <param name="text"></param>
        /// <returns>返回基于Hash的消息验证码string</returns>
        public static String ConvertSecString(String text)
        {
            UnicodeEncoding uen = new UnicodeEncoding();
            // UnicodeEncoding with no arguments gives little-endian UTF-16, unlike the big-endian
            // bytes used by Encrypt and Decrypt, so the same text yields different bytes here.
            byte[] txtbyte = uen.GetBytes(text);
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            byte[] hashTxt = md5.ComputeHash(txtbyte);
            // The MD5 digest is unkeyed and always 16 bytes, so the Base64 result is always 24
            // characters ending in "==".
            return Convert.ToBase64String(hashTxt);
        }

        /// <summary>
        /// 得到天
        /// </summary>
        /// <param name="day"></param>
        /// <returns></returns>
        public static byte[] GetDayBytes(String day)
        {
            byte[] data1 = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

            return data1;
        }

        /// <summary>
        /// 得到年
        /// </summary>
        /// <param name="year"></param>
        /// <returns></returns>
        public static byte[] GetYearBytes(String year)
        {
            byte[] data1 = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

            return data1;
        }

        /// <summary>
        /// 得到小时
        /// </summary>
        /// <param name="hour"></param>
        /// <returns></returns>
        public static byte[] GetHourBytes(String hour)
        {
            byte[] data1 = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

            return data1;
        }

        /// <summary>
        /// 获取分钟
        /// </summary>
        /// <param name="minite"></param>
        /// <returns></returns>
        public static byte[] GetMiniteBytes(String minite)
        {
            byte[] data1 = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

            return data1;
        }
    }
}
