/*
 * List-backed IAddresses: addresses are appended in call order and read by index or enumerated in
 * that same order, with no duplicate or null check.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Pelranix.Components.Tobit.Item
{
    public class SimpleAddresses : IAddresses
    {
        public SimpleAddresses()
        {
            m_AddressList = new List<IAddress>();
        }

        public void Add(IAddress address)
        {
            m_AddressList.Add(address);
        }

        /// <summary>
        /// Convenience overload that builds a SimpleAddress from the two strings and adds it
        /// through the other overload.
        /// </summary>
        public void Add(string emailAddress, string displayName)
        {
            Add(new SimpleAddress(emailAddress, displayName));
        }
 
        #region IAddresses Member

        public int Count
        {
            get { return m_AddressList.Count;  }
        }

        protected List<IAddress> m_AddressList = null;

        /// <summary>
        /// The index is zero-based and passed straight to the list, so a value outside 0..Count-1
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public IAddress Item(int index)
        {
            return m_AddressList[index];
        }

        #endregion

        #region IEnumerable<IAddress> Member

        public IEnumerator<IAddress> GetEnumerator()
        {
            return m_AddressList.GetEnumerator();
        }

        #endregion

        #region IEnumerable Member

        IEnumerator IEnumerable.GetEnumerator()
        {
            return m_AddressList.GetEnumerator();
        }

        #endregion

        #region IDisposable Member

        /// <summary>
        /// The contained addresses are not disposed here.
        /// </summary>
        public void Dispose()
        {
           
        }
    
        #endregion
    }
}
