using AvtoTechCentre.Forms;
using System;
using System.Windows.Forms;

namespace AvtoTechCentre
{
	static class Program
	{
		/// <summary>
		/// Главная точка входа для приложения.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			// Logon is the main form, so closing it ends the message loop and the application.
			Application.Run(new Logon());
		}
	}
}
