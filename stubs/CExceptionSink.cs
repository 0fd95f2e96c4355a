// Stand-in for the maker's SDK (Telviro.Common.Base), which cannot be had here: only the members
// that the configuration library calls.
using System;
using System.Diagnostics;

namespace Telviro.Common.Base.CoreUtils
{
	/// <summary>
	///		Collects exceptions that a caller has caught and chosen to ignore.
	/// </summary>
	public static class CExceptionSink
	{
		/// <summary>
		/// Logs the given exception through <see cref="Trace"/>.
		/// </summary>
		/// <param name="i_oException">Exception that was caught.</param>
		public static void LogException(Exception i_oException)
		{
			Trace.TraceError("CExceptionSink: {0}", i_oException);
		}
	}
}
