/*
 * Read-only view of a database's version number and creation date.
 */
using System;

namespace Pelranix.Applications.Tobit2Exchange.MigrationInterfaces
{
	public interface IDatabaseVersion
	{
		int Version {get;}
		DateTime CreateDate {get;}
	}
}
