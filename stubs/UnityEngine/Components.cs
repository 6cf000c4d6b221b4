// Stand-in for the Unity engine: sound, lights and the camera, as plain components.
namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		/// <summary>Seconds the clip lasts, unless it loops.</summary>
		public float length = 1;
		public bool loop;

		bool pending, playing;
		float startAt;

		public bool isPlaying { get { return playing && (loop || Time.time < startAt + length - 0.001f); } }

		public void Play ()
		{
			PlayDelayed (0);
			Tick ();
		}

		public void PlayDelayed (float delay)
		{
			pending = true;
			startAt = Time.time + delay;
		}

		public void Stop ()
		{
			if (pending || isPlaying)
				Engine.Report ("sound: " + gameObject.name + " stops");
			pending = playing = false;
		}

		/// <summary>Starts a delayed sound once its time has come.</summary>
		internal void Tick ()
		{
			if (pending && Time.time >= startAt - 0.001f) {
				pending = false;
				playing = true;
				Engine.Report ("sound: " + gameObject.name + " plays");
			}
		}
	}

	public class Light : Behaviour
	{
		public float intensity = 1;
	}

	public class Camera : Behaviour
	{
		public static Camera main { get { return (Camera)Object.FindObjectOfType (typeof(Camera)); } }
	}
}
