using System.Collections.Generic;
using System.Windows.Forms;
using CPS.Data;

namespace CPS
{
    // SKELETON: to be replaced
    public partial class FormSystemInfo : Form
    {
        public FormSystemInfo(DataApplication data)
        {
            
        }
        public ComboBox cbb_startzone = new ComboBox();
        public void refresh(DataApplication data) { }
        public void loadData(DataApplication data) { }
        public void loadData2() { }
    }
}
