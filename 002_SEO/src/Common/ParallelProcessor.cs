/*
 * A queue worked off by ConcurrencyLevel background threads. Start returns at once: Started is
 * raised first (its handler may enqueue), then Process once per item, then Stoped once, after
 * SetAllDataEnqueued has been called and the queue is empty and every worker idle. Items may be
 * enqueued before Start or from Started, and SetAllDataEnqueued may come after Start. A handler
 * that throws is logged and the run goes on.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Common
{
    public class ParallelProcessor<T>
    {
        public delegate void StartedEventHandler(ParallelProcessor<T> sender);
        public delegate void ProcessEventHandler(ParallelProcessor<T> sender, T item);
        public delegate void StopedEventHandler(ParallelProcessor<T> sender);

        public event StartedEventHandler Started;
        public event ProcessEventHandler Process;
        public event StopedEventHandler Stoped;

        private readonly Queue<T> queue = new Queue<T>();
        private readonly int waitMilliseconds;
        private bool allDataEnqueued;

        /// <param name="waitMilliseconds">how long an idle worker waits before it looks at the queue again</param>
        public ParallelProcessor(int waitMilliseconds)
        {
            this.waitMilliseconds = waitMilliseconds;
            ConcurrencyLevel = 1;
        }

        public int ConcurrencyLevel { get; set; }

        public int QueueCount
        {
            get { lock (queue) return queue.Count; }
        }

        public void Enqueue(T item)
        {
            lock (queue)
            {
                queue.Enqueue(item);
                Monitor.PulseAll(queue);
            }
        }

        public void SetAllDataEnqueued()
        {
            lock (queue)
            {
                allDataEnqueued = true;
                Monitor.PulseAll(queue);
            }
        }

        public void Start()
        {
            Thread thread = new Thread(Run);
            thread.IsBackground = true;
            thread.Start();
        }

        private void Run()
        {
            Raise(() => { if (Started != null) Started(this); });
            List<Thread> workers = new List<Thread>();
            for (int i = 0; i < Math.Max(1, ConcurrencyLevel); i++)
            {
                Thread worker = new Thread(Work);
                worker.IsBackground = true;
                worker.Start();
                workers.Add(worker);
            }
            workers.ForEach(w => w.Join());
            Raise(() => { if (Stoped != null) Stoped(this); });
        }

        private void Work()
        {
            while (true)
            {
                T item;
                lock (queue)
                {
                    while (queue.Count == 0 && !allDataEnqueued)
                        Monitor.Wait(queue, waitMilliseconds);
                    if (queue.Count == 0)
                        return;
                    item = queue.Dequeue();
                }
                Raise(() => { if (Process != null) Process(this, item); });
            }
        }

        private static void Raise(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                Logs.Error(ex);
            }
        }
    }
}
