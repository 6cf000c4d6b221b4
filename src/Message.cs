/// <summary>
/// A thought line with the milliseconds it has left: its delay before it is shown, or its time on screen.
/// </summary>
public class Message
{
	private string text;

	private float duration;

	public Message (string text, float duration)
	{
		this.text = text;
		this.duration = duration;
	}

	public string toString ()
	{
		return text;
	}

	public void reduceDuration (float milliseconds)
	{
		duration -= milliseconds;
	}

	public float getDuration ()
	{
		return duration;
	}
}
