using System.Collections.Generic;
using System.Windows.Forms;
using CPS.Data;

namespace CPS
{
    // SKELETON: to be replaced
    public partial class FormChannel : Form
    {
        public FormChannel(DataChannelInfo channel, DataApplication data, FrequencyRange freqrange)
        {
            channelInforData = channel;
        }
        public ComboBox cbb_TxLinker = new ComboBox();
        public static DataChannelInfo channelInforData = null;
        public void loadItems(DataApplication data) { }
        public void load_Form(DataChannelInfo channel, List<DataContacter> linkers) { channelInforData = channel; }
    }
}
