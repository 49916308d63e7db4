/*
 * Runs DataLib's order, order-line, room, staff and service adapters against a seeded database and
 * checks what they read back. Most tests create a draft order, add lines through the Line helper,
 * then read the order, its lines, rooms or staff and check the derived totals and status labels.
 * Times come from Config.GetTimeServerNow, so minute offsets line up with the database clock. The
 * last test checks that a stored-procedure error reaches the caller as a SqlException.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using DataLib;
using DataLib.Core;
using DataLib.Core.Helper;
using Xunit;

namespace Sauna.Tests
{
    /// <summary>DataLib's adapters end to end: SqlClient, the SQL Server stand-in, MariaDB.</summary>
    public class DatabaseTests : DbTest
    {
        /// <summary>
        /// Creates a draft line on the order and fills it in one update. GioRa is set to GioVao
        /// plus the minutes, and trangthai 2 is the status the adapters later report as in use.
        /// IsChietkhau is turned on only for a positive discount. The update must succeed, or the
        /// test fails here.
        /// </summary>
        static OrderDetailInfo Line(string maHD, string maDV, string maPhong, string maNV, int gia, DateTime vao, int phut, int chietkhau = 0)
        {
            var line = OrderDetailAdapter.InserDraftOrderDetail(maHD);
            line.MaDV = maDV; line.MaPhong = maPhong; line.MaNV = maNV; line.gia = gia; line.GioVao = vao; line.sophut = phut;
            line.GioRa = vao.AddMinutes(phut); line.trangthai = 2; line.chietkhau = chietkhau; line.IsChietkhau = chietkhau > 0;
            Assert.True(OrderDetailAdapter.UpdateOrderDetail(line));
            return line;
        }

        [Fact]
        public void OrderAndLinesAreStoredWithTheirTotals()
        {
            Db.FreeAll();
            OrderInfo order = OrderDataAdapter.InserDraftOrder();
            // A new draft order gets a code starting with "HD" and the draft status text.
            Assert.StartsWith("HD", order.MaHD);
            Assert.Equal("Mới tạo nháp", order.sTrangThai);
            order.TenKH = "Khách A"; order.MaKH = "BN-000001"; order.CreateBy = "letan"; order.CodeVeThang = "VT1"; order.IsKhamBenh = true;
            Assert.True(OrderDataAdapter.UpdateOrder(order));

            DateTime now = Config.GetTimeServerNow();
            Line(order.MaHD, "DV1", "P1", "NV1", 150000, now, 60, 10);
            var vip = Line(order.MaHD, "DV2", "P2", "NV2", 300000, now, 90);
            // The second line is updated again as a VIP line with a 100 percent discount.
            vip.IsVIP = true; vip.IsXuatAn = true; vip.giaNV = 80000; vip.SdtNV = "0901"; vip.CreateBy = "letan"; vip.chietkhau = 100;
            Assert.True(OrderDetailAdapter.UpdateOrderDetail(vip));

            OrderInfo stored = OrderDataAdapter.GetOrderInfo(order.MaHD);
            Assert.Equal(new object[] { "Khách A", "BN-000001", "letan", "VT1", true }, new object[] { stored.TenKH, stored.MaKH, stored.CreateBy, stored.CodeVeThang, stored.IsKhamBenh });
            // Totals come from both lines: 150000 plus 300000 gives 450000. The reduction is 10%
            // of 150000 plus 100% of 300000, that is 15000 + 300000 = 315000, leaving 135000 to
            // pay. One line is VIP, so slVIP is 1.
            Assert.Equal(new[] { 2, 450000, 315000, 135000, 1 }, new[] { stored.soluongdv, stored.TongTien, stored.TongTienduocgiam, stored.TienThanhToan, stored.slVIP });
            Assert.Equal("Phòng 1, Phòng 2", stored.listPhong);

            var lines = OrderDetailAdapter.GetListOrderDetail("CN01", order.MaHD);
            // Lines come back newest first: the second line (sott "2", DV2) comes before the
            // first.
            Assert.Equal(new[] { "2", "1" }, lines.Select(l => l.sott));
            Assert.Equal(new[] { "Massage body", "Xông hơi" }, lines.Select(l => l.TenDV));
            Assert.All(lines, l => Assert.Equal("Đang sử dụng", l.sTrangthai));
            Assert.Equal(lines[0].GioVao.AddMinutes(90), lines[0].GioRa);
            // Staff columns such as the full name are joined in from the staff table, not stored
            // on the line.
            Assert.Equal(new object[] { true, true, 80000, "0901", "letan", "Trần Thị Bình" }, new object[] { lines[0].IsVIP, lines[0].IsXuatAn, lines[0].giaNV, lines[0].SdtNV, lines[0].CreateBy, lines[0].HoTenNV });
            Assert.Equal("Phòng 2", OrderDetailAdapter.GetOrderDetailInfo(vip.ID).TenPhong);
        }

        [Fact]
        public void SearchFiltersByStatusAndDay()
        {
            OrderInfo draft = OrderDataAdapter.InserDraftOrder();
            OrderInfo handed = OrderDataAdapter.InserDraftOrder();
            handed.TrangThai = 1;
            OrderDataAdapter.UpdateOrder(handed);
            OrderInfo old = OrderDataAdapter.InserDraftOrder();
            old.NgayGioTao = Config.GetTimeServerNow().AddDays(-5);
            OrderDataAdapter.UpdateOrder(old);
            DateTime today = Config.GetTimeServerNow();

            // Status "0" with a two-day window keeps only the draft. The handed-over order (status
            // 1) fails the status test, and the five-day-old order falls outside the dates.
            var drafts = OrderDataAdapter.GetTimkiemOrder("CN01", "0", today.AddDays(-2), today, 0, 0).Select(o => o.MaHD).ToList();
            Assert.Contains(draft.MaHD, drafts);
            Assert.DoesNotContain(handed.MaHD, drafts);
            Assert.DoesNotContain(old.MaHD, drafts);
            // An empty status string applies no status filter, so only the date window from six to
            // four days ago picks out the old order.
            var any = OrderDataAdapter.GetTimkiemOrder("CN01", "", today.AddDays(-6), today.AddDays(-4), 0, 0).Select(o => o.MaHD).ToList();
            Assert.Equal(new[] { old.MaHD }, any);
            Assert.Contains(handed.MaHD, OrderDataAdapter.GetListOrder("CN01", 1).Select(o => o.MaHD));
        }

        [Fact]
        public void RoomsAreLabelledByTheirCurrentLine()
        {
            Db.FreeAll();
            Assert.All(ItemDataAdapter.GetListPhongUser("CN01"), r => Assert.Equal("Phòng trống", r.sTrangThai));
            OrderInfo order = OrderDataAdapter.InserDraftOrder();
            DateTime now = Config.GetTimeServerNow();
            // Three one-hour lines start now, 58 minutes ago and 70 minutes ago. That leaves 60
            // minutes, 2 minutes and minus 10 minutes, which give the in-use, nearly-over and over
            // labels.
            Line(order.MaHD, "DV1", "P1", "NV1", 1, now, 60);
            Line(order.MaHD, "DV1", "P2", "NV2", 1, now.AddMinutes(-58), 60);
            Line(order.MaHD, "DV1", "P3", "NV3", 1, now.AddMinutes(-70), 60);
            var rooms = ItemDataAdapter.GetListPhongUser("CN01").ToDictionary(r => r.MaPhong);
            Assert.Equal("Phòng đang sử dụng", rooms["P1"].sTrangThai);
            Assert.Equal("Sắp hết giờ", rooms["P2"].sTrangThai);
            Assert.Equal("Hết giờ", rooms["P3"].sTrangThai);
            Assert.Equal(order.MaHD, rooms["P1"].SoYC);
            // P1 is expected to show a TongGiuong of "1/2", and its SoYC is the order code.
            Assert.Equal("1/2", rooms["P1"].TongGiuong);
            Assert.Equal("Nguyễn Văn An", ItemDataAdapter.GetPhongUserInfo("P1").Nhanvien);
            // An unknown room code still returns an object, just with a null MaPhong.
            Assert.Null(ItemDataAdapter.GetPhongUserInfo("P404").MaPhong);
        }

        [Fact]
        public void StaffWorkingStateFollowsTheirLines()
        {
            Db.FreeAll();
            Assert.Equal("Đang rảnh", NhanVienDataAdapter.GetNhanVienInfo("NV1").TTLamViec);
            OrderInfo order = OrderDataAdapter.InserDraftOrder();
            DateTime now = Config.GetTimeServerNow();
            // NV1's line began 10 minutes ago and lasts 60, so 50 minutes (3000 seconds) remain.
            // NV2's line starts 30 minutes ahead, which gives a waiting state instead.
            Line(order.MaHD, "DV1", "P1", "NV1", 1, now.AddMinutes(-10), 60);
            Line(order.MaHD, "DV1", "P2", "NV2", 1, now.AddMinutes(30), 60);
            NhanVienInfo an = NhanVienDataAdapter.GetNhanVienInfo("NV1");
            Assert.Equal(new object[] { "Đang làm việc", "Phòng 1", "Nguyễn Văn An" }, new object[] { an.TTLamViec, an.PhongLamviec, an.HoTenFull });
            Assert.InRange(an.sTimeLeft, 2990, 3000);
            Assert.Equal("Đang đợi", NhanVienDataAdapter.GetNhanVienInfo("NV2").TTLamViec);
            // Staff are listed in code order.
            Assert.Equal(new[] { "NV1", "NV2", "NV3" }, NhanVienDataAdapter.GetListNhanVien("CN01").Select(n => n.MaNV));
        }

        [Fact]
        public void PaymentAndUserStamp()
        {
            Db.FreeAll();
            OrderInfo order = OrderDataAdapter.InserDraftOrder();
            var line = Line(order.MaHD, "DV1", "P1", "NV1", 150000, Config.GetTimeServerNow(), 60);
            // Payment expects TrangThai 4 and TrangThaiThanhToan 1 on the order object before
            // ThanhToanOrder saves them.
            order.TrangThai = 4; order.TrangThaiThanhToan = 1; order.NgayThanhToan = Config.GetTimeServerNow();
            Assert.True(OrderDataAdapter.ThanhToanOrder(order));
            // The stamp returns how many lines were updated: here the single line.
            Assert.Equal(1, OrderDetailAdapter.UpdateOrderDetailByUser(order.MaHD, "thungan"));
            OrderInfo paid = OrderDataAdapter.GetOrderInfo(order.MaHD);
            Assert.Equal(new object[] { 4, 1, "Đã thanh toán" }, new object[] { paid.TrangThai, paid.TrangThaiThanhToan, paid.sTrangThai });
            Assert.Equal("thungan", OrderDetailAdapter.GetOrderDetailInfo(line.ID).UpdatedBy);
        }

        [Fact]
        public void ServicesAndStaff()
        {
            Assert.Equal(new[] { "DV1", "DV2", "DV3" }, DichVuDataAdapter.GetListDichVu("CN01").Select(d => d.MaDV));
            DichVuInfo kham = DichVuDataAdapter.GetDichVuInfo("DV3");
            // DV3 is the exam-type service, and the checks cover its base price, duration and
            // staff pay.
            Assert.Equal(new object[] { "Khám bệnh", 200000, 30, 50000 }, new object[] { kham.LoaiDV, kham.GiaCoBan, kham.ThoiGian, kham.GiaNV });
            Assert.Equal("0901000003", NhanVienDataAdapter.GetNhanVienInfo("NV3").DienThoai);
        }

        [Fact]
        public void FailingProcedureReachesTheCallerAsSqlException()
        {
            // No such procedure exists, so the server error surfaces unchanged instead of being
            // swallowed by DataHelper.
            var ex = Assert.Throws<SqlException>(() => DataHelper.ExecuteReader(Config.ConnectString, "GetNoSuchThing", null));
            Assert.Contains("GetNoSuchThing does not exist", ex.Message);
        }
    }
}
