using System.Collections.Generic;
using System.Windows.Forms;
using CPS.Data;

namespace CPS
{
    // SKELETON: to be replaced
    public partial class FormQuickText : Form
    {
        public FormQuickText(DataApplication data)
        {
            
        }
        public void Init_Dgv(DataApplication data) { }
    }
}
