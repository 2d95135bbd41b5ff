using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace DRAVEVIO.Robotics.Dcl
{
	/// <summary>
	/// Turns failures of the device layer into exceptions for the caller.
	/// </summary>
	internal static class ExceptionHelp
	{
		/// <summary>
		/// Throws an ExternalException that wraps an exception raised by a native call.
		/// </summary>
		/// <param name="source">The source file that made the call.</param>
		/// <param name="method">The method that made the call.</param>
		/// <param name="sysEx">The exception raised by the call.</param>
		public static void GenerateException(string source, string method, Exception sysEx)
		{
			throw new ExternalException(String.Format(
				"{0}: {1} failed: {2}", source, method, sysEx.Message), sysEx);
		}

		/// <summary>
		/// Throws an ExternalException for a negative return code; a code of zero or more
		/// raises nothing.
		/// </summary>
		/// <param name="source">The source file that made the call.</param>
		/// <param name="method">The method that made the call.</param>
		/// <param name="hRes">The return code of the device.</param>
		/// <param name="codes">Further codes of the call; its caller passes none.</param>
		/// <param name="message">The error text of the device.</param>
		public static void GenerateException(string source, string method,
			ReturnCodeRobAPI hRes, ReturnCodeRobAPI[] codes, string message)
		{
			if ((int)hRes < 0)
			{
				throw new ExternalException(String.Format(
					"{0}: {1} failed: {2}", source, method, message), (int)hRes);
			}
		}

		/// <summary>
		/// Traces an exception that is already handled, and throws nothing.
		/// </summary>
		/// <param name="source">The source file where it was handled.</param>
		/// <param name="method">The method where it was handled.</param>
		/// <param name="sysEx">The handled exception.</param>
		public static void TraceHandledSystemExceptions(string source, string method, Exception sysEx)
		{
			Trace.WriteLine(String.Format("{0}: {1}: {2}: {3}",
				source, method, sysEx.GetType().FullName, sysEx.Message));
		}
	}
}
