/*
 * Represents one entry in the speak-request list. Each instance takes a sequential Index from a
 * static counter under a lock, and CompareTo orders entries by that Index, so sorting keeps
 * creation order. Setting IsSpeaking starts or stops a one-second timer. Each tick recomputes the
 * elapsed speaking time and then, on the main form's UI thread, asks every live BDigForm of the
 * current meeting to redraw its apply list. Name and position are not cached: each read queries
 * the current meeting's SQLite database by ApplyId.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Threading;
using Code;
using Code.DataInfo;

namespace Code.DataInfo
{
    public class ApplyInfo : IComparable<ApplyInfo>
    {
        /// <summary>
        /// Shared by all instances and touched only inside the lock in the constructor, so each
        /// instance gets a distinct Index, starting at 1.
        /// </summary>
        private static int applyIndex = 0;

        private static readonly object lockObj = new object();

        /// <summary>
        /// Start of the current speaking period. It is placed one second in the past when speaking
        /// starts.
        /// </summary>
        private DateTime speakDateTime;

        /// <summary>
        /// Fires every 1000 ms while enabled. Elapsed is raised on a thread-pool thread, which is
        /// why the handler reaches the forms through Invoke.
        /// </summary>
        private System.Timers.Timer timer = new System.Timers.Timer(1000);

        private TimeSpan seapkTime = TimeSpan.FromSeconds(1);

        private bool isSpeaking;

        private bool isWait;

        private string applyName;

        private string applyPosition;

        public ApplyInfo()
        {
            lock (lockObj)
            {
                // The increment and the read share one lock, so two threads constructing at once
                // cannot get the same Index.
                applyIndex++;
                Index = applyIndex;
            }
            timer.Elapsed += Timer_Elapsed;
        }

        private void Timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Computed on the timer thread before marshalling. Speaking begun at time t sets
            // speakDateTime to t minus 1 s, so a tick 5 s later reads 6 s.
            SeapkTime = DateTime.Now - speakDateTime;
            ((System.Windows.Forms.Control)RootNodeSingle.GetInstance().MainFrm)?.Invoke(new Action(() =>
            {
                // Invoke blocks the timer thread until the UI work ends, and the ?. skips it when
                // MainFrm is null. Errors are logged and swallowed so a failing redraw does not
                // escape the timer callback.
                try
                {
                    if (RootNodeSingle.GetInstance().MainFrm.RootNodeSingle.CurMeet.ListNodes != null)
                    {
                        foreach (IBaseNode o in RootNodeSingle.GetInstance().MainFrm.RootNodeSingle.CurMeet.ListNodes)
                        {
                            if (o is BDigForm)
                            {
                                BDigForm bDigForm = o as BDigForm;
                                // Forms being torn down are skipped, since calling into them would
                                // fail.
                                if (bDigForm.Disposing || bDigForm.IsDisposed)
                                {
                                    continue;
                                }
                                bDigForm.UpdateApplyList();
                            }
                        }
                    }
                }
                catch (Exception e2)
                {
                    Console.WriteLine(e2.ToString());
                    LogHelper.WriteLog(e2);
                }
            }));
        }

        public int Index
        {
            get;
            set;
        }

        public int ApplyId
        {
            get;
            set;
        }

        public TimeSpan SeapkTime
        {
            get
            {
                return seapkTime;
            }
            private set
            {
                seapkTime = value;
            }
        }

        public bool IsSpeaking
        {
            get
            {
                return isSpeaking;
            }
            set
            {
                isSpeaking = value;
                if (isSpeaking)
                {
                    // Backdating by one second makes the first shown value 1 s and keeps later
                    // ticks in step with it. The timer is enabled last, so its first tick sees the
                    // new start time.
                    speakDateTime = DateTime.Now.Subtract(TimeSpan.FromSeconds(1));
                    SeapkTime = TimeSpan.FromSeconds(1);
                    timer.Enabled = true;
                }
                else
                {
                    // Stopping disables the timer and shows zero until speaking starts again.
                    timer.Enabled = false;
                    SeapkTime = TimeSpan.FromSeconds(0);
                }
            }
        }

        public bool IsWait
        {
            get
            {
                return isWait;
            }
            set
            {
                isWait = value;
            }
        }

        public string ApplyName
        {
            get
            {
                // Each read runs a query, so the value always reflects the database at the moment
                // of reading.
                return queryDBName();
            }
            private set
            {
                applyName = value;
            }
        }

        private string queryDBName()
        {
            // ApplyId is an int, so the query text is, for example, select name from
            // TB_PERSON_INFO WHERE ID=7.
            DataTable dataTable = RootNodeSingle.GetInstance().CurMeet.Sqlite.GetDataTable("select name from TB_PERSON_INFO WHERE ID=" + ApplyId.ToString());
            if (dataTable.Rows.Count > 0)
            {
                try
                {
                    // A DBNull or non-string value fails this test and falls through to the empty
                    // string, as does a missing row.
                    if (dataTable.Rows[0][0] is string)
                    {
                        string result = (string)dataTable.Rows[0][0];
                        return result;
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine ( ex);
                }
            }
            return "";
        }

        private string queryDBPos()
        {
            // Same lookup as queryDBName but for the job column, with the same empty-string result
            // for no row or a non-string value.
            DataTable dataTable = RootNodeSingle.GetInstance().CurMeet.Sqlite.GetDataTable("select job from TB_PERSON_INFO WHERE ID=" + ApplyId.ToString());
            if (dataTable.Rows.Count > 0)
            {
                try
                {
                    if (dataTable.Rows[0][0] is string)
                    {
                        string result = (string)dataTable.Rows[0][0];
                        return result;
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine ( ex);
                }
            }
            return "";
        }

        public string ApplyPosition
        {
            get
            {
                return queryDBPos();
            }
            private set
            {
                applyPosition = value;
            }
        }

        public Rectangle YesRect
        {
            get;
            set;
        }

        public Rectangle NoRect
        {
            get;
            set;
        }

        public ApplyButtonMode YesButtonMode
        {
            get;
            set;
        }

        public ApplyButtonMode NoButtonMode
        {
            get;
            set;
        }

        /// <summary>
        /// The result is negative when this entry was created before other. A null other throws
        /// NullReferenceException.
        /// </summary>
        public int CompareTo(ApplyInfo other)
        {
            return Index - other.Index;
        }
    }
}
