/*
 * Contract for objects that can be saved, reverted and fully deleted.
 */
namespace Pelranix.Applications.Tobit2Exchange.MigrationInterfaces
{
	public interface IBase
	{
		void Save();
		void Undo();
		void DeleteComplete();
	}
}
