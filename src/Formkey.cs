using System.Collections.Generic;
using System.Windows.Forms;
using CPS.Data;

namespace CPS
{
    // SKELETON: to be replaced
    public partial class Formkey : Form
    {
        public Formkey(DataApplication data)
        {
            
        }
        public void Init_Dgv(DataApplication data) { }
        public void loadData1() { }
        public void refresh() { }
        public void load_datagridview() { }
    }
}
