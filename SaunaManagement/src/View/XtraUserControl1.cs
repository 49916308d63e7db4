/*
 * Empty DevExpress user control; its constructor only builds the designer layout.
 */
using System.Windows.Forms;

namespace SaunaManagement.View
{
    public partial class XtraUserControl1 : DevExpress.XtraEditors.XtraUserControl
    {
        public XtraUserControl1()
        {
            InitializeComponent();
        }
    }
}
