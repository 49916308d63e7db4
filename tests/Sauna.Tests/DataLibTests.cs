/*
 * Feeds DataHelper in-memory readers and checks how it maps rows onto DichVuInfo, including null,
 * empty and DBNull inputs. It also checks the sample-room helpers in ItemDataAdapter and that
 * Logger writes to the day's log file. None of these tests need a database.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using DataLib;
using DataLib.Core;
using DataLib.Core.Helper;
using DataLib.Core.Logs;
using Xunit;

namespace Sauna.Tests
{
    public class DataLibTests
    {
        /// <summary>
        /// Builds a reader over a four-column table whose names differ in case from DichVuInfo's
        /// properties. The extra Unknown column checks that a column with no matching property does
        /// not break the mapping. Each row must give four values in column order.
        /// </summary>
        static IDataReader Reader(params object[][] rows)
        {
            var table = new DataTable();
            table.Columns.Add("GIANV", typeof(long));
            table.Columns.Add("tendv", typeof(string));
            table.Columns.Add("IsXuatAn", typeof(int));
            table.Columns.Add("Unknown", typeof(string));
            foreach (var row in rows) table.Rows.Add(row);
            return table.CreateDataReader();
        }

        [Fact]
        public void DynamicBuilderMapsColumnsByNameIgnoringCase()
        {
            // GIANV and tendv reach GiaNV and TenDV despite the case difference, and the int 1 in
            // IsXuatAn reads as true.
            var info = DataHelper.GetInfo<DichVuInfo>(Reader(new object[] { 30000L, "Xông hơi", 1, "x" }));
            Assert.Equal(30000, info.GiaNV);
            Assert.Equal("Xông hơi", info.TenDV);
            Assert.True(info.IsXuatAn);

            // DBNull cells leave the defaults behind, so the first row gets GiaNV 0 and a null
            // TenDV.
            var list = DataHelper.GetList<DichVuInfo>(Reader(new object[] { DBNull.Value, DBNull.Value, 0, null }, new object[] { 5L, "b", 0, null }));
            Assert.Equal(new[] { 0, 5 }, list.Select(d => d.GiaNV));
            Assert.Null(list[0].TenDV);

            // A reader with no rows gives null from GetInfo but an empty list from GetList, while
            // a null reader gives null from both.
            Assert.Null(DataHelper.GetInfo<DichVuInfo>(Reader()));
            Assert.Empty(DataHelper.GetList<DichVuInfo>(Reader()));
            Assert.Null(DataHelper.GetInfo<DichVuInfo>(null));
            Assert.Null(DataHelper.GetList<DichVuInfo>(null));
        }

        [Fact]
        public void ItemDataAdapterMakesSampleRooms()
        {
            var rooms = ItemDataAdapter.GetDefaultPhong(3);
            Assert.Equal(3, rooms.Count);
            // Each generated room's ran value must fall between 15 and 64.
            Assert.All(rooms, r => Assert.InRange(r.ran, 15, 64));
            Assert.Empty(ItemDataAdapter.GetDefaultPhong(0));

            var room = new ItemPhongUser { dTimeIn = DateTime.Now.AddMinutes(-30), dTimeOut = DateTime.Now.AddMinutes(30) };
            Assert.Same(room, ItemDataAdapter.GetDulieuTest(room));
            // With entry 30 minutes ago and exit 30 minutes ahead, TimeUser is about 30 minutes
            // used and sTimeLeft about 1800 seconds left. The ranges allow for the clock moving
            // during the test.
            Assert.InRange(room.TimeUser, 29.9, 30.1);
            Assert.InRange(room.sTimeLeft, 1790, 1800);
        }

        [Fact]
        public void LoggerErrorWritesIntoLogFolder()
        {
            // Rebuilds the expected path as LogFolder/yyyy/MM/dd-MM-yyyy.log for today.
            string file = Config.LogFolder + DateTime.Today.ToString("yyyy") + "/" + DateTime.Today.ToString("MM") + "/" + DateTime.Today.ToString("dd-MM-yyyy") + ".log";
            // A fresh Guid makes the searched text unique, so entries from earlier runs in the
            // same file cannot satisfy the checks.
            string mark = Guid.NewGuid().ToString();
            Logger.Error(new Exception(mark));
            Logger.Debug("debug " + mark);
            string log = File.ReadAllText(file);
            Assert.Contains("Error: Trace: System.Exception: " + mark, log);
            // Debug messages are expected under an "Info:" prefix, not a separate debug level.
            Assert.Contains("Info: debug " + mark, log);
        }
    }
}
