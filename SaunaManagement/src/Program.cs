/*
 * Sets the default XPO session's connection string before any form exists, then runs FrmMain until
 * it closes.
 */
using System;
using System.Windows.Forms;
using DataLib.Core;
using SaunaManagement.View;

namespace SaunaManagement
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            DevExpress.Xpo.Session.DefaultSession.ConnectionString = Config.ConnectString;
            Application.EnableVisualStyles();
            Application.Run(new FrmMain());
        }
    }
}
