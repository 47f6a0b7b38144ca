// Stand-in for StringResources.NativeMemory, the code's hidden-string table: the real table is
// encoded outside code that can't be had. This stand-in decodes nothing; every hidden string is "".
namespace StringResources
{
	public static class NativeMemory
	{
		public static string VfhxylqfQP(int index)
		{
			return "";
		}
	}
}
