/*
 * Renders any value as text through ToString, treating null as an empty string.
 */
namespace Pelranix.Components.Sheet
{
	public class DefaultOutput : BaseTextOutputMethod
	{
		public DefaultOutput()
		{
		}

		protected override string GetString(object data, OutputSettings settings)
		{
			if (data == null)
				return "";
			return data.ToString();
		}
	}
}
