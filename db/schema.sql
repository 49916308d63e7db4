-- The sauna database (MariaDB): a table for each persistent class of Object/Default.cs, the stored
-- procedures DataLib calls, and the seed rows the screens need. Run as the database's root:
--   mysql --default-character-set=utf8mb4 < db/schema.sql
DROP DATABASE IF EXISTS sauna;
CREATE DATABASE sauna CHARACTER SET utf8mb4 COLLATE utf8mb4_unicode_ci;
CREATE USER IF NOT EXISTS 'sauna'@'localhost' IDENTIFIED BY 'sauna';
CREATE USER IF NOT EXISTS 'sauna'@'127.0.0.1' IDENTIFIED BY 'sauna';
GRANT ALL ON sauna.* TO 'sauna'@'localhost';
GRANT ALL ON sauna.* TO 'sauna'@'127.0.0.1';
USE sauna;

CREATE TABLE ChiNhanh (ID INT AUTO_INCREMENT PRIMARY KEY, LastUpdated DATETIME, UpdatedBy VARCHAR(100), IsDelete TINYINT(1) NOT NULL DEFAULT 0, OptimisticLockField INT, GCRecord INT,
  MaCN VARCHAR(50), TenCN VARCHAR(255), Diachi VARCHAR(256), DienThoai VARCHAR(50), Email VARCHAR(100), QuanLy VARCHAR(100), ChucVu VARCHAR(100));
CREATE TABLE Phong (ID INT AUTO_INCREMENT PRIMARY KEY, LastUpdated DATETIME, UpdatedBy VARCHAR(100), IsDelete TINYINT(1) NOT NULL DEFAULT 0, OptimisticLockField INT, GCRecord INT,
  MaPhong VARCHAR(50), TenPhong VARCHAR(255), VIP TINYINT(1) NOT NULL DEFAULT 0, sogiuong INT NOT NULL DEFAULT 0);
CREATE TABLE Giuong (ID INT AUTO_INCREMENT PRIMARY KEY, LastUpdated DATETIME, UpdatedBy VARCHAR(100), IsDelete TINYINT(1) NOT NULL DEFAULT 0, OptimisticLockField INT, GCRecord INT,
  phong INT, MaPhong VARCHAR(50), MaGiuong VARCHAR(50), GhiChu VARCHAR(256));
CREATE TABLE NhanVien (ID INT AUTO_INCREMENT PRIMARY KEY, LastUpdated DATETIME, UpdatedBy VARCHAR(100), IsDelete TINYINT(1) NOT NULL DEFAULT 0, OptimisticLockField INT, GCRecord INT,
  MaNV VARCHAR(50), chiNhanh INT, MaCN VARCHAR(50), HoTen VARCHAR(100), HoTenDem VARCHAR(100), HoTenFull VARCHAR(255), NgaySinh DATETIME, CMND VARCHAR(50),
  DienThoai VARCHAR(50), Email VARCHAR(100), DiaChi VARCHAR(256), GioiTinh VARCHAR(20), NghiLam TINYINT(1) NOT NULL DEFAULT 0, ChucVu VARCHAR(100), Anh LONGBLOB);
CREATE TABLE DichVu (ID INT AUTO_INCREMENT PRIMARY KEY, LastUpdated DATETIME, UpdatedBy VARCHAR(100), IsDelete TINYINT(1) NOT NULL DEFAULT 0, OptimisticLockField INT, GCRecord INT,
  MaDV VARCHAR(50), TenDV VARCHAR(255), GhiChu VARCHAR(255), LoaiDV VARCHAR(100), vip TINYINT(1) NOT NULL DEFAULT 0, GiaCoBan INT NOT NULL DEFAULT 0,
  ThoiGian INT NOT NULL DEFAULT 0, GiaNV INT NOT NULL DEFAULT 0, IsXuatAn TINYINT(1) NOT NULL DEFAULT 0);
CREATE TABLE Customer (ID INT AUTO_INCREMENT PRIMARY KEY, LastUpdated DATETIME, UpdatedBy VARCHAR(100), IsDelete TINYINT(1) NOT NULL DEFAULT 0, OptimisticLockField INT, GCRecord INT,
  MaKH VARCHAR(50), Ten VARCHAR(100), Ho VARCHAR(100), HoTen VARCHAR(255), CMT VARCHAR(50), NgaySinh DATETIME, Email VARCHAR(100), DienThoai VARCHAR(50),
  DiaChi VARCHAR(256), LoaiKH VARCHAR(100), NgayTao DATETIME, Xoa TINYINT(1) NOT NULL DEFAULT 0, Gioi_Tinh INT NOT NULL DEFAULT 0, Ma_The VARCHAR(50),
  Ma_DKBD VARCHAR(50), GT_The_Tu DATETIME, GT_The_Den DATETIME, Mien_Cung_CT DATETIME, Ten_Benh TEXT, Ma_Benh VARCHAR(50), Ma_BenhKhac VARCHAR(255),
  DonVi VARCHAR(255), MaSoThue VARCHAR(50), Anh LONGBLOB);
CREATE TABLE VeThang (ID INT AUTO_INCREMENT PRIMARY KEY, LastUpdated DATETIME, UpdatedBy VARCHAR(100), IsDelete TINYINT(1) NOT NULL DEFAULT 0, OptimisticLockField INT, GCRecord INT,
  KhachHangID INT, DichVuID INT, NgayMua DATETIME, SoLuong INT NOT NULL DEFAULT 0, Gia INT NOT NULL DEFAULT 0, TongTien INT NOT NULL DEFAULT 0, MaCode VARCHAR(100),
  SoLanDung INT NOT NULL DEFAULT 0, IsStop TINYINT(1) NOT NULL DEFAULT 0, IsThanhToan TINYINT(1) NOT NULL DEFAULT 0, IsEnable TINYINT(1) NOT NULL DEFAULT 0,
  ThanhToanBy VARCHAR(100), LanKhuyenMai INT NOT NULL DEFAULT 0);
CREATE TABLE VeVip (ID INT AUTO_INCREMENT PRIMARY KEY, LastUpdated DATETIME, UpdatedBy VARCHAR(100), IsDelete TINYINT(1) NOT NULL DEFAULT 0, OptimisticLockField INT, GCRecord INT,
  NgayPhatHanh DATETIME, MaCode VARCHAR(100), SoLanDung INT NOT NULL DEFAULT 0, IsStop TINYINT(1) NOT NULL DEFAULT 0);
CREATE TABLE `Role` (ID INT AUTO_INCREMENT PRIMARY KEY, LastUpdated DATETIME, UpdatedBy VARCHAR(100), IsDelete TINYINT(1) NOT NULL DEFAULT 0, OptimisticLockField INT, GCRecord INT,
  RoleName VARCHAR(100), RoleCode VARCHAR(100), GhiChu VARCHAR(255), NoDelete TINYINT(1) NOT NULL DEFAULT 0);
CREATE TABLE Orders (ID INT AUTO_INCREMENT PRIMARY KEY, LastUpdated DATETIME, UpdatedBy VARCHAR(100), IsDelete TINYINT(1) NOT NULL DEFAULT 0, OptimisticLockField INT, GCRecord INT,
  MaHD VARCHAR(50), TenKH VARCHAR(255), MaKH VARCHAR(50), NgayGioTao DATETIME, TrangThai INT NOT NULL DEFAULT 0, ThoiGianVao DATETIME, ThoiGianRa DATETIME,
  SoLuong INT NOT NULL DEFAULT 0, GhiChu VARCHAR(256), MaCN VARCHAR(50), CreateBy VARCHAR(100), CodeVeThang VARCHAR(100), IsKhamBenh TINYINT(1) NOT NULL DEFAULT 0,
  TrangThaiThanhToan INT NOT NULL DEFAULT 0, NgayThanhToan DATETIME);
CREATE TABLE OrderDetail (ID INT AUTO_INCREMENT PRIMARY KEY, LastUpdated DATETIME, UpdatedBy VARCHAR(100), IsDelete TINYINT(1) NOT NULL DEFAULT 0, OptimisticLockField INT, GCRecord INT,
  MaHD VARCHAR(50), MaPhong VARCHAR(50), MaDV VARCHAR(50), MaNV VARCHAR(50), gia INT NOT NULL DEFAULT 0, ngayTao DATETIME, GioVao DATETIME, GioRa DATETIME,
  trangthai INT NOT NULL DEFAULT 0, chietkhau INT NOT NULL DEFAULT 0, sophut INT NOT NULL DEFAULT 0, IsChietkhau TINYINT(1) NOT NULL DEFAULT 0,
  IsVIP TINYINT(1) NOT NULL DEFAULT 0, IsVeThang TINYINT(1) NOT NULL DEFAULT 0, VeThang VARCHAR(100), CreateBy VARCHAR(100), GiaNV INT NOT NULL DEFAULT 0,
  IsXuatAn TINYINT(1) NOT NULL DEFAULT 0, SdtNV VARCHAR(50));
CREATE TABLE Order1 (ID INT AUTO_INCREMENT PRIMARY KEY, LastUpdated DATETIME, UpdatedBy VARCHAR(100), IsDelete TINYINT(1) NOT NULL DEFAULT 0, OptimisticLockField INT, GCRecord INT,
  MaHD VARCHAR(50), TenKH VARCHAR(255), NgayGioTao DATETIME, TrangThai INT NOT NULL DEFAULT 0, ThoiGianVao DATETIME, ThoiGianRa DATETIME,
  SoLuong INT NOT NULL DEFAULT 0, GhiChu VARCHAR(256));
CREATE TABLE OrderDetail1 (ID INT AUTO_INCREMENT PRIMARY KEY, LastUpdated DATETIME, UpdatedBy VARCHAR(100), IsDelete TINYINT(1) NOT NULL DEFAULT 0, OptimisticLockField INT, GCRecord INT,
  orders INT, phong INT, dichvu INT, nhanvien INT, gia INT NOT NULL DEFAULT 0, ngayTao DATETIME, GioVao DATETIME, GioRa DATETIME,
  trangthai INT NOT NULL DEFAULT 0, chietkhau INT NOT NULL DEFAULT 0, sophut INT NOT NULL DEFAULT 0);

-- An invoice with its totals and room names, as the reception screen shows it.
CREATE VIEW vOrders AS
SELECT o.*, COUNT(d.MaDV) AS soluongdv, COALESCE(SUM(d.gia), 0) AS TongTien,
  COALESCE(SUM(d.gia * d.chietkhau DIV 100), 0) AS TongTienduocgiam,
  COALESCE(SUM(d.gia) - SUM(d.gia * d.chietkhau DIV 100), 0) AS TienThanhToan,
  COALESCE(SUM(d.IsVeThang), 0) AS slVeThang, COALESCE(SUM(d.IsVIP), 0) AS slVIP,
  GROUP_CONCAT(DISTINCT p.TenPhong ORDER BY p.TenPhong SEPARATOR ', ') AS listPhong
FROM Orders o LEFT JOIN OrderDetail d ON d.MaHD = o.MaHD AND d.IsDelete = 0 LEFT JOIN Phong p ON p.MaPhong = d.MaPhong
GROUP BY o.ID;

-- A service line with the names of its service, room and staff member.
CREATE VIEW vOrderDetail AS
SELECT d.*, v.TenDV, v.LoaiDV, p.TenPhong, n.HoTenFull AS HoTenNV
FROM OrderDetail d LEFT JOIN DichVu v ON v.MaDV = d.MaDV LEFT JOIN Phong p ON p.MaPhong = d.MaPhong LEFT JOIN NhanVien n ON n.MaNV = d.MaNV;

-- Lines that hold a room and a staff member now: saved, not checked out, on a live invoice.
CREATE VIEW vCurrentLine AS
SELECT d.*, o.TenKH, o.GhiChu AS GhiChuHD FROM OrderDetail d JOIN Orders o ON o.MaHD = d.MaHD
WHERE d.IsDelete = 0 AND o.IsDelete = 0 AND o.TrangThai < 5 AND d.trangthai BETWEEN 1 AND 4;

CREATE VIEW vPhongUser AS
SELECT p.MaPhong, p.TenPhong, CONCAT((SELECT COUNT(*) FROM vCurrentLine c WHERE c.MaPhong = p.MaPhong), '/', p.sogiuong) AS TongGiuong,
  l.MaHD AS SoYC, l.trangthai AS TrangThai, l.TenKH, l.GhiChuHD AS GhiChu, n.HoTenFull AS Nhanvien,
  l.GioVao AS dTimeIn, l.GioRa AS dTimeOut, DATE_FORMAT(l.GioVao, '%H:%i %d/%m/%Y') AS TimeIn, DATE_FORMAT(l.GioRa, '%H:%i %d/%m/%Y') AS TimeOut, NOW() AS dTimeNow
FROM Phong p LEFT JOIN vCurrentLine l ON l.ID = (SELECT MAX(c.ID) FROM vCurrentLine c WHERE c.MaPhong = p.MaPhong) LEFT JOIN NhanVien n ON n.MaNV = l.MaNV
WHERE p.IsDelete = 0;

CREATE VIEW vNhanVien AS
SELECT n.ID, n.LastUpdated, n.UpdatedBy, n.IsDelete, n.OptimisticLockField, n.MaNV, n.chiNhanh, n.MaCN, n.HoTen, n.HoTenDem, n.HoTenFull, n.NgaySinh,
  n.DienThoai, n.Email, n.DiaChi, n.GioiTinh, n.NghiLam, n.ChucVu,
  CASE WHEN l.ID IS NULL THEN 'Đang rảnh' WHEN l.GioVao > NOW() THEN 'Đang đợi' ELSE 'Đang làm việc' END AS TTLamViec,
  CASE WHEN l.ID IS NULL THEN 'Đang rảnh' WHEN l.GioVao > NOW() THEN 'Đang đợi' ELSE 'Đang làm việc' END AS TrangThaiNV,
  p.TenPhong AS PhongLamviec, l.GioVao, TIMESTAMPDIFF(SECOND, l.GioVao, NOW()) AS sTimeUser, TIMESTAMPDIFF(SECOND, NOW(), l.GioRa) AS sTimeLeft
FROM NhanVien n LEFT JOIN vCurrentLine l ON l.ID = (SELECT MAX(c.ID) FROM vCurrentLine c WHERE c.MaNV = n.MaNV) LEFT JOIN Phong p ON p.MaPhong = l.MaPhong
WHERE n.IsDelete = 0;

DELIMITER //
CREATE PROCEDURE GetDichVuInfo(p_MaDV VARCHAR(50))
  SELECT * FROM DichVu WHERE MaDV = p_MaDV AND IsDelete = 0 //
CREATE PROCEDURE GetListDichVu(p_MaChiNhanh VARCHAR(50))
  SELECT * FROM DichVu WHERE IsDelete = 0 ORDER BY ID //
CREATE PROCEDURE GetPhongUserInfo(p_MaPhong VARCHAR(50))
  SELECT * FROM vPhongUser WHERE MaPhong = p_MaPhong //
CREATE PROCEDURE GetListPhongUser(p_MaChiNhanh VARCHAR(50))
  SELECT * FROM vPhongUser ORDER BY MaPhong //
CREATE PROCEDURE GetNhanVienInfo(p_MaNV VARCHAR(50))
  SELECT * FROM vNhanVien WHERE MaNV = p_MaNV //
CREATE PROCEDURE GetListNhanVien(p_MaChiNhanh VARCHAR(50))
  SELECT * FROM vNhanVien WHERE MaCN = p_MaChiNhanh ORDER BY ID //
CREATE PROCEDURE GetOrderInfo(p_MaHD VARCHAR(50))
  SELECT * FROM vOrders WHERE MaHD = p_MaHD AND IsDelete = 0 //
CREATE PROCEDURE InserDraftOrder(p_TrangThai INT)
BEGIN
  INSERT INTO Orders (MaHD, NgayGioTao, ThoiGianVao, TrangThai, MaCN, IsDelete)
  SELECT CONCAT('HD', COALESCE(MAX(ID), 0) + 1), NOW(), NOW(), p_TrangThai, (SELECT MaCN FROM ChiNhanh WHERE IsDelete = 0 ORDER BY ID LIMIT 1), 0 FROM Orders;
  SELECT * FROM vOrders WHERE ID = LAST_INSERT_ID();
END //
CREATE PROCEDURE UpdateOrder(p_ID INT, p_LastUpdated DATETIME, p_UpdatedBy VARCHAR(100), p_IsDelete TINYINT(1), p_MaHD VARCHAR(50), p_TenKH VARCHAR(255),
  p_NgayGioTao DATETIME, p_TrangThai INT, p_ThoiGianVao DATETIME, p_ThoiGianRa DATETIME, p_SoLuong INT, p_GhiChu VARCHAR(256), p_MaKH VARCHAR(50),
  p_CreateBy VARCHAR(100), p_CodeVeThang VARCHAR(100), p_IsKhamBenh TINYINT(1), p_TrangThaiThanhToan INT, p_NgayThanhToan DATETIME)
  UPDATE Orders SET LastUpdated = p_LastUpdated, UpdatedBy = p_UpdatedBy, IsDelete = p_IsDelete, MaHD = p_MaHD, TenKH = p_TenKH, NgayGioTao = p_NgayGioTao,
    TrangThai = p_TrangThai, ThoiGianVao = p_ThoiGianVao, ThoiGianRa = p_ThoiGianRa, SoLuong = p_SoLuong, GhiChu = p_GhiChu, MaKH = p_MaKH,
    CreateBy = p_CreateBy, CodeVeThang = p_CodeVeThang, IsKhamBenh = p_IsKhamBenh, TrangThaiThanhToan = p_TrangThaiThanhToan, NgayThanhToan = p_NgayThanhToan
  WHERE ID = p_ID //
CREATE PROCEDURE ThanhToanOrder(p_ID INT, p_LastUpdated DATETIME, p_UpdatedBy VARCHAR(100), p_IsDelete TINYINT(1), p_MaHD VARCHAR(50), p_TenKH VARCHAR(255),
  p_NgayGioTao DATETIME, p_TrangThai INT, p_ThoiGianVao DATETIME, p_ThoiGianRa DATETIME, p_SoLuong INT, p_GhiChu VARCHAR(256), p_MaKH VARCHAR(50),
  p_CreateBy VARCHAR(100), p_CodeVeThang VARCHAR(100), p_IsKhamBenh TINYINT(1), p_TrangThaiThanhToan INT, p_NgayThanhToan DATETIME)
  CALL UpdateOrder(p_ID, p_LastUpdated, p_UpdatedBy, p_IsDelete, p_MaHD, p_TenKH, p_NgayGioTao, p_TrangThai, p_ThoiGianVao, p_ThoiGianRa, p_SoLuong,
    p_GhiChu, p_MaKH, p_CreateBy, p_CodeVeThang, p_IsKhamBenh, p_TrangThaiThanhToan, p_NgayThanhToan) //
-- Check-out: the invoice is stored as sent, and its lines take its status, which frees their rooms and staff.
CREATE PROCEDURE TraPhongOrder(p_ID INT, p_LastUpdated DATETIME, p_UpdatedBy VARCHAR(100), p_IsDelete TINYINT(1), p_MaHD VARCHAR(50), p_TenKH VARCHAR(255),
  p_NgayGioTao DATETIME, p_TrangThai INT, p_ThoiGianVao DATETIME, p_ThoiGianRa DATETIME, p_SoLuong INT, p_GhiChu VARCHAR(256), p_MaKH VARCHAR(50),
  p_CreateBy VARCHAR(100), p_CodeVeThang VARCHAR(100), p_IsKhamBenh TINYINT(1), p_TrangThaiThanhToan INT, p_NgayThanhToan DATETIME)
BEGIN
  CALL UpdateOrder(p_ID, p_LastUpdated, p_UpdatedBy, p_IsDelete, p_MaHD, p_TenKH, p_NgayGioTao, p_TrangThai, p_ThoiGianVao, p_ThoiGianRa, p_SoLuong,
    p_GhiChu, p_MaKH, p_CreateBy, p_CodeVeThang, p_IsKhamBenh, p_TrangThaiThanhToan, p_NgayThanhToan);
  UPDATE OrderDetail SET trangthai = p_TrangThai WHERE MaHD = p_MaHD AND IsDelete = 0 AND MaDV IS NOT NULL;
END //
CREATE PROCEDURE GetListOrder(p_MaChiNhanh VARCHAR(50), p_TrangThai INT)
  SELECT * FROM vOrders WHERE MaCN = p_MaChiNhanh AND TrangThai = p_TrangThai AND IsDelete = 0 ORDER BY ID DESC //
CREATE PROCEDURE GetTimkiemOrder(p_MaChiNhanh VARCHAR(50), p_TrangThai VARCHAR(50), p_Tungay DATETIME, p_Denngay DATETIME, p_PageIndex INT, p_PageSize INT)
BEGIN
  DECLARE v_limit BIGINT UNSIGNED DEFAULT IF(p_PageSize > 0, p_PageSize, 18446744073709551615);
  DECLARE v_offset BIGINT UNSIGNED DEFAULT IF(p_PageSize > 0, p_PageIndex * p_PageSize, 0);
  SELECT * FROM vOrders WHERE MaCN = p_MaChiNhanh AND IsDelete = 0
    AND (IFNULL(p_TrangThai, '') = '' OR FIND_IN_SET(TrangThai, REPLACE(p_TrangThai, ' ', '')) > 0)
    AND DATE(NgayGioTao) BETWEEN DATE(p_Tungay) AND DATE(p_Denngay)
  ORDER BY ID DESC LIMIT v_limit OFFSET v_offset;
END //
CREATE PROCEDURE GetOrderDetailInfo(p_ID INT)
  SELECT * FROM vOrderDetail WHERE ID = p_ID //
CREATE PROCEDURE GetListOrderDetail(p_MaChiNhanh VARCHAR(50), p_MaHD VARCHAR(50))
  SELECT vOrderDetail.*, ROW_NUMBER() OVER (ORDER BY ID) AS sott FROM vOrderDetail WHERE MaHD = p_MaHD AND IsDelete = 0 ORDER BY ID DESC //
CREATE PROCEDURE InserDraftOrderDetail(p_TrangThai INT, p_MaHD VARCHAR(50))
BEGIN
  INSERT INTO OrderDetail (MaHD, gia, ngayTao, GioVao, GioRa, trangthai, sophut, IsDelete)
  VALUES (p_MaHD, 0, NOW(), NOW(), NOW() + INTERVAL 60 MINUTE, p_TrangThai, 60, 0);
  SELECT * FROM vOrderDetail WHERE ID = LAST_INSERT_ID();
END //
CREATE PROCEDURE UpdateOrderDetail(p_ID INT, p_LastUpdated DATETIME, p_UpdatedBy VARCHAR(100), p_IsDelete TINYINT(1), p_orders INT, p_MaHD VARCHAR(50),
  p_phong INT, p_MaPhong VARCHAR(50), p_dichvu INT, p_MaDV VARCHAR(50), p_nhanvien INT, p_MaNV VARCHAR(50), p_gia INT, p_ngayTao DATETIME,
  p_GioVao DATETIME, p_GioRa DATETIME, p_trangthai INT, p_chietkhau INT, p_sophut INT, p_IsChietkhau TINYINT(1), p_IsVeThang TINYINT(1),
  p_VeThang VARCHAR(100), p_IsVIP TINYINT(1), p_giaNV INT, p_IsXuatAn TINYINT(1), p_SdtNV VARCHAR(50), p_CreateBy VARCHAR(100))
  UPDATE OrderDetail SET LastUpdated = p_LastUpdated, UpdatedBy = p_UpdatedBy, IsDelete = p_IsDelete, MaHD = p_MaHD, MaPhong = p_MaPhong, MaDV = p_MaDV,
    MaNV = p_MaNV, gia = p_gia, ngayTao = p_ngayTao, GioVao = p_GioVao, GioRa = p_GioRa, trangthai = p_trangthai, chietkhau = p_chietkhau,
    sophut = p_sophut, IsChietkhau = p_IsChietkhau, IsVeThang = p_IsVeThang, VeThang = p_VeThang, IsVIP = p_IsVIP, GiaNV = p_giaNV,
    IsXuatAn = p_IsXuatAn, SdtNV = p_SdtNV, CreateBy = p_CreateBy
  WHERE ID = p_ID //
CREATE PROCEDURE UpdateOrderDetailByUser(p_MaHD VARCHAR(50), p_UserName VARCHAR(100))
  UPDATE OrderDetail SET UpdatedBy = p_UserName WHERE MaHD = p_MaHD AND IsDelete = 0 //
DELIMITER ;

INSERT INTO ChiNhanh (MaCN, TenCN, Diachi) VALUES ('CN01', 'Chi nhánh 1', 'Hà Nội');
INSERT INTO Phong (MaPhong, TenPhong, VIP, sogiuong) VALUES ('P1', 'Phòng 1', 0, 2), ('P2', 'Phòng 2', 0, 3), ('P3', 'Phòng VIP', 1, 1);
INSERT INTO NhanVien (MaNV, chiNhanh, MaCN, HoTen, HoTenDem, HoTenFull, GioiTinh, DienThoai, ChucVu) VALUES
  ('NV1', 1, 'CN01', 'An', 'Nguyễn Văn', 'Nguyễn Văn An', 'Nam', '0901000001', 'Kỹ thuật viên'),
  ('NV2', 1, 'CN01', 'Bình', 'Trần Thị', 'Trần Thị Bình', 'Nữ', '0901000002', 'Kỹ thuật viên'),
  ('NV3', 1, 'CN01', 'Cường', 'Lê Văn', 'Lê Văn Cường', 'Nam', '0901000003', 'Lễ tân');
INSERT INTO DichVu (MaDV, TenDV, LoaiDV, GiaCoBan, ThoiGian, GiaNV, IsXuatAn) VALUES
  ('DV1', 'Xông hơi', 'Xông hơi', 150000, 60, 30000, 0),
  ('DV2', 'Massage body', 'Massage', 300000, 90, 80000, 1),
  ('DV3', 'Khám tổng quát', 'Khám bệnh', 200000, 30, 50000, 0);
