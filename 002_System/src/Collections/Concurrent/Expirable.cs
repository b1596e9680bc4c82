using System;

namespace System.Collections.Concurrent
{
    /// <summary>
    /// And abstract class that contains the expiration logic of our expirable
    /// items.
    /// </summary>
    public abstract class Expirable
    {
        /// <summary>
        /// Create a new instance of the expirable class with the provided time
        /// on when it will expire
        /// </summary>
        /// <param name="expiresOn">date time of when it will expire</param>
        public Expirable(DateTime expiresOn)
        {
            ExpiresOn = expiresOn;
        }

        /// <summary>
        /// Create a new instance of the expirable class expectinga timespan of
        /// when it will expire
        /// </summary>
        /// <param name="expiresIn">timespan until when it will expire</param>
        public Expirable(TimeSpan expiresIn)
        {
            ExpiresOn = System.DateTime.UtcNow + expiresIn;
        }

        /// <summary>
        /// get or set UTC datetime of when this instance expires
        /// </summary>
        public DateTime ExpiresOn { get; set; }

        /// <summary>
        /// Determine if the UTC now is past the datetime at which it expires
        /// </summary>
        public bool HasExpired
        {
            get
            {
                return DateTime.UtcNow > ExpiresOn;
            }
        }
    }

    /// <summary>
    /// A generic implentation of an expirabe
    /// </summary>
    /// <typeparam name="T">Type to include in the expirable.</typeparam>
    public class Expirable<T> : Expirable
    {
        /// <summary>
        /// Create a new instance of the class providing the item and the date
        /// time at which it expires.
        /// </summary>
        /// <param name="item">item to store in the expirable</param>
        /// <param name="expiresOn">datetime for when it expires</param>
        public Expirable(T item, DateTime expiresOn) : base(expiresOn)
        {
            Item = item;
        }

        /// <summary>
        /// Create a new instance of the class providing the item and the
        /// timspan at which it expires
        /// </summary>
        /// <param name="item">item to store in the expirable</param>
        /// <param name="expiresIn">timespan until it expires</param>
        public Expirable(T item, TimeSpan expiresIn) : base(expiresIn)
        {
            Item = item;
        }

        /// <summary>
        /// The item that this expirable repsents
        /// </summary>
        public T Item { get; set; }
    }
}
