// Stand-ins for the maker's own libraries HkDevexpress and HkCore, which cannot be had here:
// EasyObject (the persistent base), EasyDialog, EasyWaitForm, User (a sign-in service: here the
// machine account's user, no login screen) and HKConvert, written from their callers.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;

namespace HkDevexpress
{
    public abstract class EasyObject : XPObject
    {
        public bool IsDelete;
        protected EasyObject() { }
        protected EasyObject(Session session) : base(session) { }

        /// <summary>The first stored T whose property equals value, or null.</summary>
        public static T FindObject<T>(string property, object value) where T : EasyObject
        {
            return Session.DefaultSession.Load(typeof(T), property, value, true).Cast<T>().FirstOrDefault();
        }

        /// <summary>The database clock.</summary>
        public static DateTime GetDateTimeNow(Session session)
        {
            return (DateTime)session.Run("SELECT CURRENT_TIMESTAMP", null, c => c.ExecuteScalar());
        }
    }

    public class User
    {
        public static User CurrentUser { get; } = new User { UserName = Environment.UserName };
        public string UserName { get; private set; }
    }

    /// <summary>A message box showing the text; Yes/No returns the user's answer.</summary>
    public static class EasyDialog
    {
        public static DialogResult ShowYesNoDialog(string text) { return Show(text, "Xác nhận", "Đồng ý", "Không"); }
        public static void ShowErrorDialog(string text) { Show(text, "Lỗi", "OK"); }
        public static void ShowWarningDialog(string text) { Show(text, "Cảnh báo", "OK"); }

        static DialogResult Show(string text, string caption, params string[] buttons)
        {
            using (var form = new Form { Name = "EasyDialog", Text = caption, Size = new Size(380, 160), StartPosition = FormStartPosition.CenterScreen, FormBorderStyle = FormBorderStyle.FixedDialog })
            {
                form.Controls.Add(new Label { Name = "message", Text = text, Location = new Point(12, 12), Size = new Size(340, 60) });
                for (int i = 0; i < buttons.Length; i++)
                    form.Controls.Add(new Button { Text = buttons[i], Location = new Point(180 + 90 * i - 90 * (buttons.Length - 1), 80), DialogResult = i == 0 ? (buttons.Length > 1 ? DialogResult.Yes : DialogResult.OK) : DialogResult.No });
                return form.ShowDialog();
            }
        }
    }

    public class EasyWaitForm : DevExpress.XtraWaitForm.WaitForm
    {
        public EasyWaitForm()
        {
            Text = "Đang tải dữ liệu...";
            Size = new Size(260, 80);
            Controls.Add(new Label { Text = "Đang tải dữ liệu...", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
        }
    }
}

namespace HkCore
{
    public static class HKConvert
    {
        /// <summary>The number padded with zeros to length, e.g. (57, 6) gives "000057".</summary>
        public static string getIntToStringZeroHead(int value, int length) { return value.ToString().PadLeft(length, '0'); }
    }
}
