using System;
using System.IO;
using Xunit;

// Every class of the program opens boletos.db relative to the working directory, which is
// process-wide: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BoleteraPrirenix.Tests
{
    /// <summary>Runs each test in a fresh, empty working directory, as on a first start.</summary>
    public abstract class WorkingDirectory
    {
        protected WorkingDirectory()
        {
            string dir = Path.Combine(Path.GetTempPath(), "boletera-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
        }
    }
}
