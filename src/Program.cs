using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

[assembly: InternalsVisibleTo("DK2BananaEditor.Tests")]

namespace DK2BananaEditor
{
	static class Program
	{
		/// <summary>
		/// The profile functions take a full path, so both files are named beside the exe.
		/// </summary>
		public static string rominfoFileName = Path.Combine(Application.StartupPath, "rominfo.ini");

		public static string configFileName = Path.Combine(Application.StartupPath, "config.ini");

		/// <summary>
		/// The ROM being edited, without header and de-interleaved. It is null while no ROM is open.
		/// </summary>
		public static byte[] buf;

		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainForm());
		}
	}
}
