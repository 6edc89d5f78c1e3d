using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;
using System.Security.Permissions;
using System.Drawing.Design;
using System.Web.UI.Design.WebControls;
using System.Web.UI.Design;

namespace Org.Evribex.DNJ.UI.WebControls
{
    /// <summary>
    /// A Strongly Typed collection of DNJBox objects.
    /// </summary>
    [
        Editor("System.Web.UI.Design.WebControls.ListItemsCollectionEditor, System.Design, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a",
    typeof(UITypeEditor)),
        PermissionSetAttribute(SecurityAction.LinkDemand, XML = "<PermissionSet class=\"System.Security.PermissionSet\"\r\n               version=\"1\">\r\n   <IPermission class=\"System.Web.AspNetHostingPermission, System, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089\"\r\n                version=\"1\"\r\n                Level=\"Minimal\"/>\r\n</PermissionSet>\r\n")
    ]
    public class DNJBoxCollection : System.Collections.CollectionBase
    {
        ///<summary>
        /// Index access for collection, you can use the ID of the DNJBox as parameter, but will return an exception if not found.
        ///</summary>
        public DNJBox this[object index]
        {
            // The index may be an int position or a box ID; an unmatched ID throws instead of
            // returning null.
            get
            {
                // An int index is passed through unchanged, so an out-of-range int is only caught
                // by the underlying list.
                int actualIndex = IndexOf(index);
                if (actualIndex < 0)
                    throw new Exceptions.OutOfRangeException();
                return (DNJBox)(this.List[actualIndex]);
            }
            set
            {
                // The setter does not check for -1, so an unknown ID here fails in the underlying
                // list rather than with OutOfRangeException.
                this.List[IndexOf(index)] = value;
            }
        }

        ///<summary>
        /// Adds a new DNJBox to collection
        ///</summary>
        public void Add(DNJBox boxPage)
        {
            List.Add(boxPage);
        }

        ///<summary>
        /// Inserts a new DNJBox in a specific position of collection.
        ///</summary>
        public void Insert(int index, DNJBox boxPage)
        {
            List.Insert(index, boxPage);
        }
        
        ///<summary>
        /// Removes a DNJBox from collection.
        ///</summary>
        public void Remove(DNJBox boxPage)
        {
            List.Remove(boxPage);
        }
        
        ///<summary>
        /// Verifies if a DNJBox is already on collection.
        ///</summary>
        public bool Contains(DNJBox boxPage)
        {
            return List.Contains(boxPage);
        }
        
        /// <summary>
        /// Returns the index of a parameter which is DNJBox or an ID(string)
        /// </summary>
        public int IndexOf(object obj)
        {
            // Ints are taken as positions as-is; strings are matched against box IDs; a box gives
            // its own position; any other type, including null, throws InvalidIndexValueException.
            if (obj is int)
                return (int)obj;
            else if (obj is DNJBox)
                return List.IndexOf(obj);
            else if (obj is string)
            {
                for (int i = 0; i < this.List.Count; i++)
                {
                    // IDs are compared case-insensitively by upper-casing both sides, so "Box1"
                    // and "BOX1" match the same box.
                    if (((DNJBox)this.List[i]).ID.ToUpper() == obj.ToString().ToUpper())
                        return i;
                }
                // -1 means no box has this ID; the indexer turns it into an exception.
                return -1;
            }
            else
                throw new Exceptions.InvalidIndexValueException();

        }

        /// <summary>
        /// Copies the entire DNJBoxCollection to a one-dimensional
        /// System.Array instance at the specified index.
        /// </summary>
        /// <param name="array">The one-dimensional System.Array that is the destination of the elements copied from
        /// DNJBoxCollection. The System.Array must have zero-based indexing.</param>
        /// <param name="index">The zero-based index in array at which copying begins.</param>
        /// <exception cref="System.ArgumentNullException">array is a null reference </exception>
        /// <exception cref="System.ArgumentOutOfRangeException">index is less than zero</exception>
        /// <exception cref="System.ArgumentException">array is multidimensional.
        /// -or-
        /// index is equal to or greater than the length of array.
        /// -or-
        /// The number of elements in the source DNJBoxCollection
        /// is greater than the available space from index to the end of the destination array.</exception>
        /// <exception cref="System.InvalidCastException">The type of the source DNJBoxCollection cannot be cast automatically to the type of the destination array.</exception>
        public void CopyTo(DNJBox[] array, int index)
        {
            this.List.CopyTo(array, index);
        }

        /// <summary>
        /// Determines whether the DNJBoxCollection
        /// contains a specific key.
        /// </summary>
        /// <param name="key">The key to locate in the DNJBoxCollection.</param>
        /// <returns>true if the DNJBoxCollection contains an
        /// element with the specified key; otherwise, false.</returns>
        public bool Contains(string key)
        {
            // The key is matched against the box IDs, in any case.
            return IndexOf(key) >= 0;
        }

        /// <summary>
        /// Removes the element with the specified key from the
        /// DNJBoxCollection.
        /// </summary>
        /// <param name="key">The key of the element to remove.</param>
        /// <exception cref="System.ArgumentException">The key is not found in the collection.</exception>
        public void Remove(string key)
        {
            // Like Contains(string), this looks for a box with that ID.
            List.RemoveAt(IndexOf(key));
        }


    }
}
