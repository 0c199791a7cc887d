using System;

namespace Mail
{
	/// <summary>
	/// The count is static, so every caller in the process shares it, and it restarts at zero on
	/// each run.
	/// </summary>
	internal class Log
	{
		//allows for a "permanent" log to remain between program executions.
		public static string LOGFILE = "log.txt";
		//allows for a "backup" log to be utilized when the primary log is being written to.
		public static string LOGFILEBK = "logalter.txt";
		//Allows for the number of lines per log to be printed in a log before alternating which log file is updated.
		public static int LINEPERLOG = 20000;
		//Stores the value for the number of lines logged(written).
		public static int WRITECOUNT = 0;
		
		public static void openLog()
		{
		}

		public static void log(string level, string msg)
		{
			//LINEPERLOG / 2 provides the number at which to switch the file being written to.
			//ex. LINEPERLOG = 20000
			//		0 < x < 10000  (x % LINEPERLOG < LINEPERLOG / 2)		Appension into LOGFILE
			//		10000			(x % LINEPERLOG == LINEPERLOG / 2)		New file made LOGFILEBK  (where x is the number of lines logged)
			//		10000 < x < 20000 (x % LINEPERLOG > LINEPERLOG / 2)		Appension into LOGFILEBK
			//		20000			(x % LINEPERLOG == 0)					New file made LOGFILE	 (where x is the number of lines logged)
			int mid = LINEPERLOG / 2;
			// Since WRITECOUNT starts at 0, the first line of every run recreates LOGFILE, and
			// each file holds about LINEPERLOG / 2 lines. LINEPERLOG must be positive: 0 throws on
			// the modulo, and 1 makes every line recreate LOGFILE.
			if (Log.WRITECOUNT % LINEPERLOG == 0)
			{
				//Print new file for main log
				System.IO.StreamWriter sw = new System.IO.StreamWriter(Log.LOGFILE, false);
				// Lines read level, colon, local time in the current culture's format, space, msg.
				// Closing after each line leaves nothing buffered between calls.
				sw.WriteLine(level + ":" + DateTime.Now.ToString() + " " + msg);
				sw.Close();
				sw.Dispose();			
			}
			else if (Log.WRITECOUNT % LINEPERLOG == mid)
			{
				//Print new file for backup
				System.IO.StreamWriter sw = new System.IO.StreamWriter(Log.LOGFILEBK, false);
				sw.WriteLine(level + ":" + DateTime.Now.ToString() + " " + msg);
				sw.Close();
				sw.Dispose();
			}
			else if (Log.WRITECOUNT % LINEPERLOG < mid)
			{
				//Append to main log
				System.IO.StreamWriter sw = new System.IO.StreamWriter(Log.LOGFILE, true);
				sw.WriteLine(level + ":" + DateTime.Now.ToString() + " " + msg);
				sw.Close();
				sw.Dispose();
			}
			else if (Log.WRITECOUNT % LINEPERLOG > mid)
			{
				//Append to backup log
				System.IO.StreamWriter sw = new System.IO.StreamWriter(Log.LOGFILEBK, true);
				sw.WriteLine(level + ":" + DateTime.Now.ToString() + " " + msg);
				sw.Close();
				sw.Dispose();
			}
			//Log a new line after the correct log has been written, and incremnt the lines logged count.
			Log.WRITECOUNT += 1; 
		}
	}
}
