/*
 * Keeps a bindable list of VisualJob rows in step with the global jobs monitor. UpdateJob adds a
 * row for an unseen job key or hands the job to the existing row. RemoveMissingItems drops rows
 * whose key the monitor no longer reports. Removal runs while holding the monitor's lock and this
 * list's SyncObject.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;

namespace BelviRo {
    class VisualJobList : BindingList<VisualJob> {

        object SyncObject = new object();

        public VisualJobList() {
        }
        public VisualJobList(IList<VisualJob> lst) : base(lst) {
        }

        /// <summary>
        /// Linear search by JobKey; with duplicate keys the first match wins, and -1 means absent.
        /// </summary>
        private int find_key(string key) {
            for (int a = 0; a < this.Count; a++) {
                if (this.Items[a].JobKey == key)
                    return a;
            }
            return -1;
        }

        /// <summary>
        /// Обновить или добавить задание в список
        /// </summary>
        public void UpdateJob(Job job) {
            // The job's Key decides between adding a new row and refreshing an existing one.
            int idx = find_key(job.Key);
            if (idx == -1) {
                Trace.WriteLineIf(Global.trcVisual.TraceInfo, "VisualJob.UpdateJob: adding " + job.Desc());
                this.Add(new VisualJob(job));
            }
            else {
                Trace.WriteLineIf(Global.trcVisual.TraceVerbose, "VisualJob.UpdateJob: updating " + job.Desc());
                this[idx].JobHasChanged(job);
            }
        }

        /// <summary>
        /// Удаляет из списка записи, соответствующие соединениям и заданиям, которые уже не обрабатываются
        /// </summary>
        public void RemoveMissingItems() {
            if (this.Count == 0)
                return; // список пустой

            // If the monitor cannot be locked, this pass is skipped and stale rows stay until a
            // later call.
            if (!Global.JobsMonitor.TryLock())
                return; // ошибка блокировки списка соединений и заданий

            try {

                // Rows are collected first and removed afterwards, because removing from the list
                // inside its own foreach would invalidate the enumerator.
                List<VisualJob> deleted;
                lock (SyncObject) {
                    deleted = new List<VisualJob>(this.Count); // начальный размер списка = текущий размер визуального списка
                    foreach (VisualJob vj in this) {
                        if (!Global.JobsMonitor.Present(vj.JobKey)) {
                            deleted.Add(vj); // задания нет в мониторе
                        }
                    }
                    if (deleted.Count > 0) {
                        // The main form's binding source is suspended only when something will be
                        // removed, and resumed after the last removal.
                        Global.MainForm.bsVisualJobList.SuspendBinding();
                        foreach (VisualJob vj in deleted) {
                            Trace.WriteLineIf(Global.trcVisual.TraceInfo, "VisualJob.RemoveMissingItems: removing item " + vj.JobKey);
                            this.Remove(vj);
                        }
                        Global.MainForm.bsVisualJobList.ResumeBinding();
                    }
                }
            } finally {
                // The finally block releases the monitor lock even if a removal throws.
                Global.JobsMonitor.Unlock();
            }

        }

    }
}
