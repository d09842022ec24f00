using System;
using System.Collections;
using System.Collections.Generic;
using Pelranix.Components.Tobit.Item;
using DV = DvApi32;
namespace Pelranix.Components.Tobit.Tobit8.Item
{
	/// <summary>
	/// A sender or recipient; the values are copied out and the API object released.
	/// </summary>
	public class Address : SimpleAddress
	{
		internal Address( DV.Address dvAddress )
			: base( dvAddress.EMail ?? string.Empty, dvAddress.DisplayName ?? string.Empty )
		{
			while ( Pelranix.GlobalInterfaces.ComRelease.Release( dvAddress ) > 0 )
			{
			}
		}
	}

	/// <summary>
	/// A recipient list: from the API's list, or parsed from a destination string
	/// ("Name &lt;mail&gt;; mail; ...").
	/// </summary>
	public class Addresses : SimpleAddresses
	{
		internal Addresses( DV.Addresses dvAddresses )
		{
			for ( int i = 0; i < dvAddresses.Count; i++ )
			{
				Add( new Address( dvAddresses.Item( i ) ) );
			}
			while ( Pelranix.GlobalInterfaces.ComRelease.Release( dvAddresses ) > 0 )
			{
			}
		}

		internal Addresses( string destination )
		{
			foreach ( string part in destination.Split( ';', ',' ) )
			{
				string text = part.Trim();
				int lt = text.IndexOf( '<' );
				if ( lt >= 0 )
				{
					Add( text.Substring( lt + 1 ).TrimEnd( '>' ).Trim(), text.Substring( 0, lt ).Trim() );
				}
				else if ( text != string.Empty )
				{
					Add( text, text );
				}
			}
		}
	}

	/// <summary>
	/// The attachments of an item; null gives an empty list.
	/// </summary>
	public class Attachments : IAttachments
	{
		private readonly List<IAttachment> m_List = new List<IAttachment>();

		internal Attachments( DV.Attachments dvAttachments )
		{
			if ( dvAttachments == null ) return;
			for ( int i = 0; i < dvAttachments.Count; i++ )
			{
				m_List.Add( new Attachment( dvAttachments.Item( i ) ) );
			}
			while ( Pelranix.GlobalInterfaces.ComRelease.Release( dvAttachments ) > 0 )
			{
			}
		}

		public int Count { get { return m_List.Count; } }
		public IAttachment this[int index] { get { return m_List[index]; } }
		public IEnumerator<IAttachment> GetEnumerator() { return m_List.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return m_List.GetEnumerator(); }

		public void Dispose()
		{
			m_List.ForEach( a => a.Dispose() );
		}
	}
}
