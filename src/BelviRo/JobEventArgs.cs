using System;

namespace BelviRo
{
    /// <summary> A monitored job has changed: added, state or details updated, or finished. </summary>
    internal class JobEventArgs : EventArgs
    {
        public readonly Job Job;

        public JobEventArgs(Job job)
        {
            Job = job;
        }
    }

    /// <summary>
    /// Hands job changes from the job worker threads to their listeners (the main form), on the
    /// raising thread.
    /// </summary>
    internal class JobEventsProcessor
    {
        public event EventHandler<JobEventArgs> JobEvent;

        public void RaiseJobEvent(Job job)
        {
            EventHandler<JobEventArgs> handler = JobEvent;
            if (handler != null)
                handler(this, new JobEventArgs(job));
        }
    }
}
