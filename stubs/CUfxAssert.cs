// Stand-in for the maker's SDK (Telviro.Common.Base), which cannot be had here: only the members
// that the configuration library calls.
using System.Diagnostics;

namespace Telviro.Common.Base.CoreUtils
{
	/// <summary>
	///		Development checks. A failed check is reported through <see cref="Trace"/> and the
	///		caller goes on: no check throws.
	/// </summary>
	public static class CUfxAssert
	{
		/// <summary>
		/// Reports when the given object is null.
		/// </summary>
		/// <param name="i_oObject">Object that must be set.</param>
		public static void IsNotNull(object i_oObject)
		{
			if (i_oObject == null)
			{
				Fail("object is null");
			}
		}

		/// <summary>
		/// Reports when the given string is null or empty.
		/// </summary>
		/// <param name="i_sValue">String that must hold text.</param>
		public static void StringNotEmpty(string i_sValue)
		{
			if (string.IsNullOrEmpty(i_sValue))
			{
				Fail("string is null or empty");
			}
		}

		/// <summary>
		/// Reports a failed check together with the place that made it.
		/// </summary>
		/// <param name="i_sMessage">What failed.</param>
		internal static void Fail(string i_sMessage)
		{
			Trace.TraceError("CUfxAssert: {0}{1}{2}", i_sMessage, System.Environment.NewLine, new StackTrace(2, false));
		}
	}
}
