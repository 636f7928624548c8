/*
 * Exercises the library's web-API clients against the local server that UpdaterTests starts. Data
 * writes a JSON body under a route so the next read of that route returns it, and save calls go to
 * the server and are read back by later calls. Most tests check HasError first, with ErrorMessage
 * as the failure text, then compare fields. The telemetry and backup tests start background work
 * and poll with short delays until a result appears or the loop ends.
 */
using System.IO;
using System.Text;
using ApiServer;
using Newtonsoft.Json;
using PacketParser;
using PacketParser.Attendance.LaborLaw;
using PacketParser.DepartmentApiModel;
using PacketParser.DepartmentApiModel.ReportGenerator;
using PacketParser.Entities;
using PacketParser.Entities.Department;
using PacketParser.Files;
using PacketParser.Performance.Monitor;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The library's web-API clients against the stand-in (stubs/ApiServer) that UpdaterTests starts on
    /// 127.0.0.1: reads come from JSON files put in its folder under their route, saves are kept by it.
    /// Each test logs in as its own department user, as the token cache is kept per user name.
    /// </summary>
    public class WebApiJobsTests
    {
        private readonly UpdateServer server;

        public WebApiJobsTests()
        {
            // Touching the server sets ApiUrl before any client copies it.
            server = UpdaterTests.Server;
        }

        /// <summary>
        /// The route plus .json names the file, and the body is the object serialized by Json.NET.
        /// </summary>
        private static void Data(string route, object value) =>
            UpdaterTests.ServerFile(route + ".json", Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(value)));

        /// <summary>A department user the admin login asks the web API for.</summary>
        private static string DepUser()
        {
            // Also publishes the department user list that the login reads; the returned name is
            // unique for each call.
            Data("Department/DepUser/GetAll", new[] { new WebUser { Name = "acc-user", Pass = "acc-pass", Type = ENSource.Accounting } });
            return "dep-" + Guid.NewGuid().ToString("N");
        }

        [Fact]
        public async Task AProductInTheDataFolderIsRead()
        {
            var guid = Guid.NewGuid();
            // An anonymous body with only Guid, Name and Code is enough for the client's typed
            // result.
            Data("api/Product/" + guid, new { Guid = guid, Name = "Tea 500 g", Code = 1042 });

            var product = await ProductClient.GetProductAsync(DepUser(), "dep-pass", ENSource.Accounting, guid, default);

            Assert.False(product.HasError, product.ErrorMessage);
            Assert.Equal(guid, product.value.Guid);
            Assert.Equal("Tea 500 g", product.value.Name);
            Assert.Equal(1042, product.value.Code);
        }

        [Fact]
        public async Task ASavedReportIsReadBack()
        {
            var report = new WebReportGenerator { Guid = Guid.NewGuid(), Title = "Daily sales", Rpt = "<report/>", Version = 3 };

            // Saves through a department login, then reads back by Guid alone; title, body and
            // version must come back as saved.
            var saved = await ReportGeneratorClient.SaveAsync(report, ENSource.Accounting, DepUser(), "dep-pass", default);
            var read = await ReportGeneratorClient.GetAsync(report.Guid);

            Assert.False(saved.HasError, saved.ErrorMessage);
            Assert.False(read.HasError, read.ErrorMessage);
            Assert.Equal("Daily sales", read.value.Title);
            Assert.Equal("<report/>", read.value.Rpt);
            Assert.Equal(3, read.value.Version);
        }

        [Fact]
        public async Task SavedSettingsAreReadBackByName()
        {
            var user = "set-" + Guid.NewGuid().ToString("N");
            // A unique user name keeps these settings apart; each saved name is read back with its
            // value, and the unsaved name TaxRate must give an error.
            var saved = await AppSettingsClient.AppSettings_SaveListAsync(user, "pass", new List<WebApplicationSetting>
                { new WebApplicationSetting { Name = "MaxDiscount", Val = "15" }, new WebApplicationSetting { Name = "ReceiptFooter", Val = "Thank you" } });

            Assert.False(saved.HasError, saved.ErrorMessage);
            Assert.Equal("15", (await AppSettingsClient.AppSettings_GetValueAsync(user, "pass", "MaxDiscount")).value.Val);
            Assert.Equal("Thank you", (await AppSettingsClient.AppSettings_GetValueAsync(user, "pass", "ReceiptFooter")).value.Val);
            Assert.True((await AppSettingsClient.AppSettings_GetValueAsync(user, "pass", "TaxRate")).HasError);
        }

        [Fact]
        public async Task AnIssueReportIsSavedAndAnUnreachableServerIsReported()
        {
            var issue = new WebIssueReporting { GUID = Guid.NewGuid(), Title = "Receipt printer", Source = ENSource.Accounting };
            var saved = await WebIssueReporting.SaveAsync(issue, HttpHelpers.ApiUrl + "issuereporting/save");
            Assert.False(saved.HasError, saved.ErrorMessage);
            Assert.True((await WebIssueReporting.SaveAsync(issue, "http://127.0.0.1:1/issuereporting/save")).HasError);
        }

        [Fact]
        public async Task ABugReportAndAPageOfFilesAreReadWhole()
        {
            var user = DepUser();
            var guid = Guid.NewGuid();
            // The four fields of the bug are compared together as one tuple.
            Data("AppBug/Get", new { Id = 12, Guid = guid, Version = "5.5.0.0", Source = ENSource.Accounting });
            var bug = await AppBugClient.Get(guid, ENSource.Accounting, default);
            Assert.False(bug.HasError, bug.ErrorMessage);
            Assert.Equal((12L, guid, "5.5.0.0", ENSource.Accounting), (bug.value.Id, bug.value.Guid, bug.value.Version, bug.value.Source));

            // A page body holding one file item; GetAllAsync is called with 1 and the department
            // login.
            Data("Webservice/File/GetAll", new { Items = new[] { new { FileName = "logo.png" } } });
            var page = await FileCLient.GetAllAsync(new PacketParser.EventArgs.WebApi.WebApiBaseEventArgs<short>(1, user, "dep-pass"));
            Assert.False(page.HasError, page.ErrorMessage);
            Assert.Equal("logo.png", page.value.Data.Items.Single().FileName);
        }

        [Fact]
        public async Task TheLabourLawTableIsRead()
        {
            // A plain JSON array; the client must keep the order and the decimal wage.
            Data("LaborLawNew/GetDetNew", new[]
            {
                new WebLaborLawDet { Sal = 1402, DailyWage = 1769428, DaysOnMonth = 30 },
                new WebLaborLawDet { Sal = 1403, DailyWage = 2388728, DaysOnMonth = 30 }
            });

            var table = await WebLaborLawDet.GetFromApi(default);

            Assert.False(table.HasError, table.ErrorMessage);
            Assert.Equal(new short[] { 1402, 1403 }, table.value.Data.Select(d => d.Sal));
            Assert.Equal(2388728m, table.value.Data[1].DailyWage);

            // a reply wrapped as {"data": [...]}
            Data("LaborLawNew/GetTaxTableNew", new { data = new[] { new WebTaxTable { Year = 1403, ToPrice = 120000000m }, new WebTaxTable { Year = 1403, FromPrice = 120000000m, TaxPercentage = 10m } } });
            var brackets = await WebTaxTable.GetFromApi(default);
            Assert.False(brackets.HasError, brackets.ErrorMessage);
            // The first bracket sets no TaxPercentage, so it reads back as 0.
            Assert.Equal(new[] { 0m, 10m }, brackets.value.Data.Select(b => b.TaxPercentage));
        }

        // The statistics go out with the first sample that comes 30 s after the last sending; the class is the caller's file name.
        [Fact]
        public async Task TelemetryCountsEachCallOfAFunction()
        {
            // Points the statistics at a server route the test can read back, and enables
            // monitoring with an expiry five minutes ahead.
            TraceStatistician.MonitorUrl = server.BaseUrl + "api/monitorlogservice";
            JaegerMonitor.IsEnable = true;
            JaegerMonitor.ExpireDate = DateTime.Now.AddMinutes(5);
            using (new TraceStatistician())
            {
                try
                {
                    // Four empty monitored blocks stand for four calls of SaveInvoice.
                    for (var i = 0; i < 4; i++)
                        using (new JaegerMonitor("SaveInvoice")) { }
                    // Because of this wait the test takes over half a minute.
                    await Task.Delay(31000);
                    using (new JaegerMonitor("PrintInvoice", "Invoices.cs")) { }
                    string sent = null;
                    // Sending happens in the background, so the route is polled up to 50 times,
                    // 100 ms apart, until a GET succeeds.
                    using (var web = new System.Net.WebClient())
                        for (var i = 0; i < 50 && sent == null; i++)
                            try { sent = web.DownloadString(TraceStatistician.MonitorUrl); }
                            catch (System.Net.WebException) { await Task.Delay(100); }
                    var invoices = JsonConvert.DeserializeObject<PerfMonitorStandard>(sent).Monitors.Single(m => m.FullName == "WebApiJobsTests.SaveInvoice");
                    Assert.Equal(4, invoices.ExcuteCount);
                }
                finally
                {
                    // Monitoring is turned off even when an assert fails, so later tests run
                    // without it.
                    JaegerMonitor.IsEnable = false;
                }
            }
        }

        [Fact]
        public async Task ALicenceLookupIsRefused()
        {
            // The client must return HasError and a null value.
            var lk = await LkClient.GetLkAsync(123456789012, false);

            Assert.True(lk.HasError);
            Assert.Null(lk.value);
            // the client's message for 403 Forbidden: "the parameters sent are not valid"
            Assert.Equal("پارامترهای ارسالی صحیح نیست", lk.ErrorMessage);
        }

        [Fact]
        public async Task ABackupFileIsDownloaded()
        {
            var name = "backup-" + Guid.NewGuid().ToString("N") + ".bak";
            var served = UpdaterTests.ServerFile(Path.Combine("backups", name), new byte[] { 7, 1, 2, 3, 4, 5 });
            // Department 7 and one file entry whose CRC and URL describe the served backup.
            Data("Department/listAll", new[] { new { Id = 7, Name = "Shop" } });
            Data("api/FileInfo/list", new[] { new { FileName = name, FileLen = 6, Crc = PacketParser.Utilities.FileCrc32(served), Url = server.BaseUrl + "files/backups/" + name, Modified = DateTime.Now } });
            var local = Path.Combine(Path.GetTempPath(), "backup-tests-" + Guid.NewGuid().ToString("N"));
            // The file is expected in a folder named after the department Id, 7.
            var downloaded = Path.Combine(local, "7", name);
            using (var stop = new CancellationTokenSource())
            using (var job = new DownloadNpBackupFiles("backup-user", "backup-pass", server.BaseUrl, local, 1, stop.Token, 0, 24, null))
            {
                try
                {
                    job.Start();
                    // Polls up to 100 times, 100 ms apart, for the file; if it never appears, the
                    // read below throws and the test fails.
                    for (var i = 0; i < 100 && !File.Exists(downloaded); i++)
                        await Task.Delay(100);

                    Assert.Equal(File.ReadAllBytes(served), File.ReadAllBytes(downloaded));
                }
                finally
                {
                    // Cancelling stops the job before the local folder is removed.
                    stop.Cancel();
                    if (Directory.Exists(local)) Directory.Delete(local, true);
                }
            }
        }
    }
}
