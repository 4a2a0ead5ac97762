using System.Threading;

namespace BlinkPresentationTimer
{
    /// <summary>
    /// Repeating timer that calls its callback on a thread-pool thread, and can be paused.
    /// </summary>
    public class TickTimerMod
    {
        private readonly TimerCallback callback;
        private readonly int period;
        private readonly int dueTime;
        private Timer timer;
        private volatile bool stopped = false;
        private volatile bool pause = false;

        /// <summary>
        /// While true, no tick calls the callback.
        /// </summary>
        public bool Pause
        {
            get => pause;
            set => pause = value;
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="callback">called on each tick</param>
        /// <param name="period">milliseconds between ticks</param>
        /// <param name="dueTime">milliseconds before the first tick</param>
        public TickTimerMod(TimerCallback callback, int period, int dueTime)
        {
            this.callback = callback;
            this.period = period;
            this.dueTime = dueTime;
        }

        /// <summary>
        /// Starts the ticks; each calls the callback with state.
        /// </summary>
        public void Start(object state)
        {
            timer = new Timer(Tick, state, dueTime, period);
        }

        /// <summary>
        /// No tick after this. Does not wait for a tick in progress, so a tick may call it.
        /// </summary>
        public void Stop()
        {
            stopped = true;
            timer?.Dispose();
        }

        private void Tick(object state)
        {
            if (stopped || pause)
            {
                return;
            }
            callback(state);
        }
    }
}
