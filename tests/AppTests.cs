/*
 * Checks that the loader's compiled WPF resources contain the main window page, and that logged
 * errors accumulate in error.log while GetMessage joins nested messages.
 */
using System;
using System.IO;
using System.Linq;
using System.Resources;
using Xunit;

namespace Lanlelia.Bangong.Loader.Tests
{
    public class AppTests
    {
        [Fact]
        public void StartupUriPageIsCompiledIntoTheProgram()
        {
            var program = typeof(Logger).Assembly;
            // Compiled XAML lives in the assembly's g.resources set, keyed by lowercase paths such
            // as mainwindow.baml.
            using (var reader = new ResourceReader(program.GetManifestResourceStream("Lanlelia.Bangong.Loader.g.resources")))
            {
                Assert.Contains("mainwindow.baml", reader.Cast<System.Collections.DictionaryEntry>().Select(entry => (string)entry.Key));
            }
        }

        [Fact]
        public void ShowErrorLogsEachErrorAndShowsItsCause()
        {
            var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "error.log");
            // Starting from an empty log means the asserts see only these entries, and deleting a
            // missing file does nothing.
            File.Delete(path);
            var wrapped = new Exception("外层错误", new InvalidOperationException("内部原因"));
            Logger.Error(wrapped);
            Logger.Error(new ArgumentException("第二个错误"));

            var log = File.ReadAllText(path);
            Assert.Contains("外层错误", log);
            Assert.Contains("内部原因", log);
            Assert.Contains("第二个错误", log);
            Assert.Equal("外层错误" + Environment.NewLine + "内部原因", wrapped.GetMessage());
        }
    }
}
