/// <summary>
/// 文件管理工具
/// </summary>
using System.IO;
using System.Text;

namespace eTax3.Facade
{
    /// <summary>
    /// Stores a string on disk as UTF-16 bytes passed through eTaxXorCrypt. Read reverses exactly
    /// these steps, so both sides must keep the same key and encoding.
    /// </summary>
    public class eTaxFileManager
    {
        public eTaxFileManager()
        {

        }

        //写入文件
        public static void Write(string path, string fileString)
        {
            eTaxXorCrypt crypt = new eTaxXorCrypt("36a421190129eb872389e88");
            byte[] tmpArray = crypt.Encrypt(Encoding.Unicode.GetBytes(fileString));
            // The old file is removed first because FileMode.OpenOrCreate does not truncate; a
            // shorter payload would otherwise leave old bytes at the end.
            if (System.IO.File.Exists(path))
            {
                System.IO.File.Delete(path);
            }
            System.IO.FileStream fs = new FileStream(path, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write);
            try
            {
                fs.Write(tmpArray, 0, tmpArray.Length);
                fs.Flush();
            }
            finally
            {
                fs.Close();
            }
        }

        //读取文件
        public static string Read(string path)
        {
            System.IO.FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
            int iLength = 1024;  //可根据需求改成8*1024或者更大都可以。因为是读文件其实1024就够用了。  
            long fsLength = fs.Length;
            int blockLength = iLength;
            if (fsLength < blockLength)
                blockLength = int.Parse(fsLength.ToString());
            // The buffer holds the whole file and is filled in blocks of up to 1024 bytes. For
            // example, a 2500-byte file is read as 1024, 1024 and then 452 bytes in the remainder
            // branch. An empty file gives blockLength 0 and skips the loop.
            byte[] tmpArray = new byte[fsLength];
            try
            {
                int startPoint = 0;
                fs.Read(tmpArray, 0, blockLength);
                while (blockLength != 0)
                {
                    startPoint = startPoint + blockLength;
                    long surplusLength = fsLength - startPoint;
                    if (surplusLength == 0)
                        break;

                    if (surplusLength < iLength)
                    {
                        blockLength = (int)surplusLength;
                        fs.Read(tmpArray, startPoint, blockLength);
                        break;
                    }
                    fs.Read(tmpArray, startPoint, blockLength);
                }
                fs.Flush();
            }
            finally
            {
                fs.Close();
            }

            eTaxXorCrypt crypt = new eTaxXorCrypt("36a421190129eb872389e88");
            byte[] tmpEntity = crypt.Decrypt(tmpArray);
            // Decoding as UTF-16 mirrors the encoding used by Write.
            return Encoding.Unicode.GetString(tmpEntity);
        }
    }

}
