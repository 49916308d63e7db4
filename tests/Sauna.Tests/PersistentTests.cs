/*
 * Saves each persistent class of SaunaManagement.Object to the database and checks its rules.
 * Refused saves must throw with an exact message, and accepted saves must fill in generated codes,
 * defaults or copied fields. Expected codes are predicted from the table's current highest ID, so
 * they depend on IDs growing by one per insert.
 */
using System;
using DataLib.Core;
using HkDevexpress;
using SaunaManagement.Object;
using Xunit;

namespace Sauna.Tests
{
    /// <summary>Each persistent class's save rules, through a real save to the database.</summary>
    public class PersistentTests : DbTest
    {
        /// <summary>
        /// Eight hex characters from a new Guid give names and codes that do not clash with earlier
        /// runs.
        /// </summary>
        static string Unique() { return Guid.NewGuid().ToString("N").Substring(0, 8); }
        /// <summary>
        /// Runs the save, requires it to throw any exception, and returns that exception's message
        /// for comparison.
        /// </summary>
        static string Refused(Action save) { return Assert.ThrowsAny<Exception>(save).Message; }
        /// <summary>
        /// COALESCE turns an empty table's NULL maximum into 0, so the first row's expected ID is
        /// 1.
        /// </summary>
        static int MaxID(string table) { return Convert.ToInt32(Db.Sql("SELECT COALESCE(MAX(ID), 0) FROM " + table)); }

        [Fact]
        public void RoleRules()
        {
            // The table is emptied first, so the first GenegateRole call can insert its roles
            // without a duplicate-code refusal.
            Db.Sql("DELETE FROM `Role`");
            Assert.Equal("Tên quyền không được để trống!", Refused(() => new Role { RoleCode = "x" }.Save()));
            Assert.Equal("Mã quyền không được để trống!", Refused(() => new Role { RoleName = "x" }.Save()));
            Role.GenegateRole();
            Assert.Equal("Admin", EasyObject.FindObject<Role>("RoleCode", "admin").RoleName);
            // A second GenegateRole call refuses with the duplicate-code message, since the admin
            // code now exists.
            Assert.Equal("Mã quyền không được trùng!", Refused(Role.GenegateRole));
        }

        [Fact]
        public void PhongRulesAndGiuongCopiesTheRoomCode()
        {
            Assert.Equal("Tên phòng không được để trống!", Refused(() => new Phong { sogiuong = 1 }.Save()));
            // A missing bed count stays at 0, which is refused because a room needs more than zero
            // beds.
            Assert.Equal("Số giường phải lớn hơn 0", Refused(() => new Phong { TenPhong = Unique() }.Save()));
            Assert.Equal("Tên phòng không được để trùng nhau!", Refused(() => new Phong { TenPhong = "Phòng 1", sogiuong = 1 }.Save()));
            int next = MaxID("Phong") + 1;
            var phong = new Phong { TenPhong = Unique(), sogiuong = 2 };
            phong.Save();
            // The room code is "P" followed by the new ID, e.g. ID 12 gives P12.
            Assert.Equal("P" + next, phong.MaPhong);
            phong.TenPhong = "x" + Unique(); phong.IsDelete = true;
            phong.Save();

            Assert.Equal("Phòng không để trống!", Refused(() => new Giuong { MaGiuong = "G1" }.Save()));
            var giuong = new Giuong { phong = phong, MaGiuong = "G1" };
            giuong.Save();
            // Saving a bed copies the room's MaPhong into its own MaPhong.
            Assert.Equal(phong.MaPhong, giuong.MaPhong);
        }

        [Fact]
        public void NhanVienGetsCodeAndFullName()
        {
            int next = MaxID("NhanVien") + 1;
            new NhanVien { HoTenDem = "Phạm Thị", HoTen = "Dung", MaCN = "CN99" }.Save();
            // The staff code is "NV" plus the new ID, and HoTenFull joins HoTenDem and HoTen with
            // a space.
            Assert.Equal("Phạm Thị Dung", EasyObject.FindObject<NhanVien>("MaNV", "NV" + next).HoTenFull);
        }

        [Fact]
        public void DichVuAndChiNhanhRules()
        {
            Assert.Equal("Tên dịch vụ không được để trống!", Refused(() => new DichVu().Save()));
            int next = MaxID("DichVu") + 1;
            var dv = new DichVu { TenDV = "Test " + Unique(), IsDelete = true };
            dv.Save();
            // Services get "DV" plus the new ID, even when saved as deleted.
            Assert.Equal("DV" + next, dv.MaDV);
            Assert.Equal("Tên chi nhánh không được để trống!", Refused(() => new ChiNhanh { MaCN = "CN09" }.Save()));
        }

        [Fact]
        public void CustomerGetsItsCodeAfterTheSave()
        {
            var khach = new Customer { HoTen = "Khách " + Unique() };
            khach.Save();
            // MaKH is "BN-" plus the ID padded to six digits, e.g. ID 42 gives BN-000042, so it is
            // only known after the insert.
            Assert.Equal("BN-" + khach.ID.ToString("000000"), khach.MaKH);
            Customer loaded = EasyObject.FindObject<Customer>("MaKH", khach.MaKH);
            Assert.Equal(khach.HoTen, loaded.HoTen);
            Assert.NotEqual(DateTime.MinValue, loaded.NgayTao);
        }

        [Fact]
        public void VeThangTotalsAndBonusUses()
        {
            var khach = new Customer { HoTen = "Khách vé" };
            khach.Save();
            var dv = EasyObject.FindObject<DichVu>("MaDV", "DV1");
            var ve = new VeThang { KhachHangID = khach, DichVuID = dv, SoLuong = 25, Gia = 100000, SoLanDung = 9, IsThanhToan = true };
            ve.Save();
            // 25 uses at 100000 give a TongTien of 2500000, with 2 bonus uses. The SoLanDung of 9
            // and IsThanhToan of true passed in are reset on the first save, and the ticket is
            // enabled.
            Assert.Equal(new object[] { 2500000, 2, 0, false, true }, new object[] { ve.TongTien, ve.LanKhuyenMai, ve.SoLanDung, ve.IsThanhToan, ve.IsEnable });
            Assert.StartsWith(khach.MaKH, ve.MaCode);
        }

        [Fact]
        public void VeVipCodeIsRequiredAndUnique()
        {
            Assert.Equal("Mã code không được để trống!", Refused(() => new VeVip().Save()));
            string code = "VIP" + Unique();
            var vip = new VeVip { MaCode = code, SoLanDung = 3 };
            vip.Save();
            // A new VIP code always starts at zero uses, whatever SoLanDung was set before saving.
            Assert.Equal(0, EasyObject.FindObject<VeVip>("MaCode", code).SoLanDung);
            Assert.Equal("Mã code không được trùng!", Refused(() => new VeVip { MaCode = code }.Save()));
        }

        [Fact]
        public void OrdersGetTheirCodeAndTheDatabaseClock()
        {
            int next = MaxID("Orders") + 1;
            var order = new Orders { TenKH = "XPO" , IsDelete = true };
            order.Save();
            Assert.Equal("HD" + next, order.MaHD);
            // NgayGioTao is set on save to the server clock, within the last minute.
            Assert.InRange(order.NgayGioTao, Config.GetTimeServerNow().AddMinutes(-1), Config.GetTimeServerNow());
            Db.Sql("DELETE FROM Order1");
            var order1 = new Order1();
            order1.Save();
            // After the Order1 table is cleared, its next order gets HD1, since its code follows
            // its own table's IDs.
            Assert.Equal("HD1", order1.MaHD);
        }

        [Fact]
        public void LinesStartAtSixtyMinutesAndKeepTheirsAfter()
        {
            // A new line is saved with 60 minutes whatever sophut held before.
            var line = new OrderDetail { MaHD = "HDX", sophut = 90 };
            line.Save();
            Assert.Equal(60, line.sophut);
            // Once the line exists, a changed sophut is kept on later saves.
            line.sophut = 90;
            line.Save();
            Assert.Equal(90, line.sophut);
            var line1 = new OrderDetail1 { sophut = 5 };
            line1.Save();
            Assert.Equal(60, line1.sophut);
        }
    }
}
