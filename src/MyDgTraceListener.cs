/*
 * Routes Trace output into a DataGridView log. Each message becomes a TraceItem in a bound list,
 * rows are coloured by event type, and the grid keeps following new rows while the newest one is
 * in view. Write buffers text until WriteLine, and the TraceEvent overloads pass their text
 * straight on; all of them end in WriteTrace, which moves to the grid's UI thread and keeps only
 * the newest 5000 items. output_RowsAdded serves both the grid's RowsAdded and, for Mono, every
 * change of the bound list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace PelbeLix
{
    class MyDgTraceListener : TraceListener
    {
        /// <summary>
        /// One log row. Its fields are set once in the constructor and exposed read-only for data
        /// binding.
        /// </summary>
        class TraceItem
        {
            TraceEventType eventType;
            string message;
            DateTime occured;

            public TraceItem() { }

            public TraceItem(TraceEventType ev, string msg)
            {
                this.eventType = ev;
                this.message = msg;
                // The time is stored as UTC, so the Time column shows UTC in HH:mm:ss.fff.
                this.occured = DateTime.UtcNow;
            }

            public DateTime Occured
            {
                get
                {
                    return occured;
                }
            }

            public TraceEventType EventType
            {
                get
                {
                    return eventType;
                }
            }

            public string Message
            {
                get
                {
                    return message;
                }
            }
        }

        DataGridView dgv;

        /// <summary>
        /// Holds text from Write calls until WriteLine completes the line.
        /// </summary>
        StringBuilder line = new StringBuilder();
        System.ComponentModel.BindingList<TraceItem> traceItems = new System.ComponentModel.BindingList<TraceItem>();

        public MyDgTraceListener(DataGridView dg)
        {
            SetDatagridControl(dg);
        }

        void SetDatagridControl(DataGridView dg)
        {
            dgv = dg;

            // config datagrid
            dg.Font = new Font(FontFamily.GenericSansSerif, 10);
            dg.RowHeadersVisible = false;
            dg.ReadOnly = true;
            dg.AllowUserToAddRows = false;
            dg.AllowUserToDeleteRows = false;
            dg.AllowUserToResizeRows = false;

            dg.AutoGenerateColumns = false;
            dg.Columns.Add(new DataGridViewTextBoxColumn());
            dg.Columns.Add(new DataGridViewTextBoxColumn());
            dg.Columns.Add(new DataGridViewTextBoxColumn());

            dg.Columns[0].HeaderText = "Time";
            dg.Columns[0].DataPropertyName = "Occured";
            var cellStyle = dg.Columns[0].DefaultCellStyle;
            cellStyle.Format = "HH:mm:ss.fff";
            dg.Columns[0].DefaultCellStyle = cellStyle;

            dg.Columns[1].HeaderText = "Event";
            dg.Columns[1].DataPropertyName = "EventType";

            dg.Columns[2].HeaderText = "Message";
            dg.Columns[2].DataPropertyName = "Message";
            dg.Columns[2].Width = 500;

            dg.RowsAdded += output_RowsAdded;

            dg.AutoGenerateColumns = false;
            dg.DataSource = traceItems;
            // Mono rebuilds all rows on every change of the bound list, without RowsAdded.
            traceItems.ListChanged += (s, e) => output_RowsAdded(dg, new DataGridViewRowsAddedEventArgs(0, dg.Rows.Count));
        }

        void output_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            DataGridView dg = (DataGridView)sender;

            int countVisible = dg.DisplayedRowCount(false);
            // Scrolling only matters when there are more rows than are shown. Example: 100 rows,
            // 20 visible and 1 added give a threshold of 100 - 20 - 1 - 1 = 78. A first shown row
            // of 78 or more moves to 80, while a view scrolled up to 50 stays put. From
            // ListChanged, RowCount equals the row count, so the threshold is negative and the
            // grid always follows.
            if(dg.Rows.Count > countVisible)
            {
                // if last is visible, keep scrolling to push off the top
                if(dg.FirstDisplayedScrollingRowIndex >= dg.Rows.Count - countVisible - e.RowCount -1)
                {
                    dg.FirstDisplayedScrollingRowIndex = dg.Rows.Count - countVisible;
                    // Mono only stores that index; its grid scrolls on its scroll bar's Scroll event, as when the thumb is
                    // dragged, and sets the bar's range when it paints. The height is a row's: reading RowTemplate's would
                    // give the template a style that Mono then shares among all new rows, and so their colours.
                    foreach(VScrollBar bar in dg.Controls.OfType<VScrollBar>())
                    {
                        dg.Refresh();
                        // Refresh comes first so that the bar's range is set. The position is the
                        // target row times a row's height, clamped to Maximum; for example, row 80
                        // at 22 pixels gives 1760.
                        bar.Value = Math.Min(bar.Maximum, dg.FirstDisplayedScrollingRowIndex * dg.Rows[0].Height);
                        // OnScroll is protected, so it is invoked by reflection to raise Scroll as
                        // if the thumb had been dropped at that value.
                        typeof(ScrollBar).GetMethod("OnScroll", BindingFlags.NonPublic | BindingFlags.Instance)
                            .Invoke(bar, new object[] { new ScrollEventArgs(ScrollEventType.ThumbPosition, bar.Value) });
                    }
                }
            }

            // Row i and traceItems[i] are the same item, because the grid cannot sort a bound
            // BindingList.
            for(int i=e.RowIndex; i < e.RowIndex + e.RowCount; ++i)
            {
                Color c, bgc;
                switch(traceItems[i].EventType)
                {
                case TraceEventType.Information:
                    bgc = Color.AliceBlue;
                    c = Color.Black;
                    break;

                case TraceEventType.Warning:
                    bgc = Color.LightYellow;
                    c = Color.DarkBlue;
                    break;

                case TraceEventType.Critical:
                    bgc = Color.Red;
                    c = Color.Yellow;
                    break;

                case TraceEventType.Error:
                    bgc = Color.LightPink;
                    c = Color.Olive;
                    break;

                // Verbose, which WriteLine uses, and any other event type keep the grid's default
                // colours.
                default:
                    c = dg.DefaultCellStyle.ForeColor;
                    bgc = dg.DefaultCellStyle.BackColor;
                    break;
                }

                dg.Rows[i].DefaultCellStyle.BackColor = bgc;
                dg.Rows[i].DefaultCellStyle.ForeColor = c;
            }
        }

        public override void Write(string message)
        {
            line.Append(message);
        }

        public override void WriteLine(string message)
        {
            line.Append(message);

            // A completed line is logged as Verbose, and the buffer is then emptied for the next
            // Write.
            WriteTrace(TraceEventType.Verbose, line.ToString());

            line.Remove(0, line.Length);
        }

        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id)
        {
            // With no message given, only the id is logged.
            WriteTrace(eventType, id.ToString());
        }

        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string format, params object[] args)
        {
            WriteTrace(eventType, string.Format(format, args));
        }

        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string message)
        {
            WriteTrace(eventType, message);
        }

        private void WriteTrace(TraceEventType eventType, string message)
        {
            // Calls from other threads re-enter WriteTrace on the grid's thread through
            // BeginInvoke, so the bound list is changed only there.
            if(dgv != null && dgv.InvokeRequired)
            {
                dgv.BeginInvoke(new MethodInvoker(() => { WriteTrace(eventType, message); }));
            }
            else
            {
                traceItems.Add(new TraceItem(eventType, message));

                // prevent memory overload
                while(traceItems.Count > 5000)
                {
                    traceItems.RemoveAt(0);
                }
            }
        }
    }
}
