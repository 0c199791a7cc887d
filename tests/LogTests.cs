using System.IO;
using Xunit;

namespace Mail
{
	/// <summary>
	/// Log's fields are static, so all its tests stay in this one class and never run in parallel.
	/// </summary>
	public class LogTests
	{
		[Fact]
		public void LogAlternatesFilesEveryHalfTurn()
		{
			Log.LOGFILE = Path.GetTempFileName();
			Log.LOGFILEBK = Path.GetTempFileName();
			Log.LINEPERLOG = 4;
			Log.WRITECOUNT = 0;
			for (int i = 0; i < 8; i++)
			{
				Log.log("INFO", "message " + i);
			}
			//After two full turns each file holds the lines of its last half turn.
			AssertLines(Log.LOGFILE, 4, 5);
			AssertLines(Log.LOGFILEBK, 6, 7);
			//The ninth line starts a new turn: LOGFILE is recreated, LOGFILEBK is left alone.
			Log.log("INFO", "message 8");
			AssertLines(Log.LOGFILE, 8);
			AssertLines(Log.LOGFILEBK, 6, 7);
			File.Delete(Log.LOGFILE);
			File.Delete(Log.LOGFILEBK);
		}

		private static void AssertLines(string file, params int[] numbers)
		{
			string[] lines = File.ReadAllLines(file);
			Assert.Equal(numbers.Length, lines.Length);
			for (int i = 0; i < numbers.Length; i++)
			{
				Assert.StartsWith("INFO:", lines[i]);
				Assert.EndsWith(" message " + numbers[i], lines[i]);
			}
		}
	}
}
