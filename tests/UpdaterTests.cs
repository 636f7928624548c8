/*
 * Runs the updater's version check, its required-file download and the program itself against a
 * local HTTP server that serves files from a temporary folder. Tests place files with ServerFile
 * under routes such as apps or required plus a part name, then call the updater classes, which
 * reach the server through HttpHelpers.ApiUrl set at startup. Guid-based folder and file names
 * keep tests apart, and finally blocks remove what was copied into the application folder.
 * RunUpdater starts the program under mono with a HOME of its own and returns its error log.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using ApiServer;
using Internet_UpdateOrgin.Classes;
using PacketParser;
using PacketParser.Entities;
using Xunit;
using Utilities = Internet_UpdateOrgin.Classes.Utilities;

namespace Tests
{
    /// <summary>
    /// The updater (004) against the stand-in update server (stubs/ApiServer), started here on 127.0.0.1
    /// over a temporary folder. ApiUrl is set before WebFileManagement and InternetUpdate copy it;
    /// WebApiJobsTests shares this server.
    /// </summary>
    public class UpdaterTests
    {
        /// <summary>
        /// Declared before Server so it is initialized first, since static initializers run in
        /// textual order and StartServer needs the folder.
        /// </summary>
        internal static readonly string Root = Path.Combine(Path.GetTempPath(), "updater-tests-" + Guid.NewGuid().ToString("N"));
        internal static readonly UpdateServer Server = StartServer();

        private static UpdateServer StartServer()
        {
            Directory.CreateDirectory(Root);
            // Binding to port 0 lets the operating system choose a free port, which is read and
            // released so the server can take it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var server = new UpdateServer(port, Root);
            // Every client in these tests reaches the server through this base URL.
            HttpHelpers.ApiUrl = server.BaseUrl;
            return server;
        }

        internal static string ServerFile(string relativePath, byte[] content)
        {
            // relativePath becomes the route under the server folder; missing folders are created
            // and an existing file is overwritten.
            var path = Path.Combine(Root, relativePath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, content);
            return path;
        }

        [Fact]
        public async Task VersionCheckOffersANewerAppButNotAnEqualOne()
        {
            // Two assembly files act as app files with different versions; the first assert checks
            // the premise that the xunit file has the lower version.
            var older = typeof(FactAttribute).Assembly.Location;
            var newer = typeof(Newtonsoft.Json.JsonConvert).Assembly.Location;
            Assert.True(Utilities.TempFileVersionInt(older) < Utilities.TempFileVersionInt(newer));
            var names = new[] { "Newer" + Guid.NewGuid().ToString("N") + ".exe", "Same" + Guid.NewGuid().ToString("N") + ".exe" };
            // Accounting is served the newer file and TimeAttendance the older one, each under a
            // unique name.
            ServerFile(Path.Combine("apps", "Accounting", names[0]), File.ReadAllBytes(newer));
            ServerFile(Path.Combine("apps", "TimeAttendance", names[1]), File.ReadAllBytes(older));
            try
            {
                // The older file is copied under both names into the startup folder, so the local
                // version compared against is the older one in both cases.
                foreach (var name in names)
                    File.Copy(older, Path.Combine(Application.StartupPath, name));

                var newerApp = await WebFileManagement.GetLastVersionByPartFromApi(FileManagement_Parts.Accounting);
                var sameApp = await WebFileManagement.GetLastVersionByPartFromApi(FileManagement_Parts.TimeAttendance);

                Assert.Equal(ResponseStatus.Success, newerApp.ResponseStatus);
                Assert.Equal(names[0], newerApp.Data.FileName);
                Assert.Equal(Utilities.TempFileVersionInt(newer), newerApp.Data.Version);
                // IsOffered must hold when the server version is higher and fail when it equals
                // the local one; the second argument is 2 in both calls.
                Assert.True(NewAppVersion.IsOffered(newerApp.Data, 2));
                Assert.Equal(ResponseStatus.Success, sameApp.ResponseStatus);
                Assert.False(NewAppVersion.IsOffered(sameApp.Data, 2));
            }
            finally
            {
                foreach (var name in names)
                    File.Delete(Path.Combine(Application.StartupPath, name));
            }
        }

        [Fact]
        public async Task ADownloadWhoseCrcDoesNotMatchIsRefused()
        {
            var folder = Guid.NewGuid().ToString("N");
            // Four bytes are served in a unique folder; the listed entry is found by that folder
            // and must carry the file's CRC.
            var served = ServerFile(Path.Combine("required", "Other", folder, "data.txt"), new byte[] { 1, 2, 3, 4 });
            await RequireFile.GetRequireFilesAsync(new List<InternetUpdate> { new InternetUpdate { Source = FileManagement_Parts.Other } });
            var file = Assert.Single(RequireFile.Files, f => f.FileInfo.SubDirectory == folder);
            Assert.Equal(DownloadUtilities.GetFileCrc(served), file.FileInfo.Crc);

            // Changing the last byte after listing makes the downloaded CRC differ from the listed
            // one, so the download must fail, report Crc Not match and leave no local file.
            File.WriteAllBytes(served, new byte[] { 1, 2, 3, 5 });
            await file.DownloadAsync(1);

            Assert.Equal(EnDownloadStatus.failed, file.DownloadSt);
            Assert.Contains("Crc Not match", file.Message);
            Assert.False(File.Exists(file.LocalPath()));
        }

        // The program itself, started as its user starts it, its settings in the registry of a HOME of its own
        // (Mono keeps HKEY_CURRENT_USER in ~/.mono/registry): a silent run with "update files" off closes at
        // once, and what it logged on the way (the stand-in's 404 to its clock check) is in Log beside it.
        [Fact]
        public void ASilentRunWithUpdateFilesOffEndsWithExitCode0AndLogsBesideTheUpdater()
        {
            Assert.Contains("404", RunUpdater("Other", "<value name=\"UpdateFiles\" type=\"string\">False</value>"));
        }

        // A user's run with an app offered and no required files closes itself without an error.
        [Fact]
        public void AUserRunWithNoRequiredFilesClosesWithoutAnError()
        {
            // The xunit assembly file serves as the offered app under the Baje part.
            ServerFile(Path.Combine("apps", "Baje", "App" + Guid.NewGuid().ToString("N") + ".exe"), File.ReadAllBytes(typeof(FactAttribute).Assembly.Location));
            Assert.DoesNotContain("[ERR]", RunUpdater("Baje SharedFiles /user", ""));
        }

        private static string RunUpdater(string arguments, string values)
        {
            var home = Path.Combine(Root, "home-" + Guid.NewGuid().ToString("N"));
            // The registry folder is KeyName without its HKEY_CURRENT_USER prefix, lower-cased and
            // with slashes; values.xml gives the update URL plus the caller's extra values.
            var key = Directory.CreateDirectory(Path.Combine(home, ".mono", "registry", "CurrentUser", SettingsUtilities.KeyName.Substring("HKEY_CURRENT_USER\\".Length).ToLowerInvariant().Replace('\\', '/'))).FullName;
            File.WriteAllText(Path.Combine(key, "values.xml"), "<values><value name=\"UpdateApiUrl\" type=\"string\">" + Server.BaseUrl + "</value>" + values + "</values>");
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Internet_UpdateOrgin.exe");
            var logFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
            // Removing the old Log folder makes sure the log read at the end comes from this run.
            if (Directory.Exists(logFolder)) Directory.Delete(logFolder, true);
            var start = new System.Diagnostics.ProcessStartInfo("mono", $"\"{exe}\" {arguments}") { UseShellExecute = false };
            // HOME points the program at the registry folder built above.
            start.EnvironmentVariables["HOME"] = home;
            using (var updater = System.Diagnostics.Process.Start(start))
            {
                // The program must exit within 60 seconds with code 0; the error log is then
                // handed back for the caller's assertions.
                Assert.True(updater.WaitForExit(60000));
                Assert.Equal(0, updater.ExitCode);
            }
            return File.ReadAllText(Path.Combine(logFolder, "WebErrorLog.log"));
        }

        [Fact]
        public async Task ARequiredFileIsDownloadedAndCounted()
        {
            var folder = Guid.NewGuid().ToString("N");
            // Two files go under one unique folder, one of them in a Reports subfolder, so the
            // StartsWith filter must count both.
            var served = ServerFile(Path.Combine("required", "Accounting", folder, "report.mrt"), System.Text.Encoding.UTF8.GetBytes("<report/>"));
            ServerFile(Path.Combine("required", "Accounting", folder, "Reports", "sales.mrt"), System.Text.Encoding.UTF8.GetBytes("<sales/>"));
            var updates = 0;
            // Interlocked keeps the count right if updates are raised on other threads; the
            // handler is removed in finally so later tests do not count into it.
            Func<object, RequireFile, Task> onUpdate = (sender, file) => { Interlocked.Increment(ref updates); return Task.CompletedTask; };
            RequireFile.RequireFileInstance.OnUpdate += onUpdate;
            try
            {
                await RequireFile.GetRequireFilesAsync(new List<InternetUpdate> { new InternetUpdate { Source = FileManagement_Parts.Accounting } });
                var files = RequireFile.Files.Where(f => f.FileInfo.SubDirectory.StartsWith(folder)).ToList();
                Assert.Equal(2, files.Count);

                // Every listed file is downloaded, not only this test's two, which lets the
                // success count equal the whole count.
                foreach (var file in RequireFile.Files)
                    await file.DownloadAsync(1);

                Assert.All(files, f => Assert.Equal(EnDownloadStatus.isUpdate, f.DownloadSt));
                Assert.Equal(RequireFile.Count, RequireFile.CountSuccess);
                Assert.Equal(0, RequireFile.CountFailed);
                Assert.Equal(File.ReadAllBytes(served), File.ReadAllBytes(files.Single(f => f.FileInfo.FileName == "report.mrt").LocalPath()));
                // Each file is expected to raise at least two updates.
                Assert.True(updates >= 2 * files.Count);
            }
            finally
            {
                RequireFile.RequireFileInstance.OnUpdate -= onUpdate;
                // Removes the files downloaded into the startup folder under this test's folder.
                Directory.Delete(Path.Combine(Application.StartupPath, folder), true);
            }
        }
    }
}
