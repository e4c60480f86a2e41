/*
 * Starts the player, keeps a single command-line argument as Global.ShellFile, and runs the Main
 * window until it closes.
 */
using System;
using System.Windows.Forms;

namespace MetalPlayer 
{	
	/// <summary>
	/// Program Entry Point
	/// </summary>
	public static class Program 
	{
		[STAThread]
		public static void Main(string[] args)
		{
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);

				if (args.Length == 1)
				{
					Global.ShellFile = args[0];
				}

				Application.Run(new Main());
		}
	}
}
