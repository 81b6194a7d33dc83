using System;
using System.IO;
using Xunit;

// Options reads and writes settings.xml in the working directory, which all tests share.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ceasuri.Tests {
	/// <summary>
	/// Makes a new temp folder the working directory for each test of a class that derives from it.
	/// </summary>
	public abstract class WorkingFolder : IDisposable {
		private readonly string previous = Environment.CurrentDirectory;

		protected WorkingFolder()
		{
			string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(path);
			Environment.CurrentDirectory = path;
		}

		public void Dispose()
		{
			string path = Environment.CurrentDirectory;
			Environment.CurrentDirectory = previous;
			Directory.Delete(path, true);
		}
	}
}
