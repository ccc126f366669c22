using System;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Parameters;

namespace CalmeVik.BRIMETEC.Common
{
    /// <summary>
    /// DES加解密(ECB,8字节分组,不足8字节补0)
    /// </summary>
    public class DESInternal
    {
        private byte[] key = new byte[8];

        public void SetKey(byte[] key)
        {
            this.key = key;
        }

        public byte[] Encrypt(byte[] data, int offset, int length)
        {
            byte[] input = new byte[(length + 7) / 8 * 8];
            Array.Copy(data, offset, input, 0, length);
            return Process(true, input);
        }

        public byte[] Decrypt(byte[] data)
        {
            byte[] input = new byte[(data.Length + 7) / 8 * 8];
            Array.Copy(data, input, data.Length);
            return Process(false, input);
        }

        private byte[] Process(bool encrypt, byte[] input)
        {
            DesEngine engine = new DesEngine();
            engine.Init(encrypt, new KeyParameter(key));
            byte[] output = new byte[input.Length];
            for (int i = 0; i < input.Length; i += 8)
            {
                engine.ProcessBlock(input, i, output, i);
            }
            return output;
        }
    }
}
