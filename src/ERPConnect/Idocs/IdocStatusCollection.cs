using System;
using System.Collections;
namespace ERPConnect.Idocs {
	/// <summary>
	/// Represents a collection of <code>IdocStatus</code> objects.
	/// </summary>
	public class IdocStatusCollection : System.Collections.CollectionBase
    {
        /// <summary>
        /// Adds a new idoc status
        /// </summary>
        public virtual void Add(IdocStatus NewStatus)
        {
            // Null is accepted and stored; items keep insertion order.
            List.Add(NewStatus);
        }
        /// <summary>
        /// Gets the idoc status at the specified index.
        /// </summary>
        public virtual IdocStatus this[int Index]
        {
            get
            {
                // The cast throws InvalidCastException if a non-IdocStatus item was added through
                // the base class's IList interface.
                return (IdocStatus)List[Index];
            }
        }
    } // class IdocStatusCollection
} // namespace ERPConnect.Idocs
