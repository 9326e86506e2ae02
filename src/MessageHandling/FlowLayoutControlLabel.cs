/*
 * An auto-sized, borderless label that holds the message event args it displays and can remove
 * itself after a countdown. Assigning CallingEventArgs with a timeout other than uint.MaxValue
 * starts a one-second timer. Each tick counts down, and at zero the label stops the timer, leaves
 * its parent and disposes itself. uint.MaxValue means no auto clear.
 */
using System.Windows.Forms;
using System.Drawing.Text;
using System;
using System.Drawing;

namespace Dorlario.HoningHMI.Controls.MessageHandling
{
    public class FlowLayoutControlLabel : Label
    {
        private MessageEventArgs _callingEventArgs;

        public MessageEventArgs CallingEventArgs
        {
            get { return _callingEventArgs; }
            set { SetEventArgs(value); }
        }


        #region AutoClear
        /// <summary>
        /// Remaining ticks of one second before removal; uint.MaxValue means no countdown has been
        /// set.
        /// </summary>
        private uint _autoClearReset = uint.MaxValue;
        private Timer _timer = null;
        #endregion

        public FlowLayoutControlLabel() : base()
        {
            this.AutoSize = true;

            this.BackColor = Color.Transparent;
            this.BorderStyle = BorderStyle.None;
            this.FlatStyle = FlatStyle.Flat;
            this.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = Color.Black;
            this.TextAlign = ContentAlignment.MiddleCenter;
        }

        private void SetEventArgs(MessageEventArgs callingEventArgs)
        {
            _callingEventArgs = callingEventArgs;

            if ((null != callingEventArgs) && (callingEventArgs.AutoClearTimeOut != uint.MaxValue))
            {
                this.SetTimer(callingEventArgs.AutoClearTimeOut);
            }
        }

        private void SetTimer(uint autoClearTimeOut)
        {
            if (autoClearTimeOut != uint.MaxValue)
            {
                // A later timeout resets the count but keeps a running timer: setting 5 after two
                // ticks of a 10 countdown removes the label about five ticks later.
                _autoClearReset = autoClearTimeOut;
                if (_timer == null)
                {
                    _timer = new System.Windows.Forms.Timer();
                    _timer.Interval = 1000;
                    _timer.Tick += new EventHandler(Timer_Tick);
                    _timer.Start();
                }

            }
        }

        private void Timer_Tick(object sender, System.EventArgs e)
        {
            _autoClearReset--;
            if (_autoClearReset == 0)
            {
                _timer.Stop();
                _timer.Dispose();
                _timer = null;

                // Parent may already be null, so removal is skipped, and the label still disposes
                // itself.
                this.Parent?.Controls.Remove(this);
                this.Dispose();
            }
        }

        
        protected override void Dispose(bool disposing)
        {
            // Stopping the timer here keeps ticks from reaching a label that has been disposed.
            if (disposing)
            {
                _timer?.Stop();
                _timer?.Dispose();
                _timer = null;
            }
            base.Dispose(disposing);
        }

    }
}
