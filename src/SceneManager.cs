/*
 * Declares XIDE3D.SceneManager as a public class with no members.
 */
namespace XIDE3D
{
	public class SceneManager
	{
	}
}
