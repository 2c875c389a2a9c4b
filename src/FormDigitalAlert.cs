using System.Collections.Generic;
using System.Windows.Forms;
using CPS.Data;

namespace CPS
{
    // SKELETON: to be replaced
    public partial class FormDigitalAlert : Form
    {
        public FormDigitalAlert(DataApplication data)
        {
            
        }
        public ComboBox cbb_JumpChannel = new ComboBox();
        public void loadData(DataApplication data) { }
        public void loadData1() { }
    }
}
