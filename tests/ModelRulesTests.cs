/*
 * Checks model rules that need no connection: which resets an access change asks for, how
 * attendance access levels combine, what a department or push notification lacks, attribute
 * labels, barcode splitting, time and calendar arithmetic, and how a collection watcher hands on
 * items in batches. Each test builds its own objects and asserts on their results, so no test
 * shares state with another.
 */
using System.Collections.Generic;
using System.Reflection;
using PacketParser;
using PacketParser.Access;
using PacketParser.Attendance.Access;
using PacketParser.Entities;
using Xunit;

namespace Tests
{
    public class ModelRulesTests
    {
        /// <summary>
        /// Only the product-see flag and the visitor id vary between users built here, so each
        /// comparison below changes exactly one thing while Id and product groups stay fixed.
        /// </summary>
        private static WebUserAcc User(bool seeProducts, int visitorId = 1) => new WebUserAcc
        {
            Id = 4,
            VisitorId = visitorId,
            UserAccess = new AccessLevel { PrdGroupList = new List<short> { 1, 2 }, Product = { Product_See = seeProducts } }
        };

        [Fact]
        public void UserAccessChangesAskOnlyForTheResetsThatTheChangeNeeds()
        {
            // Two equal users give HasChanged false; the third argument is the same 1 in all three
            // cases.
            var same = new UserAccessChanges(User(true), User(true), 1);
            Assert.False(same.HasChanged);

            // Turning product-see off is expected to reset products and product groups but leave
            // customers alone.
            var products = new UserAccessChanges(User(true), User(false), 1);
            Assert.True(products.ResetProducts && products.ResetProductsGroup);
            Assert.False(products.ResetCustomers);

            // Visitor id 1 against 2 is expected to reset customers and the HesabTree while
            // products stay.
            var visitor = new UserAccessChanges(User(true, 1), User(true, 2), 1);
            Assert.True(visitor.ResetCustomers && visitor.ResetHesabTree);
            Assert.False(visitor.ResetProducts);
        }

        [Fact]
        public void AttendanceAccessLevelsAreAndedTwoByTwo()
        {
            // Both levels start from the true constructor argument, and each then has a different
            // flag turned off; the AND must carry both falses into level, while PersonnelInsert,
            // true on both sides, stays true.
            var level = new AccessLevelClass(true);
            var other = new AccessLevelClass(true);
            level.Personnel.PersonnelMain = false;
            other.Taradod.TaradodMain = false;

            level.ApllyAndTwoClass(other);

            Assert.False(level.Personnel.PersonnelMain);
            Assert.False(level.Taradod.TaradodMain);
            Assert.True(level.Personnel.PersonnelInsert);
        }

        [Fact]
        public void WhatADepartmentOrANotificationLacksIsSeen()
        {
            // A default department is expected to lack the accounting web service, while the
            // WebStore site type has it.
            Assert.False(new WebDepartment().HaveAccountingWebService);
            Assert.True(new WebDepartment { SiteType = SiteType.WebStore }.HaveAccountingWebService);

            // With message and title but no Source the notification fails validation; setting
            // Source alone clears the error.
            var notification = new PacketParser.Entities.Global.WebPushNotification { Message = "Sale today", Title = "Shop" };
            Assert.True(notification.CheckValidation().HasError);
            notification.Source = ENSource.Accounting;
            Assert.False(notification.CheckValidation().HasError);
        }

        [Fact]
        public void LabelsAndCodesNameTheirOwnValue()
        {
            // Reads the PersianName attribute's Text from a CustomerAccess property by reflection;
            // Contains is used, so each label only has to include the phrase.
            string Label(string property) => typeof(CustomerAccess).GetProperty(property).GetCustomAttribute<PersianNameAttribute.PersianName>().Text;
            Assert.Contains("اکسل", Label(nameof(CustomerAccess.Customer_Excel)));
            Assert.Contains("آخرین فروش", Label(nameof(CustomerAccess.Customer_Last_Report)));
            Assert.Contains("سن بدهی", Label(nameof(CustomerAccess.Customer_Bedehi_Generation)));
            // GetDisplay gives the enum member's display text; the two NotEqual checks only
            // require distinct underlying values.
            Assert.Equal("مانده سعودی", CustomerSort.BalanceAsc.GetDisplay());
            Assert.NotEqual(SanadMode.Manual, SanadMode.Mixed);
            Assert.NotEqual(KarinCommands.ClearAddressOnMemory, KarinCommands.FindFirstBlankMemory);
        }

        [Fact]
        public void ScaleAndPosBarcodesAreSplitByTheirPatterns()
        {
            // Pattern HHFFFFFDDDDDC over 2112345001507 splits as HH=21, FFFFF=12345, DDDDD=00150
            // and C=7; the weight is 150 × 0.001 = 0.15, and HH has to equal the 21 prefix.
            var barcode = new BarcodeSeprator("HHFFFFFDDDDDC", "2112345001507", 0.001m, 1, "21");
            Assert.True(barcode.IsValid);
            Assert.Equal("12345", barcode.Code);
            Assert.Equal(0.15m, barcode.Weight);

            // A 22 prefix and a barcode shorter than the pattern are both expected to be rejected.
            Assert.False(new BarcodeSeprator("HHFFFFFDDDDDC", "2212345001507", 0.001m, 1, "21").IsValid);
            Assert.False(new BarcodeSeprator("HHFFFFFDDDDDC", "21123", 0.001m, 1, "21").IsValid);

            // Pattern AAAAAABBBB takes the first six digits, 150000, as the price and the last
            // four, 0042, as PeygiriNo with its leading zeros kept.
            var slip = new PossBarcodeSeprator("AAAAAABBBB", "1500000042");
            Assert.True(slip.IsValid);
            Assert.Equal(150000m, slip.Price);
            Assert.Equal("0042", slip.PeygiriNo);
        }

        [Fact]
        public void TimeConvertsBetweenMinutesAndHoursMinutes()
        {
            // Minutes are hours × 60 + minutes: 01:30 gives 90 and back, the one-digit hour in
            // 2:05 gives 125, non-numeric text gives 0, and Diff from 08:00 to 10:30 is 630 − 480
            // = 150.
            Assert.Equal(90, Time.IntToTime("01:30"));
            Assert.Equal("01:30", Time.IntToTime(90));
            Assert.Equal(125, Time.TimeToInt("2:05"));
            Assert.Equal(0, Time.IntToTime("x:y"));
            Assert.Equal(150, Time.Diff("08:00", "10:30"));
        }

        [Fact]
        public void ShamsiAndMiladiDatesConvertBothWays()
        {
            // The first Shamsi day of 1403 must map to the Gregorian date and back; month 12 is
            // expected to have 30 days in 1403 and 29 in 1402, and the English calendar 28 for
            // February in a non-leap year.
            Assert.Equal("1403/01/01", PacketParser.Calendar.MiladiToShamsi(new System.DateTime(2024, 3, 20)));
            Assert.Equal(new System.DateTime(2024, 3, 20), PacketParser.Calendar.ShamsiToMiladi("1403/01/01").Date);
            Assert.Equal(30, PacketParser.Calendar.EndDayOfMonth(1403, 12));
            Assert.Equal(29, PacketParser.Calendar.EndDayOfMonth(1402, 12));
            Assert.Equal(28, new PacketParser.Assistance.MultiLingual.EnglishCalendar("").EndDayOfMonthInt(2, 2023));

            var hijri = new PacketParser.Assistance.MultiLingual.ArbicCalendar("");
            // Adding a month to month 12 rolls into month 1 of the next year, and taking one from
            // month 1 rolls back into month 12, keeping the day.
            Assert.Equal("1446/01/10", hijri.AddMonth("1445/12/10", 1));
            Assert.Equal("1444/12/15", hijri.AddToDate(-1, "1445/01/15", EnPartDate.Mounth));
        }

        [Fact]
        public async System.Threading.Tasks.Task CollectionWatcherHandsOnItemsWhenFullOrTimedOut()
        {
            var batches = new List<List<int>>();
            var done = new System.Threading.Tasks.TaskCompletionSource<bool>();
            // The test expects the three items of one Add to go out together as a single batch and
            // leave the watcher empty.
            var watcher = new CollectionWatcher<int>(200, 2);
            // The list is locked because the handler may run on another thread; the
            // TaskCompletionSource signals that a batch arrived.
            watcher.DataReady += (s, items) => { lock (batches) batches.Add(items); done.TrySetResult(true); return System.Threading.Tasks.Task.CompletedTask; };
            await watcher.Add(new[] { 1, 2, 3 });
            // WhenAny with a five-second delay turns a batch that never comes into a failed assert
            // instead of a hang.
            await System.Threading.Tasks.Task.WhenAny(done.Task, System.Threading.Tasks.Task.Delay(5000));
            Assert.Contains(batches, b => b.Count == 3);
            Assert.Equal(0, watcher.Count());

            // A new TaskCompletionSource is needed as the first is already completed; the lone
            // item 7 must then go out as a batch of its own.
            done = new System.Threading.Tasks.TaskCompletionSource<bool>();
            await watcher.Add(7);
            await System.Threading.Tasks.Task.WhenAny(done.Task, System.Threading.Tasks.Task.Delay(5000));
            Assert.Contains(batches, b => b.Count == 1 && b[0] == 7);
        }
    }
}
