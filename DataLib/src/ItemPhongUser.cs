/*
 * Holds one row of room-usage data as get/set properties, plus a constructor that builds sample
 * values from a single integer. The time data comes in groups: a DateTime, its ToString text, and
 * spans in minutes and in seconds. The constructor computes all of them from one captured
 * dTimeNow, so they agree with each other. After construction nothing links the fields, and
 * setting one does not update its partners.
 */
using System;

namespace DataLib
{
    public class ItemPhongUser
    {
        public ItemPhongUser()
        {

        }
        /// <summary>
        /// Worked example with ran = 10. MaPhong is "PHONG_10" and TongGiuong is "7/12". The value
        /// is even, so the in-use status is chosen. dTimeIn is 10 minutes before now and dTimeOut
        /// is 20 minutes after. That gives TimeUser 10, sTimeUser 600, TimeLeft 20 and sTimeLeft
        /// 1200.
        /// </summary>
        public ItemPhongUser(int ran)
        {
            this.ran = ran;
            MaPhong = "PHONG_" + ran.ToString();
            TenPhong = "Phòng " + ran.ToString();
            // For ran below 3 the first number is zero or negative; ran = 1 gives "-2/3".
            TongGiuong = (ran - 3).ToString() + "/" + (ran + 2).ToString();
            // Even values give the in-use text and odd values the empty-room text. The integer
            // TrangThai is not set here and stays 0.
            if (ran % 2 == 0) sTrangThai = "Đang sử dụng"; else sTrangThai = "Phòng trống";
            TenKH = "KH" + ran.ToString();
            SoYC = "Yc" + ran.ToString();
            GhiChu = "Ghi chú abc " + ran.ToString();
            Nhanvien = "NV" + ran.ToString();
            // Now is captured once, so the minute and second spans below all measure from the same
            // instant.
            dTimeNow = DateTime.Now;
            // A negative ran would put dTimeIn after now, which makes TimeUser and sTimeUser
            // negative.
            dTimeIn = dTimeNow.AddMinutes(-1*ran);
            // DateTime.ToString formats with the current culture, so this text differs between
            // machines with different regional settings.
            TimeIn = dTimeIn.ToString();
            dTimeOut = dTimeNow.AddMinutes(2 * ran);
            TimeOut = dTimeOut.ToString();
            // TotalMinutes is a double. Here it is a whole number only because both offsets are
            // whole minutes.
            TimeUser = (dTimeNow - dTimeIn).TotalMinutes;
            sTimeUser = (dTimeNow - dTimeIn).TotalSeconds;
            TimeLeft = (dTimeOut - dTimeNow).TotalMinutes;
            sTimeLeft = (dTimeOut - dTimeNow).TotalSeconds;

        }

        private string pMaPhong;

        public string MaPhong
        {
            get { return pMaPhong; }
            set { pMaPhong = value; }
        }
        private string pTenPhong;

        public string TenPhong
        {
            get { return pTenPhong; }
            set { pTenPhong = value; }
        }
        private string pTongGiuong;

        public string TongGiuong
        {
            get { return pTongGiuong; }
            set { pTongGiuong = value; }
        }
        private string psTrangThai;

        public string sTrangThai
        {
            get { return psTrangThai; }
            set { psTrangThai = value; }
        }

        /// <summary>
        /// Has no tie to sTrangThai; the two status fields are set separately.
        /// </summary>
        private int pTrangThai;

        public int TrangThai
        {
            get { return pTrangThai; }
            set { pTrangThai = value; }
        }

        private string pTenKH;

        public string TenKH
        {
            get { return pTenKH; }
            set { pTenKH = value; }
        }
        private string pSoYC;

        public string SoYC
        {
            get { return pSoYC; }
            set { pSoYC = value; }
        }
        private string pGhiChu;

        public string GhiChu
        {
            get { return pGhiChu; }
            set { pGhiChu = value; }
        }
        private string pNhanvien;

        public string Nhanvien
        {
            get { return pNhanvien; }
            set { pNhanvien = value; }
        }
        private string pTimeIn;

        public string TimeIn
        {
            get { return pTimeIn; }
            set { pTimeIn = value; }
        }

        private DateTime pdTimeIn;

        public DateTime dTimeIn
        {
            get { return pdTimeIn; }
            set { pdTimeIn = value; }
        }
        private string pTimeOut;

        public string TimeOut
        {
            get { return pTimeOut; }
            set { pTimeOut = value; }
        }
        private DateTime pdTimeOut;

        public DateTime dTimeOut
        {
            get { return pdTimeOut; }
            set { pdTimeOut = value; }
        }

        private DateTime pdTimeNow;

        public DateTime dTimeNow
        {
            get { return pdTimeNow; }
            set { pdTimeNow = value; }
        }
        private double pTimeUser;

        public double TimeUser
        {
            get { return pTimeUser; }
            set { pTimeUser = value; }
        }

        private double psTimeUser;

        public double sTimeUser
        {
            get { return psTimeUser; }
            set { psTimeUser = value; }
        }

        private double pTimeLeft;

        public double TimeLeft
        {
            get { return pTimeLeft; }
            set { pTimeLeft = value; }
        }

        private double psTimeLeft;

        public double sTimeLeft
        {
            get { return psTimeLeft; }
            set { psTimeLeft = value; }
        }
        private int pran;

        /// <summary>
        /// Keeps the seed value passed to the constructor.
        /// </summary>
        public int ran
        {
            get { return pran; }
            set { pran = value; }
        }

    }
}
