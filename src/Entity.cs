/*
 * Declares XIDE3D.Entity as a public class with no members.
 */
namespace XIDE3D
{
	public class Entity
	{
	}
}
