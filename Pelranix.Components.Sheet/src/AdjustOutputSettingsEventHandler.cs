/*
 * Declares a handler signature taking a sender object and AdjustOutputSettingsEventArgs.
 */
namespace Pelranix.Components.Sheet
{
	public delegate void AdjustOutputSettingsEventHandler(object sender, AdjustOutputSettingsEventArgs ea);
}
