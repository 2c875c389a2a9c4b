using System.Collections.Generic;
using System.Windows.Forms;
using CPS.Data;

namespace CPS
{
    // SKELETON: to be replaced
    public partial class FormDPMR : Form
    {
        public FormDPMR(DataApplication data)
        {
            
        }
        public void loadData(DataApplication data) { }
        public void loadData1() { }
    }
}
