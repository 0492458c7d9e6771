using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ezBarcodePrinting
{
	internal static class Program
	{
		/// <summary>
		/// The host checks call kernel32, so they are enforced only on Windows.
		/// </summary>
		[STAThread]
		internal static void Main(string[] args)
		{
			HostGuard.RequireFullTrust(true, Environment.OSVersion.Platform == PlatformID.Win32NT);
			Application.EnableVisualStyles();
			Form1 form = new Form1();
			if (args.Length > 0)
				form.ArgumentFile = args[0];
			Application.Run(form);
		}
	}
}

internal partial class HostGuard
{
	/// <summary>
	/// Creates each code table that is still null.
	/// </summary>
	internal static void jw()
	{
		if (CodeTableA == null)
			CodeTableA = new Dictionary<string, int>();
		if (CodeTableB == null)
			CodeTableB = new Dictionary<string, int>();
		if (CodeTableC == null)
			CodeTableC = new Dictionary<string, int>();
		if (CodeTableD == null)
			CodeTableD = new Dictionary<string, int>();
	}

	/// <summary>
	/// True when both handles are real, neither 0 nor -1.
	/// </summary>
	internal static bool jx(int kernelHandle, int moduleHandle)
	{
		return kernelHandle != 0 && kernelHandle != -1 && moduleHandle != 0 && moduleHandle != -1;
	}
}
