// Stands in for the TimingLab ClockGen component: raises Clock Rate times a second on a thread of
// its own, between Start and Stop. One Clock handler runs at a time.

using System;
using System.ComponentModel;
using System.Threading;

namespace Mitov.TimingLab
{
    public partial class ClockGen : Component, ISupportInitialize
    {
        private readonly object Gate = new object();
        private readonly object TickGate = new object();
        private bool Running;
        private int Generation;

        public ClockGen(IContainer container)
        {
            container.Add(this);
            Rate = 1;
        }

        public event EventHandler Clock;

        /// <summary>
        /// Clock events per second.
        /// </summary>
        public double Rate { get; set; }

        public bool Enabled
        {
            get { lock (Gate) return Running; }
        }

        public void Start()
        {
            lock (Gate)
            {
                if (Running)
                    return;
                Running = true;
                Generation++;
                Thread thread = new Thread(Run);
                thread.IsBackground = true;
                thread.Name = "ClockGen";
                thread.Start(Generation);
            }
        }

        public void Stop()
        {
            lock (Gate)
                Running = false;
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        protected override void Dispose(bool disposing)
        {
            Stop();
            base.Dispose(disposing);
        }

        private void Run(object generation)
        {
            DateTime next = DateTime.Now;
            while (true)
            {
                lock (Gate)
                    if (!Running || Generation != (int)generation)
                        return;
                next = next.AddMilliseconds(1000.0 / Rate);
                lock (TickGate)
                {
                    EventHandler handler = Clock;
                    if (handler != null)
                        handler(this, EventArgs.Empty);
                }
                TimeSpan wait = next - DateTime.Now;
                if (wait > TimeSpan.Zero)
                    Thread.Sleep(wait);
                else
                    next = DateTime.Now;
            }
        }
    }
}
