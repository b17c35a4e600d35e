namespace IXVEVO.Vision.Utils.CDXClientInterface.Utilities
{
    /// <summary>
    /// Easily ensures that a datatype T is locked against
    /// concurrent access, protecting it from read-writing when accessed in 
    /// multithreaded contexts. 
    /// 
    /// Example use case:
    ///     var lockMe = new Synced<int>(100); //type is infered
    ///
    ///     void ThreadOne(){
    ///         lockMe.Borrow((myValue) => {
    ///             myValue = myValue*2;});
    ///     }
    ///
    ///     void ThreadTwo(){
    ///         lockMe.Borrow((myValue) => {
    ///             myValue = myValue+1;});
    ///     }
    ///
    /// The lambdas will not be able to access the lockMe value at the same time,
    /// theyll sit in the lock(locker) block until the other operation has finished.
    /// </summary>
    public class Synced<T> : IDisposable
    {
        /// <summary>
        /// This private lock object is only taken inside this class, so outside code cannot
        /// deadlock by locking it.
        /// </summary>
        private readonly object lockObject = new object();
        private T value;

        /// <summary>
        /// Construction is simple, type can usually be infered
        /// </summary>
        /// <param name="ToLock">The value to lock against concurrent access</param>
        public Synced(T ToLock)
        {
            value = ToLock;
        }

        /// <summary>
        /// Provides access to the value passed in the constructor for the duration of AttomicOp
        /// </summary>
        /// <param name="AttomicOp">Function of type T you would like to perform</param>
        public void Borrow(Action<T> AttomicOp)
        {
            // The callback receives a copy for value types, so assignments to its parameter do not
            // change the stored value. Only the Update method changes the stored value.
            lock (lockObject)
            {
                AttomicOp(value);
            }
        }

        /// <summary>
        /// Update a synced value.
        /// </summary>
        /// <param name="NewValue"></param>
        public void Update(T NewValue)
        {
            lock (lockObject)
            {
                value = NewValue;
            }

        }

        /// <summary>
        /// Waits for any borrower to finish; the locked value itself is not disposed
        /// </summary>
        public void Dispose()
        {
            // Taking the lock waits for any in-progress Borrow or Update to finish before Dispose
            // returns.
            lock (lockObject)
            {
                //skipping dispose because device instance could be null before or after dispose an crash.
            }
        }
    }
}
