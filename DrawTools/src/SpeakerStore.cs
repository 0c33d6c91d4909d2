/*
 * Tracks one speaking microphone and produces its on-screen timer text. Start records the start
 * instant and runs a one-second System.Timers.Timer. Each tick writes ShowDateTime as elapsed time
 * when the shared limit is off, or as time left until BackSendInfo.SpeakCloseTime runs out when it
 * is on. The tick then repaints the DrawArea on its UI thread. Once the limit has run out, a
 * TurnID off command is sent for a non-master mic. Instances compare equal by mic id.
 */
using System;
using System.Timers;
using System.Diagnostics;
using Code;
using Code.DataInfo;

namespace DrawTools
{
    /// <summary>
    /// 发言麦
    /// </summary>
    public class SpeakerStore
    {
        public SpeakerStore(DrawArea drawArea,int micId, string name, string sex, bool isMaster)
        {
            guid = Guid.NewGuid().ToString();
            IsMaster = isMaster;
            MicId = micId;
            Name = name;
            Sex = sex;
            SpeakTimer = new Timer(1000);
            // Elapsed fires on a thread-pool thread, so the repaint is marshalled through Invoke;
            // any exception from Invoke is caught and ignored.
            SpeakTimer.Elapsed += (sender, e) => {
                // The shared switch is read on every tick, so changing it while the timer runs
                // switches between counting up and counting down.
                if (!BackSendInfo.getInstance().OpenSpeakCtrl)
                {
                    this.ShowDateTime = (DateTime.Now - StartTimeIfNotReverse).ToString("hh':'mm':'ss");
                    
                }
                else
                {
                    var now = DateTime.Now;
                    if (StartTimeIfReverse>=now)
                    {
                        this.ShowDateTime = (this.StartTimeIfReverse - DateTime.Now).ToString("hh':'mm':'ss");
                    }
                    else
                    {
                        // Past the deadline, this branch runs on every tick until Stop, so a
                        // non-master mic is sent the off command each second. It uses the micId
                        // passed to the constructor, not any later MicId value.
                        Trace.WriteLine(string.Format("时间到达停止micid={0},guid={1}",micId,guid));
                        this.ShowDateTime = "00:00:00";
                        if (!this.IsMaster)
                        {
                            RootNodeSingle.GetInstance().CurMeet?.SendAll(NetCommunicate.ProtocolAssembly.TurnID(micId, false));
                        }
                    }
                }
                try
                {
                    drawArea?.Invoke(new EventHandler((a,b) => {
                        drawArea.Refresh();
                    }));
                }
                catch
                {

                }
                
            };
        }
        int micId;
        public int MicId
        {
            get
            {
                return micId;
            }
            set
            {
                micId = value;
            }
        }

        string name;

        public string Name
        {
            get
            {
                // Falls back to the mic id as text; for example, an unnamed mic 12 shows "12".
                if (string.IsNullOrEmpty(name))
                {
                    return this.micId + "";
                }
                else
                    return name;
            }
            set
            {
                name = value;
            }
        }

        public string Sex { get; set; }

        public bool IsMaster { get; private set; }
        public Timer SpeakTimer { get; private set; }
        string guid = "";

        public DateTime StartTimeIfReverse { get; set; }
        public DateTime StartTimeIfNotReverse { get; set; }


        /// <summary>
        /// Volatile because the timer thread writes it and the UI thread reads it during paint.
        /// </summary>
        volatile string showDateTime = "00:00:01";
        public string ShowDateTime
        {
            get
            {
                return showDateTime;
            }
            private set
            {
                showDateTime = value;
            }
        }

        /// <summary>
        /// Anchors both start times at one instant. The count-up base is one second early, so the
        /// display starts at 00:00:01 and the first tick, about a second later, shows 00:00:02. The
        /// countdown display starts at the limit minus one second, for example 00:04:59 for a
        /// 5-minute limit.
        /// </summary>
        public void Start()
        {
            Stop();
            var t = DateTime.Now;
            StartTimeIfReverse = t.Add(BackSendInfo.getInstance().SpeakCloseTime);
            StartTimeIfNotReverse = t.Subtract(TimeSpan.FromSeconds(1));
            if (BackSendInfo.getInstance().OpenSpeakCtrl)
            {
                showDateTime = BackSendInfo.getInstance().SpeakCloseTime.Subtract(TimeSpan.FromSeconds(1)).ToString("hh':'mm':'ss");
            }                
            else
            {
                this.ShowDateTime = "00:00:01";
            }
            Trace.WriteLine(string.Format("启动micid={0},guid={1},ShowDateTime={2},StartTimeIfReverse={3},StartTimeIfNotReverse={4},StartTime={5}", micId, guid, ShowDateTime, StartTimeIfReverse, StartTimeIfNotReverse, t));
            SpeakTimer.Stop();
            SpeakTimer.Start();
        }
        public void Stop()
        {
            Trace.WriteLine(string.Format("停止micid={0},guid={1}", micId, guid));
            SpeakTimer.Stop();
        }
        /// <summary>
        /// Equality and the hash both go through ToString, which is the mic id, so two stores for
        /// mic 12 are equal even with different names or timers.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || this.GetType() != obj.GetType())
            {
                return false;
            }

            return this.ToString() == obj.ToString();
        }
        public override int GetHashCode()
        {
            return this.ToString().GetHashCode();
        }
        public override string ToString()
        {
            return this.micId + "";
        }
    }
}
