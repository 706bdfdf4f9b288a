using System;
using System.IO;
using Xunit;

// The tests change the working folder, where ReadRAM keeps its files: one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ReadRAM.Tests
{
    /// <summary>
    /// Runs each test in a new empty working folder.
    /// </summary>
    public abstract class TempFolder : IDisposable
    {
        private readonly string _previous = Directory.GetCurrentDirectory();
        protected readonly string Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        protected TempFolder()
        {
            Directory.CreateDirectory(Folder);
            Directory.SetCurrentDirectory(Folder);
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(_previous);
            Directory.Delete(Folder, true);
        }
    }
}
