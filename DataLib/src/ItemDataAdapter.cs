/*
 * Loads room records of type ItemPhongUser through DataHelper and the GetPhongUserInfo and
 * GetListPhongUser procedures, or builds test values locally. For records with TrangThai below 3,
 * the methods derive elapsed and remaining time, in minutes and seconds, from dTimeIn, dTimeNow
 * and dTimeOut. GetListPhongUser then combines remaining seconds, SoYC and TrangThai to choose the
 * label it stores in sTrangThai.
 */
using System;
using System.Collections.Generic;
using DataLib;
using DataLib.Core;
using DataLib.Core.Helper;
using System.Data.SqlClient;

namespace DataLib
{
    public class ItemDataAdapter
    {
        /// <summary>
        /// Returns slPhong records, each built from a random integer from 15 to 64, since Next
        /// excludes its upper bound. A count of zero or less gives an empty list.
        /// </summary>
        public static List<ItemPhongUser> GetDefaultPhong(int slPhong)
        {
            List<ItemPhongUser> lstList = new List<ItemPhongUser>();
            Random rd = new Random();
            for (int i = 0; i < slPhong; i++)
            {
                ItemPhongUser itemPhong = new ItemPhongUser(rd.Next(15, 65));
                lstList.Add(itemPhong);
            }

            return lstList;
        }

        /// <summary>
        /// Mutates and returns the same object, using the local clock as now. For example, dTimeIn
        /// 30 minutes ago and dTimeOut 90 minutes ahead give TimeUser 30, sTimeUser 1800, TimeLeft
        /// 90 and sTimeLeft 5400. Past dTimeOut, the remaining values turn negative.
        /// </summary>
        public static ItemPhongUser GetDulieuTest(ItemPhongUser objPhong)
        {
            objPhong.dTimeNow = DateTime.Now;
            objPhong.TimeUser = (objPhong.dTimeNow - objPhong.dTimeIn).TotalMinutes;
            objPhong.sTimeUser = (objPhong.dTimeNow - objPhong.dTimeIn).TotalSeconds;
            objPhong.TimeLeft = (objPhong.dTimeOut - objPhong.dTimeNow).TotalMinutes;
            objPhong.sTimeLeft = (objPhong.dTimeOut - objPhong.dTimeNow).TotalSeconds;
            
            return objPhong;
        }

        /// <summary>
        /// If the reader is null or no row matches, this returns a new ItemPhongUser with default
        /// fields rather than null. dTimeNow comes from the row, not from the local clock.
        /// </summary>
        public static ItemPhongUser GetPhongUserInfo(string MaPhong)
        {
            ItemPhongUser itemPhong = new ItemPhongUser();

            SqlParameter[] pr = new SqlParameter[1]
            {
                new SqlParameter("@MaPhong", MaPhong)
            };

            var dr = DataHelper.ExecuteReader(Config.ConnectString, "GetPhongUserInfo", pr);
            if (dr != null)
            {
                // Keeps the default object when mapping yields null, so this method does not
                // return null.
                itemPhong = DataHelper.GetInfo<ItemPhongUser>(dr) ?? itemPhong;
                // Records with TrangThai 3 or above keep whatever time fields the mapping left.
                if (itemPhong.TrangThai < 3)
                {
                    itemPhong.TimeUser = (itemPhong.dTimeNow - itemPhong.dTimeIn).TotalMinutes;
                    itemPhong.sTimeUser = (itemPhong.dTimeNow - itemPhong.dTimeIn).TotalSeconds;
                    itemPhong.TimeLeft = (itemPhong.dTimeOut - itemPhong.dTimeNow).TotalMinutes;
                    itemPhong.sTimeLeft = (itemPhong.dTimeOut - itemPhong.dTimeNow).TotalSeconds;
                }

                dr.Close();
                dr.Dispose();
            }

            return itemPhong;
        }

        public static List<ItemPhongUser> GetListPhongUser(string MaChiNhanh)
        {
            List<ItemPhongUser> lstList = new List<ItemPhongUser>();

            SqlParameter[] pr = new SqlParameter[1]
            {
                new SqlParameter("@MaChiNhanh", MaChiNhanh)
            };

            var dr = DataHelper.ExecuteReader(Config.ConnectString, "GetListPhongUser", pr);
            // When the reader is null the list stays empty, so the loop below does nothing.
            if (dr != null)
            {
                lstList = DataHelper.GetList<ItemPhongUser>(dr);
                dr.Close();
                dr.Dispose();
            }

            int sotime = 0;
            foreach (ItemPhongUser itemPhong in lstList)
            {
                if (itemPhong.TrangThai < 3)
                {
                    itemPhong.TimeUser = (itemPhong.dTimeNow - itemPhong.dTimeIn).TotalMinutes;
                    itemPhong.sTimeUser = (itemPhong.dTimeNow - itemPhong.dTimeIn).TotalSeconds;
                    itemPhong.TimeLeft = (itemPhong.dTimeOut - itemPhong.dTimeNow).TotalMinutes;
                    itemPhong.sTimeLeft = (itemPhong.dTimeOut - itemPhong.dTimeNow).TotalSeconds;

                }

                // The first matching rule sets the label. An empty SoYC means "Phòng trống"
                // whatever TrangThai is, so the later checks only see rooms that have a SoYC.
                if (string.IsNullOrEmpty(itemPhong.SoYC))
                {
                    itemPhong.sTrangThai = "Phòng trống";
                    continue;
                }

                // The cast truncates toward zero, so 300.9 seconds becomes 300. That fails the >
                // 300 test and falls through to the last-minutes rule below.
                sotime = (int)itemPhong.sTimeLeft;
                if (!string.IsNullOrEmpty(itemPhong.SoYC) && sotime > 300 && itemPhong.TrangThai == 2)
                {
                    itemPhong.sTrangThai = "Phòng đang sử dụng";
                    continue;
                }

                if (!string.IsNullOrEmpty(itemPhong.SoYC) && itemPhong.TrangThai < 2)
                {
                    itemPhong.sTrangThai = "Đang đặt phòng";
                    continue;
                }

                // With TrangThai 2, a value of 0 or less gives "Hết giờ" (0.5 s truncates to 0),
                // and 1 to 300 gives "Sắp hết giờ". A record with a SoYC and TrangThai 3 or above
                // matches no rule and keeps the sTrangThai it was loaded with.
                if (sotime <= 0 && itemPhong.TrangThai == 2)
                {
                    itemPhong.sTrangThai = "Hết giờ";
                    sotime = 0;
                }

                if (sotime > 0 && sotime <= 300 && itemPhong.TrangThai == 2)
                {
                    itemPhong.sTrangThai = "Sắp hết giờ";
                    sotime = 0;
                }
            }


            return lstList;
        }

    }
}
