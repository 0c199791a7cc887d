using System;

namespace Mail
{
	/// <summary>
	/// Logs each line of standard input at the level given as the only argument, with Log's
	/// default settings, so log.txt and logalter.txt land in the current folder.
	/// </summary>
	internal class Program
	{
		static int Main(string[] args)
		{
			if (args.Length != 1)
			{
				Console.Error.WriteLine("usage: dotnet run --project example -- LEVEL < lines");
				return 1;
			}
			Log.openLog();
			string line;
			while ((line = Console.In.ReadLine()) != null)
			{
				Log.log(args[0], line);
			}
			return 0;
		}
	}
}
