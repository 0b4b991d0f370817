// Stand-in for the Unity engine's UI (namespace UnityEngine.UI): a Text holds its text; a Button
// holds its listeners, and a tap is heard only while its object is active in the hierarchy and the
// button is interactable, as in Unity. Nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}

	public class Button : Component
	{
		public bool interactable = true;
		public ButtonClickedEvent onClick = new ButtonClickedEvent ();

		// The host's tap; false when it is not heard.
		public bool Tap ()
		{
			if (!gameObject.activeInHierarchy || !interactable)
				return false;
			onClick.Invoke ();
			return true;
		}

		public class ButtonClickedEvent
		{
			List<Action> calls = new List<Action> ();

			public void AddListener (Action call) => calls.Add (call);

			public void Invoke () => calls.ForEach (Host.Guard);
		}
	}
}
