/*
 * Empty class that has only a parameterless constructor and no other members.
 */
namespace LoginMainMeldeTia
{
	public class FileConstants
	{
		public FileConstants()
		{
		}
	}
}
