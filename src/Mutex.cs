using System;
using System.IO;

namespace ValneTix.UI
{
    /// <summary>
    /// A named mutex that holds across processes, for AppMain's one-copy-at-a-time check: on
    /// Mono the names of System.Threading.Mutex are private to each process, so the mutex here
    /// locks a file named after it in the temp folder instead. The lock ends with the process.
    /// </summary>
    public sealed class Mutex : IDisposable
    {
        private FileStream m_lockFile;

        public Mutex(bool initiallyOwned, string name, out bool createdNew)
        {
            string path = Path.Combine(Path.GetTempPath(), name + ".lock");
            m_lockFile = new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
            try
            {
                m_lockFile.Lock(0, 1);
                createdNew = true;
            }
            catch (IOException)
            {
                m_lockFile.Dispose();
                m_lockFile = null;
                createdNew = false;
            }
        }

        /// <summary>
        /// Releases the lock so that another copy may start.
        /// </summary>
        public void ReleaseMutex()
        {
            Dispose();
        }

        public void Dispose()
        {
            if (m_lockFile == null)
                return;
            m_lockFile.Unlock(0, 1);
            m_lockFile.Dispose();
            m_lockFile = null;
        }
    }
}
