using System.IO;
using com1005;
using Xunit;

namespace com1005.Tests
{
    // One class, so that the tests that share Log's static flag and files never run at once.
    public class LogTests
    {
        // xunit may shadow-copy the DLL: the logs land beside the copy that is loaded.
        static readonly string Folder = Path.GetDirectoryName(typeof(Log).Assembly.Location);

        static string Beside(string name)
        {
            return Path.Combine(Folder, name);
        }

        [Fact]
        public void WriteLogAppendsEachLineToComTxtBesideTheDll()
        {
            File.Delete(Beside("com.txt"));
            Log.WriteLog("earlier");
            Log.WriteLog("one");
            Log.WriteLog("two");
            Assert.Equal(new[] { "earlier", "one", "two" }, File.ReadAllLines(Beside("com.txt")));
        }

        [Fact]
        public void MxTxtMarkerSwitchesTheDetailedLogOnThroughCheckLog()
        {
            File.Delete(Beside("mx.txt"));
            File.Delete(Beside("Log.txt"));
            Log.CheckLog();
            Log.WriteLogMx("without marker");
            Assert.False(File.Exists(Beside("Log.txt")));

            File.WriteAllText(Beside("mx.txt"), "");
            Log.CheckLog();
            Log.WriteLogMx("with marker");
            Assert.Equal(new[] { "with marker" }, File.ReadAllLines(Beside("Log.txt")));

            File.Delete(Beside("mx.txt"));
            Log.CheckLog();
            Log.WriteLogMx("marker removed");
            Assert.Equal(new[] { "with marker" }, File.ReadAllLines(Beside("Log.txt")));
        }
    }
}
