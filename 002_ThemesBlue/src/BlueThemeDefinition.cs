/*
 * Subclasses ThemeDefinition with an empty constructor and adds no members of its own.
 */
using ThemeCore;

namespace Themes.Blue
{
	public class BlueThemeDefinition : ThemeDefinition
	{
		public BlueThemeDefinition()
		{
		}
	}
}
