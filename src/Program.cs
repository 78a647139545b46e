using System;
using System.Windows.Forms;

namespace TEC_Control
{
	/// <summary>
	/// The start of the program: a small main window that opens the two calibration windows.
	/// </summary>
	public static class Program
	{
		/// <summary>
		/// The first argument, when given, is the controller's "host:port".
		/// </summary>
		[STAThread]
		public static void Main(string[] args)
		{
			if (args.Length > 0)
				PIC.Address = args[0];
			Application.EnableVisualStyles();
			Application.Run(MainWindow());
		}

		/// <summary>
		/// Builds the main window. Each calibration window is created once here; its Return
		/// button only hides it, so the same instance is shown again on the next click.
		/// </summary>
		public static Form MainWindow()
		{
			Form main = new Form();
			main.Text = "TEC Control";
			main.ClientSize = new System.Drawing.Size(220, 90);
			AddButton(main, "Set Up && Calibration", 10, new Calibration1());
			AddButton(main, "Temperature Calibration", 50, new Temp_Calibration());
			return main;
		}

		private static void AddButton(Form main, string text, int top, Form window)
		{
			Button button = new Button();
			button.Text = text;
			button.SetBounds(10, top, 200, 30);
			button.Click += delegate { window.Show(); window.Activate(); };
			main.Controls.Add(button);
		}
	}
}
