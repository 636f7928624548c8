/*
 * Checks two base types: how ReturnedSaveFuncInfo decides HasError when warnings, nested results
 * and HTTP status codes are merged in, and how the StartLog exception extension writes an entry to
 * the log folder given to LogCache.
 */
using System.IO;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using Xunit;

namespace Tests
{
    // LogCache is process-wide: the log test runs alone so that no other test makes its logger first.
    [CollectionDefinition("process-wide log", DisableParallelization = true)]
    public class ProcessWideLog { }

    [Collection("process-wide log")]
    public class BaseTypesTests
    {
        [Fact]
        public void ResultReportsErrorsButNotWarningsOrIgnoredStates()
        {
            var result = new ReturnedSaveFuncInfo().AddWarning("low stock");
            Assert.False(result.HasError);
            Assert.Equal("low stock", result.WarningMessage);

            var inner = new ReturnedSaveFuncInfo().AddError(EnSystem.ClientSystem, "no customer");
            // Merging an inner error result with ReturnedState.Error passed explicitly leaves the
            // outer result error-free, while the plain merge below carries the error and its
            // message over.
            Assert.False(new ReturnedSaveFuncInfo().AddReturnedValue(inner, PacketParser.Entities.ReturnedState.Error).HasError);
            result.AddReturnedValue(inner);
            Assert.True(result.HasError);
            Assert.Equal("no customer", result.ErrorMessage);
            // The copy constructor keeps the error of the result it copies.
            Assert.True(new ReturnedSaveFuncInfo(result).HasError);
            // A 404 status counts as an error and a 200 status does not.
            Assert.True(new ReturnedSaveFuncInfo().AddReturnedHttpStatusCode(System.Net.HttpStatusCode.NotFound).HasError);
            Assert.False(new ReturnedSaveFuncInfo().AddReturnedHttpStatusCode(System.Net.HttpStatusCode.OK).HasError);
        }

        [Fact]
        public void StartLogWritesTheEntryToTheConfiguredLogFile()
        {
            // A fresh folder for each run, so Directory.GetFiles(dir)[0] below can only be the
            // file this entry was written to.
            var dir = Path.Combine(Path.GetTempPath(), "pp-log-" + System.Guid.NewGuid());
            Directory.CreateDirectory(dir);
            LogCache.Instance.Value.Init(ENSource.Accounting, "1.0.0.0", dir);
            var entry = new System.InvalidOperationException("disk full").StartLog("while saving");
            Assert.Equal("disk full", entry.ExceptionMessage);
            string text;
            // FileShare.ReadWrite lets the file be read while the logger may still hold it open
            // for writing.
            using (var reader = new StreamReader(new FileStream(Directory.GetFiles(dir)[0], FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                text = reader.ReadToEnd();
            Assert.Contains("disk full", text);
            Assert.Contains("while saving", text);
        }
    }
}
