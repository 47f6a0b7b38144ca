/*
 * Encrypts and decrypts bytes by XORing them with a key stream derived from a password through
 * PasswordDeriveBytes. The constructor fills a 1024-byte key buffer, and cryptByte uses it one
 * byte at a time, refilling it from the same deriver when used up. XorStream applies cryptByte to
 * a whole stream, and Encrypt and Decrypt wrap that for byte arrays. MakeKey is a separate static
 * helper that returns random bytes.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Security.Cryptography;

namespace eTax3.Facade
{
    public class eTaxXorCrypt
    {
        // ワーク
        private const int WORK_SIZE = 1024;
        static byte[] SALT_KEY = new byte[] { 0x00, 0x00, 0x00 };
        byte[] XORKey;
        int keyIndx;
        PasswordDeriveBytes deriver;

        //
        // コンストラクタ
        //
        public eTaxXorCrypt(string passwd)
        {
            deriver = new PasswordDeriveBytes(passwd, SALT_KEY);
            XORKey = deriver.GetBytes(WORK_SIZE);
            keyIndx = 0;
        }

        public byte[] Key
        {
            get { return XORKey; }
            set { XORKey = value; }
        }

        //
        // 暗号化処理
        //
        public byte cryptByte(byte sourceByte)
        {
            byte targetByte = sourceByte;

            targetByte ^= XORKey[keyIndx++];
            // The wrap check uses the current buffer's length, so a buffer assigned through Key is
            // honoured until the first refill, which returns to 1024 bytes.
            if (keyIndx >= XORKey.Length)
            {
                // バイト配列内の暗号化キーを全て使い切ったらリセット
                XORKey = deriver.GetBytes(WORK_SIZE);
                keyIndx = 0;
            }

            return targetByte;
        }

        //
        // Stream暗号化処理
        //
        public MemoryStream XorStream(Stream inputStream)
        {
            int b;
            // Rewinding requires a seekable input; the returned stream is left positioned at its
            // end.
            inputStream.Position = 0;

            MemoryStream workStream = new MemoryStream();

            while ((b = inputStream.ReadByte()) != -1)
                workStream.WriteByte(cryptByte((byte)b));

            // Streamにデータを送る
            workStream.Flush();

            return workStream;
        }

        //
        // byte[]暗号化処理
        //
        public byte[] Encrypt(byte[] sourceByte)
        {
            // Restarts at the first byte of whatever buffer is current; it does not recreate the
            // deriver.
            keyIndx = 0; // 暗号化キーのインデックス
            byte[] targetByte;
            byte[] workbyte = sourceByte;

            // Memory Streamを生成
            MemoryStream workStream = new MemoryStream(workbyte);

            // Memory Streamの出力
            workStream.Flush();

            // 出力ストリーム（暗号化したコンテンツ）
            // 暗号化処理
            MemoryStream modifiedStream = XorStream(workStream);
            targetByte = modifiedStream.ToArray();

            // ストリーム・クローズ
            workStream.Close();
            modifiedStream.Close();

            return targetByte;
        }

        //
        // byte[]復号化処理
        //
        public byte[] Decrypt(byte[] sourceByte)
        {
             // XOR is its own inverse, so the same routine decrypts when started from the same key
             // bytes.
             return Encrypt(sourceByte);
        }

        //
        // XOR暗号化 キー生成関数
        //
        public static Byte[] MakeKey()
        {
            byte[] randomBytes = new byte[4];
            using (RandomNumberGenerator randomNumbers = RandomNumberGenerator.Create())
            {
                randomNumbers.GetBytes(randomBytes);
            }
            // The mask clears the sign bit, e.g. 0xFFFFFFFB becomes 0x7FFFFFFB; widening to long
            // yields eight bytes.
            return BitConverter.GetBytes((long)(BitConverter.ToInt32(randomBytes, 0) & int.MaxValue));
        }
    }
}
