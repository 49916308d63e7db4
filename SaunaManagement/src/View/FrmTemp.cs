/*
 * A DevExpress form that shows three radio buttons and two text inputs, which its constructor
 * builds.
 */
namespace SaunaManagement.View
{
    public partial class FrmTemp : DevExpress.XtraEditors.XtraForm
    {
        public FrmTemp()
        {
            InitializeComponent();
        }
    }
}
