using System.Collections.Generic;
using System.Windows.Forms;
using CPS.Data;

namespace CPS
{
    // SKELETON: to be replaced
    public partial class FormBeep : Form
    {
        public FormBeep(DataApplication data)
        {
            
        }
        public void loadData(DataApplication data) { }
        public void loadData1() { }
    }
}
