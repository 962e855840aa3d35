using System;



using System.Collections.Generic;

using System.Windows.Forms;



namespace ZenriLia {
    /// <summary>

    /// Generic text messages.

    /// </summary>

    internal class LogEntry {



        public LogEntryType MsgType;

        public DateTime Timestamp;

        public string Operation;

        public string FileName;

        public string Text;



        public LogEntry(LogEntryType type, string text) : this(type, null, null, text) {

        }



        public LogEntry(LogEntryType type, string format, params Object[] args) : this(type, null, null, String.Format(format, args)) {

        }



        public LogEntry(LogEntryType type, string op, string fname, string text) {

            this.Timestamp = DateTime.Now;

            this.MsgType = type;

            this.Operation = op;

            this.FileName = fname;

            this.Text = text;

        }

    }







    internal class LogMessages : List<LogEntry> {

        /* Simple event driven queue of messages. 

         * Messages are added via Add() method.

         * New message additions are signaled by NewLogEntry event.

         * The Clear() function removes all messages as well.

         * 

         * If thread synchronization control is set then all events will be called via Invoke method of this control.

         */



        public uint Warnings, Errors;



        public Control ThreadSyncControl = null; // control that will handle events



        // ways to catch invidual messages via events

        NewLogEntryEventArgs newLogEntryEventArgs = new NewLogEntryEventArgs(null);

        internal class NewLogEntryEventArgs : EventArgs { // Arguments containing details of new generated messages

            public LogEntry Data;



            public NewLogEntryEventArgs(LogEntry data) {

                Data = data;

            }

        }

        public event EventHandler<NewLogEntryEventArgs> NewLogEntry;

        protected virtual void OnNewLogEntry(LogEntry lg) {

            // The same args object is reused for every message, so Data is overwritten by the next
            // Add; handlers that keep the entry must copy Data.
            NewLogEntryEventArgs eventArgs = newLogEntryEventArgs;

            eventArgs.Data = lg;

            // Taken into a local so an unsubscribe on another thread between the null check and
            // the call cannot leave a null delegate.
            EventHandler<NewLogEntryEventArgs> ev = NewLogEntry;

            if (ev != null) {

                // Invoke is synchronous, so the adding thread waits until the GUI thread has run
                // every handler.
                if (ThreadSyncControl != null && ThreadSyncControl.InvokeRequired)

                    ThreadSyncControl.Invoke(ev, this, eventArgs); // sync with GUI thread

                else

                    ev(this, eventArgs); // immediately in calling context

            }

        }







        // ways to catch clear all messages via events

        ClearAllEventArgs clearAllEventArgs = new ClearAllEventArgs();

        internal class ClearAllEventArgs : EventArgs { // Arguments containing all messages have been cleared

            public bool OnlyCounters;

        }

        public event EventHandler<ClearAllEventArgs> ClearAll;

        protected virtual void OnClearAll(bool only_counters) {

            EventHandler<ClearAllEventArgs> ev = ClearAll;

            // Reused like newLogEntryEventArgs; OnlyCounters changes with each call.
            ClearAllEventArgs eventArgs = clearAllEventArgs;

            eventArgs.OnlyCounters = only_counters;

            if (ev != null) {

                if (ThreadSyncControl != null && ThreadSyncControl.InvokeRequired)

                    ThreadSyncControl.Invoke(ev, this, eventArgs); // sync with GUI thread

                else

                    ev(this, eventArgs); // immediately in calling context

            }

        }







        public LogMessages Add(LogEntry lg) {

            // Counters rise before the entry is stored and announced, so handlers already see this
            // message in Warnings and Errors.
            if (lg.MsgType == LogEntryType.Error)

                Errors++;

            if (lg.MsgType == LogEntryType.Warning)

                Warnings++;

            base.Add(lg);

            OnNewLogEntry(lg);

            return this;

        }



        public LogMessages Add(LogEntryType type, string format, params Object[] args) {

            return Add(new LogEntry(type, format, args));

        }





        /// <summary>
        /// This hides List.Clear rather than overriding it; a call through a List&lt;LogEntry&gt;
        /// reference skips the counter reset and the ClearAll event.
        /// </summary>
        public new void Clear() {

            Clear(false);

        }

        /// <summary>
        /// With only_counters set, the entries stay and only the counts go to zero; ClearAll is
        /// raised either way.
        /// </summary>
        public void Clear(bool only_counters) {

            Warnings = Errors = 0;

            if (!only_counters)

                base.Clear();

            OnClearAll(only_counters);

        }    

    }
}
