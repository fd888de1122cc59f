using System;
using System.Windows.Forms;

namespace UFida.U8.PUB.DetectorTool
{
    public partial class FormAutoClose : Form
    {
        int secondsLeft = 5;

        public FormAutoClose()
        {
            InitializeComponent();
            timerClose.Interval = 1000;
        }


        /// <summary>
        /// Counts down from 5 once per second, showing 5 to 0. The form closes on the tick where
        /// secondsLeft is 0, six ticks after the timer starts.
        /// </summary>
        private void timerClose_Tick(object sender, EventArgs e)
        {
            lblClose.Text = secondsLeft + " 秒后开始进行以下服务尝试";

            if (secondsLeft == 0)
            {
                timerClose.Enabled = false;
                this.Close();
            }
            secondsLeft = secondsLeft - 1;
        }
    }
}
