using System.Collections.Generic;
using System.Windows.Forms;
using CPS.Data;

namespace CPS
{
    // SKELETON: to be replaced
    public partial class FormRadioInformation : Form
    {
        public FormRadioInformation(DataApplication data)
        {
            
        }
        public string portName = null;
        public Button btn_OK = new Button();
        public Button btn_Cancel = new Button();
        public void loadData(DataApplication data) { }
        public void loadData2() { }
    }
}
