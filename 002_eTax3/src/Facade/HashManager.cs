/*
 * Computes a Base64 SHA-1 digest of a file: GetBuffer reads the whole file into memory, and
 * GetFileHash hashes those bytes and encodes the 20-byte result as 28 characters.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace eTax3.Facade
{
	public class HashManager
	{
		public HashManager()
		{
		}
		public static string GetFileHash(string fileName)
		{
			//声明哈希字节数组
			Byte[] tmpHashValue;
			//获取文件字节数组
			byte[] buffer	= GetBuffer(fileName);

			HashAlgorithm sha = SHA1.Create();

			//计算数据的哈希值
			//存储由哈希算法计算出来的数据
			tmpHashValue = sha.ComputeHash(buffer);

			//返回哈希值
			return System.Convert.ToBase64String(tmpHashValue);
		}

		/// <summary>
		/// Opens the file read-only and closes it in finally, so the handle is released even if
		/// reading throws.
		/// </summary>
		private static byte[] GetBuffer(String a_strFileName)
		{	//根据指定文件获取字节数组
			FileStream stream = null;
			try
			{
				stream = new FileStream(a_strFileName,FileMode.Open,FileAccess.Read);
				BinaryReader br = new BinaryReader(stream);
				//文件指针归0
				br.BaseStream.Seek(0,SeekOrigin.Begin);
				//读入指定文件的字节流
				return br.ReadBytes((int)br.BaseStream.Length);
			}
			finally
			{
				if ( stream != null )
					stream.Close();
			}
		}
	}
}
