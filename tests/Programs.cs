using System;
using System.IO;
using Xunit;

// The programs write relative to the current directory, which is one for the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Starts a program as it starts on its own: its entry point, in a folder of the test's.
    /// </summary>
    static class Programs
    {
        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Runs the Main of the program that holds the type in the folder, with no standard
        /// input, and returns what it printed.
        /// </summary>
        public static string Start(Type program, string folder)
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            string current = Directory.GetCurrentDirectory();
            Console.SetOut(output);
            Console.SetIn(new StringReader(""));
            Directory.SetCurrentDirectory(folder);
            try
            {
                program.Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                Directory.SetCurrentDirectory(current);
                Console.SetOut(console);
            }
            return output.ToString();
        }
    }
}
