/*
 * Holds a value that may not be set yet, tracking through `IsSet` whether one has been stored.
 * Reading `Value` before it is set throws, and `ValueOrDefault` avoids that.
 */
namespace IXVEVO.Vision.Utils.CDXClientInterface.Utilities
{
    public class Deferred<T>
    {
        private T _value;
        public bool IsSet { get; private set; }

        public T Value
        {
            get
            {
                if (!IsSet)
                {
                    throw new InvalidOperationException(CDXLogDefinations.Hpbridge174DefferedValueIsNotSetYperationInvalidExceptionW174);
                }

                return _value;
            }
            set
            {
                _value = value;
                this.IsSet = true;
            }
        }
        private Deferred()
        {
        }

        private Deferred(T value)
        {
            this.Value = value;
            this.IsSet = true;
        }

        public T ValueOrDefault(T defaultValue)
        {
            // For example, on an unset instance, `ValueOrDefault(5)` returns 5 without throwing.
            return this.IsSet ? this.Value : defaultValue;
        }

        public static Deferred<T> Of(T value)
        {
            return new(value);
        }

        public static Deferred<T> UnSet()
        {
            return new();
        }
    }
}
