/*
 * Wraps a DvApi32 attachment and exposes its names and path. CopyOut copies the file to a target
 * folder, and Dispose releases the wrapped object.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Pelranix.Components.Tobit.Item;
using DV = DvApi32;
namespace Pelranix.Components.Tobit.Tobit8.Item
{
	public class Attachment: IAttachment, IDisposable
	{
		private DV.Attachment m_DvAttachment;

		internal Attachment( DV.Attachment dvAttachment )
		{
		    m_DvAttachment = dvAttachment;
		}

		public string FileName
		{
			get
			{
				return m_DvAttachment.FileName;
			}
		}

		public string Path
		{
			get
			{
				return m_DvAttachment._Path;
			}
		}

		public string Description
		{
			get
			{
				return m_DvAttachment.Description;
			}
		}

		public string DisplayName
		{
			get
			{
				return m_DvAttachment.DisplayName;
			}
		}

		/// <summary>
		/// Errors from the API copy are ignored, and the manual copy always runs afterwards, but it
		/// only copies when the target file is still missing.
		/// </summary>
		public void CopyOut( string path, string fileName )
		{
			try
			{
				m_DvAttachment.CopyOut( path, fileName );
			}
			catch
			{
			}
			finally
			{
				CopyOutManually( path, fileName );
			}
		}

		private void CopyOutManually( string path, string fileName )
		{
			// The path and file name are joined with a backslash, so "C:\out" and "a.pdf" give
			// "C:\out\a.pdf"; the overwrite flag only matters if the file appears between the
			// check and the copy.
			string destinationFile = String.Format( @"{0}\{1}", path, fileName );
			if ( !File.Exists( destinationFile ) )
			{
				File.Copy( m_DvAttachment._Path, destinationFile, true );
			}
		}

		#region IDisposable Members

		public void Dispose()
		{
			if ( m_DvAttachment != null )
			{
				while ( Pelranix.GlobalInterfaces.ComRelease.Release( m_DvAttachment ) > 0 )
				{
				}
				m_DvAttachment = null;
			}
		}

		#endregion
	}
}
