using UnityEngine;
using Holoville.HOTween;



	/// <summary>
	/// Latches on the first trigger contact with a non-null collider and ignores every later one.
	/// </summary>
	public class LetterBounder : MonoBehaviour
	{
		private bool done = false;

		void Start()
		{
		}
		// Update is called once per frame
		void Update()
		{
		}

		void OnTriggerEnter2D(Collider2D  other )
		{
			if (!done && other != null) {
				done = true;
			}
		}

	}
