/*
 * Gender values for analytics, with None as the zero default.
 */
namespace Analytics
{
	public enum UserGender
	{
		None,
		Male,
		Female
	}
}
