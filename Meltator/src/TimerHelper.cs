using System;
using System.Windows.Forms;

namespace Meltator
{
    /// <summary>
    /// The installation dashboard's scheduler: the user picks a start time and ticks "Enable
    /// schedule". Each change of the tick raises OnSchedulerStateChanged, which switches the
    /// dashboard's timer on or off; on each tick the dashboard asks ScheduleElapsed and starts the
    /// installation once the time has come.
    /// </summary>
    public class TimerHelper : UserControl
    {
        public delegate void OnSchedulerStateChangeDelegate(bool _enabled);
        public event OnSchedulerStateChangeDelegate OnSchedulerStateChanged;

        private System.Windows.Forms.Label lblStartTime;
        private System.Windows.Forms.DateTimePicker dtpStartTime;
        private System.Windows.Forms.CheckBox chkSchedulerEnabled;

        public TimerHelper()
        {
            InitializeComponent();
        }

        public bool SchedulerEnabled
        {
            get { return chkSchedulerEnabled.Checked; }
            set { chkSchedulerEnabled.Checked = value; }
        }

        public bool ScheduleElapsed
        {
            // False while unticked, whatever the time. Once the start time passes it stays true on
            // every later check until unticked or moved later.
            get { return SchedulerEnabled && DateTime.Now >= dtpStartTime.Value; }
        }

        public void Initialize()
        {
            SchedulerEnabled = false;
            // With the time at now, ticking without editing it makes the schedule due on the next
            // check.
            dtpStartTime.Value = DateTime.Now;
        }

        private void InitializeComponent()
        {
            this.lblStartTime = new System.Windows.Forms.Label();
            this.dtpStartTime = new System.Windows.Forms.DateTimePicker();
            this.chkSchedulerEnabled = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lblStartTime
            // 
            this.lblStartTime.Location = new System.Drawing.Point(3, 3);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Size = new System.Drawing.Size(150, 15);
            this.lblStartTime.TabIndex = 0;
            this.lblStartTime.Text = "Start installation at:";
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.CustomFormat = "dd-MMM-yyyy HH:mm";
            this.dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartTime.Location = new System.Drawing.Point(3, 21);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.Size = new System.Drawing.Size(150, 20);
            this.dtpStartTime.TabIndex = 1;
            // 
            // chkSchedulerEnabled
            // 
            this.chkSchedulerEnabled.Location = new System.Drawing.Point(3, 47);
            this.chkSchedulerEnabled.Name = "chkSchedulerEnabled";
            this.chkSchedulerEnabled.Size = new System.Drawing.Size(150, 20);
            this.chkSchedulerEnabled.TabIndex = 2;
            this.chkSchedulerEnabled.Text = "Enable schedule";
            this.chkSchedulerEnabled.CheckedChanged += new System.EventHandler(this.chkSchedulerEnabled_CheckedChanged);
            // 
            // TimerHelper
            // 
            this.Controls.Add(this.lblStartTime);
            this.Controls.Add(this.dtpStartTime);
            this.Controls.Add(this.chkSchedulerEnabled);
            this.Name = "TimerHelper";
            this.Size = new System.Drawing.Size(158, 71);
            this.ResumeLayout(false);
        }

        private void chkSchedulerEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // Raised only when the tick actually changes, so setting SchedulerEnabled to its
            // current value raises nothing.
            if (OnSchedulerStateChanged != null)
                OnSchedulerStateChanged(chkSchedulerEnabled.Checked);
        }
    }
}
