using System;

namespace BELMETRO.Model
{
    [Serializable]
    public class DisposeBase : IDisposable
    {
        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or 
        /// <para>resetting unmanaged resources.</para>      
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);

            // Runs after the disposing pass so the finalizer does not call Dispose(false) again on
            // this object.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or 
        /// <para>resetting unmanaged resources in the inherited class.</para>      
        /// <para>Inherited class override this method.</para>      
        /// </summary>
        /// <param name="disposing">
        /// true to release both managed and unmanaged resources; false to release only
        /// <para>unmanaged resources.</para> 
        /// </param>     
        protected virtual void Dispose(bool disposing)
        {

        }

        ~DisposeBase()
        {
            this.Dispose(false);
        }
    }
}
