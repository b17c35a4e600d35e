namespace IXVEVO.Vision.Utils.CDXClientInterface.Utilities
{
    /// <summary>
    /// To be used for a read-only value that can only be set once
    /// if value has not been set an exception will be thrown when
    /// attempting to get the value.
    /// 
    /// Usage:
    ///     var deferral = Deferred<int>.UnSet(); //type can be omitted here
    ///     
    ///     if(!deferral.IsSet) 
    ///         Console.WriteLine("Deferral not set");
    ///     
    ///     deferral.Value = 777; //set the value
    /// 
    ///     Console.WriteLine(deferral.Value);
    /// 
    /// </summary>
    public class Deferred<T>
    {
        /// <summary>
        /// Indicates whether a value is set
        /// </summary>
        public bool IsSet { get; private set; } = false;

        /// <summary>
        /// Backing store to actually capture the value being set.
        /// </summary>
        private T _value { get; set; }

        /// <summary>
        /// Constructor, specifically marked private to force the use of
        /// the UnSet method, which provides a starting point for the value
        /// Deferral
        /// </summary>
        private Deferred() { }

        /// <summary>
        /// To start a Deferral process, the type is allowed to be
        /// inferred from the declared type when assigning the return
        /// value of the function
        /// </summary>
        /// <returns>The deferred value</returns>
        public static Deferred<T> UnSet()
        {
            return new Deferred<T>();
        }

        /// <summary>
        /// Implicit conversion between Deferred<T> and T, the entire purpose
        /// of this class is to allow the use of the standard operations
        /// in T, i.e.:
        /// 
        ///     Deferred<int> val = Deferred<int>.UnSet();
        ///     val.Value = 100;     
        ///     Consol.WriteLine($"We've got val: {val}");
        ///     
        /// the string interpolation {val} automatically gets the Value, but it
        /// wouldnt work with a standard cast, thats why we use the implicit operator.
        /// 
        /// Now any function of type T will be able access a Deferred<T> so long as
        /// its value has been set with the Value property.
        /// </summary>
        /// <param name="q">Takes a type of Deferral</param>
        public static implicit operator T(Deferred<T> q)
        {
            // Converting an unset deferral throws ValueNotSetException, just as reading Value
            // does.
            return q.Value;
        }

        /// <summary>
        /// Explicit method for setting the value.
        /// When setting is disable (IsSet is false),
        /// Getting will throw an exception if we havent
        /// set the value through this.
        /// 
        /// </summary>
        public T Value
        {
            // The default value of T is never returned, because a read before any set throws.
            get
            {
                // If the value hasn't been setup, attempts to access
                // it will throw an exception
                if (!IsSet)
                    throw new ValueNotSetException();

                return _value;
            }
            // Setting the value again overwrites it. The setter does not enforce set-once.
            set
            {
                // Once the value is set, the barrier to enable access
                // to the Getter is removed
                IsSet = true;

                _value = value;
            }
        }

        /// <summary>
        /// custom exception message with a specific enough title to
        /// avoid confusing with a random exception.
        /// </summary>
        public class ValueNotSetException : Exception
        {
            public ValueNotSetException() { }
        }
    }
}
