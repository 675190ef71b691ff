/*
 * Checks ClientUtility's file helpers in a fresh temporary folder. CopyFile must overwrite an
 * existing target with the source's bytes. CopyFile and WriteAllBytes must return false, rather
 * than throw, when the source is missing or the target's folder does not exist.
 */
using System;
using System.IO;
using BRATEFEN.Utility;
using Xunit;

namespace Tests.Bratefen
{
    public class ClientUtilityTest : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own uniquely named
        /// folder under the temp path. Dispose then deletes that folder with everything in it.
        /// </summary>
        private readonly DirectoryInfo dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "bratefen-" + Guid.NewGuid().ToString("N")));

        public void Dispose()
        {
            dir.Delete(true);
        }

        [Fact]
        public void TemplateIsCopiedOverAnOldWorkFile()
        {
            var template = new FileInfo(Path.Combine(dir.FullName, "template.xlsx"));
            File.WriteAllBytes(template.FullName, new byte[] { 1, 2, 3 });
            var work = new FileInfo(Path.Combine(dir.FullName, "work", "template.xlsx"));
            Directory.CreateDirectory(work.DirectoryName);
            File.WriteAllBytes(work.FullName, new byte[] { 9 });

            Assert.True(ClientUtility.CopyFile(template, work));
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(work.FullName));
        }

        [Fact]
        public void FailuresAreReportedAsFalseForTheCallerToShow()
        {
            var missing = new FileInfo(Path.Combine(dir.FullName, "missing.xlsx"));
            Assert.False(ClientUtility.CopyFile(missing, new FileInfo(Path.Combine(dir.FullName, "copy.xlsx"))));

            var noFolder = new FileInfo(Path.Combine(dir.FullName, "no-such-folder", "export.dat"));
            Assert.False(ClientUtility.WriteAllBytes(noFolder, new byte[] { 1 }));
        }
    }
}
