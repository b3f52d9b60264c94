using System;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// Starts the viewer: amviewer [host port [heap-log-file]]
/// </summary>
public class Program
{
	/// <summary>
	/// How often the heap log gets a line, in milliseconds.
	/// </summary>
	private const double HEAP_TRACK_INTERVAL = 60000;

	[STAThread]
	public static void Main(string[] args)
	{
		AMEnvironment.load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "amviewer.ini"));

		MonitorForm form = args.Length >= 2 ? new MonitorForm(args[0], args[1]) : new MonitorForm();
		if (args.Length >= 3)
		{
			HeapTrackTimer heapTrackTimer = new HeapTrackTimer(args[2], HEAP_TRACK_INTERVAL);
			form.Closed += new EventHandler(heapTrackTimer.Stop);
			heapTrackTimer.Start();
		}
		Application.Run(form);
	}
}
