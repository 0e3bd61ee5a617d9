/*
 * Entry point. Unless an argument equal to "nocheckdotnet" is given, it scans the .NET setup
 * registry subkeys for version 3.5. When none is found it shows a message and exits, otherwise it
 * runs MainForm.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using Microsoft.Win32;

namespace Grafy
{
	static class Program
	{
		/// <summary>
		/// Vstupní bod celé aplikace
		/// </summary>
		[STAThread]
		static void Main(String[] args)
		{
			#region Testy verze na kterou se to ptá

			bool testujNetDv3_5 = true;

			if (args.Length > 0)
				foreach (String arg in args)
					if (arg == "nocheckdotnet")
						testujNetDv3_5 = false;

			#endregion

			// sp stays true when the check is skipped, so the main form then starts directly.
			bool sp = true;
			float temp;
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			if (testujNetDv3_5)
			{
				sp = false;
				RegistryKey verzeClr = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP");
				// Skips the first character of each subkey name and parses up to three characters
				// with en-US number format. A name like "v3.5" gives 3.5f, and "v2.0.50727" gives
				// 2.0.
				foreach (String verzeClrAPodklice in verzeClr.GetSubKeyNames()) //Zjistí zda existuje verze
					if (float.TryParse(verzeClrAPodklice.Substring(1, Math.Min(3, verzeClrAPodklice.Length - 1)), NumberStyles.AllowDecimalPoint, new CultureInfo("en-US").NumberFormat, out temp))
						if (temp == 3.5f)
						{
							sp = true;
							break;
						}

				if (!sp)
					MessageBox.Show("Na vašem systému není nainstalován Microsoft .NET Framework verze 3.5, " +
						"a proto nemůže být aplikace spuštěna. " +
						"Pro spuštění aplikace prosím nainstaluje .NET Framework verze 3.5.",
						"Aplikaci nelze spustit",
						MessageBoxButtons.OK,
						MessageBoxIcon.Stop);
			}

			if (sp)
			{
				//Spustí hlavní okno Formuláře
				Application.Run(new MainForm());
			}
		}
	}
}
