using System;
using System.Windows.Forms;

namespace NZSDK_CSharpSample
{
	static class Program
	{
		/// <summary>
		/// Starts the main form, which hands the connected NZSDK to the live and playback pages.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault( false );
			Application.Run( new MainForm() );
		}
	}
}
