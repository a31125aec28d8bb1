namespace WebForm2.Units
{
	/// <summary>
	/// The WebForm2 unit, whose class constructor TWebForm2 forces.
	/// </summary>
	public class WebForm2
	{
	}
}
