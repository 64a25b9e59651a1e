using System;
using System.Windows.Forms;

namespace EnergetskiCertifikator
{
	internal static class Program
	{
		/// <summary>
		///   The main entry point for the application.
		/// </summary>
		[STAThread]
		private static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			// Runs last because both settings above must take effect before frmMain.Instance
			// creates any window.
			Application.Run(frmMain.Instance);
		}
	}
}
