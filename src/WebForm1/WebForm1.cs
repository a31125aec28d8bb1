namespace WebForm1.Units
{
	/// <summary>
	/// The WebForm1 unit, whose class constructor TWebForm1 forces.
	/// </summary>
	public class WebForm1
	{
	}
}
