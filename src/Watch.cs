/*
 * Groups a classroom object, a destination object and a path into one watch and keeps a list of
 * listener objects with no duplicates. Two watches are equal when those three keys match;
 * listeners and Files are ignored. Dispose sets the listener list to null, so listener calls and
 * Count must come before it.
 */
using System;
using System.Collections;
using System.IO;

namespace SYNEVEL.FileUtility
{
    class Watch : IDisposable
    {
        public object Classroom;
        public object Dest;
        public string Path;
        public FileInfo[] Files;

        public ArrayList Listeners;

        public Watch(object a_Classroom, object a_Dest, string a_Path)
        {
            // All three keys must be non-null, because Equals calls Equals on each of them.
            if (a_Classroom != null && a_Dest != null && a_Path != null)
            {
                Classroom = a_Classroom;
                Dest = a_Dest;
                Path = a_Path;
                Files = null;

                Listeners = new ArrayList();
            }
            else
                throw new ArgumentNullException("Add watch");
        }

        private void Cleanup()
        {
            Listeners = null;
        }

        public void AddListener(Object a_Client)
        {
            // Contains uses each object's Equals, so a client equal to one already listed is not
            // added again.
            if (!Listeners.Contains(a_Client))
            {
                Listeners.Add(a_Client);
            }
        }

        public void RemoveListener(Object a_Client)
        {
            try
            {
                // ArrayList.Remove removes only the first match and does nothing when the client
                // is absent.
                Listeners.Remove(a_Client);
            }
            catch (Exception exc)
            {
                Logger.LoggerClient.Log.LogInformation("File", new string[] { "FILE: " + exc.ToString() });
            } 
        }

        public override bool Equals(object o)
        {
            // The check is for the exact type, so a subclass instance never equals a Watch.
            if (o != null && o.GetType().Equals(typeof(Watch)))
            {
                Watch watch = o as Watch;
                if (this.Classroom.Equals(watch.Classroom) 
                    && this.Dest.Equals(watch.Dest)
                    && this.Path.Equals(watch.Path))
                {
                    return true;
                }
            }

            return false;
        }

        public override int GetHashCode()
        {
            // Built from the fields that Equals compares, so equal watches hash alike.
            return HashCode.Combine(Classroom, Dest, Path);
        }

        public int Count
        {
            get
            {
                return Listeners.Count;
            }
        }

        #region IDisposable Members
        /// <summary>
        /// Cleanup runs only when this is called with true, as Dispose() does.
        /// </summary>
        protected virtual void Dispose(bool a_Disposing)
        {
            if (a_Disposing)
            {
                Cleanup();
                return;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
