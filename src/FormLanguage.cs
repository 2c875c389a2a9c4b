using System.Collections.Generic;
using System.Windows.Forms;
using CPS.Data;

namespace CPS
{
    // SKELETON: to be replaced
    public partial class FormLanguage : Form
    {
        public FormLanguage()
        {
            
        }
    }
}
