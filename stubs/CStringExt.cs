// Stand-in for the maker's SDK (Telviro.Common.Base), which cannot be had here: only the members
// that the configuration library calls.
namespace Telviro.Common.Base.BasicTypes
{
	/// <summary>
	///		String helpers.
	/// </summary>
	public static class CStringExt
	{
		/// <summary>
		/// <c>true</c> if the given string is null or empty.
		/// </summary>
		/// <param name="i_sValue">String to check.</param>
		public static bool IsNullOrEmpty(string i_sValue)
		{
			return string.IsNullOrEmpty(i_sValue);
		}
	}
}
