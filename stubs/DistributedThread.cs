// Stand-in for the outside helper DistributedWorkManager.DistributedThread: a thread with a processor
// affinity. Affinity can't be set portably from managed code under Mono; 0 means no pinning.
using System.Threading;

namespace DistributedWorkManager
{
    public class DistributedThread
    {
        public Thread thread;
        public int ProcessorAffinity = 0;

        public DistributedThread(ThreadStart inicio)
        {
            thread = new Thread(inicio);
        }

        public Thread ManagedThread
        {
            get { return thread; }
        }

        public void Start()
        {
            thread.Start();
        }
    }
}
