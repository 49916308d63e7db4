using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Reflection;
using System.Windows.Forms;
using DataLib.Core;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Sauna.Tests
{
    /// <summary>Tests on the database: XPO's default session points at it, as the program's start does.</summary>
    public abstract class DbTest
    {
        protected DbTest() { DevExpress.Xpo.Session.DefaultSession.ConnectionString = Config.ConnectString; }
    }

    /// <summary>SQL for arranging data, form access, raising controls' events and answers to dialogs.</summary>
    public static class Db
    {

        /// <summary>Runs SQL on the test database (arranging data only) and returns the first value.</summary>
        public static object Sql(string sql, params object[] values)
        {
            using (var connection = new SqlConnection(Config.ConnectString))
            using (var command = new SqlCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
                connection.Open();
                return command.ExecuteScalar();
            }
        }

        /// <summary>Every invoice so far is deleted, so rooms and staff are free.</summary>
        public static void FreeAll() { Sql("UPDATE Orders SET IsDelete = 1"); }

        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>Raises an event the way the control does, through its non-public method (OnKeyDown, OnTick, OnRowClick, ...).</summary>
        public static void Raise(object o, string method, params object[] args)
        {
            o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        /// <summary>Runs action; when a T is shown, fill acts on it.</summary>
        public static void WhenShown<T>(Action action, Action<T> fill) where T : Form
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form != null) { timer.Stop(); fill(form); }
            };
            timer.Start();
            try { action(); } finally { timer.Dispose(); }
        }

        /// <summary>
        /// Runs action and answers each EasyDialog it shows with the next of answers (OK when they
        /// run out); returns the dialogs' texts.
        /// </summary>
        public static List<string> Answer(Action action, params DialogResult[] answers)
        {
            var texts = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                    if (f.Name == "EasyDialog" && f.Visible)
                    {
                        texts.Add(f.Controls["message"].Text);
                        bool yesNo = f.Controls.Count > 2;
                        f.DialogResult = !yesNo ? DialogResult.OK : texts.Count <= answers.Length ? answers[texts.Count - 1] : DialogResult.No;
                        break;
                    }
            };
            timer.Start();
            try { action(); } finally { timer.Stop(); timer.Dispose(); }
            return texts;
        }
    }
}
