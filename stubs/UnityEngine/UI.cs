// Stands in for Unity's UI (UnityEngine.UI): texts, images and a row layout. Nothing is drawn.
using UnityEngine;

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}

	public class Image : Component
	{
		public Sprite sprite;
		public Color color;
	}

	/// <summary>
	/// A row layout: at the end of each frame its children stand side by side, 100 units apart.
	/// </summary>
	public class HorizontalLayoutGroup : Component
	{
		internal void Arrange()
		{
			for (int i = 0; i < transform.childCount; i++) {
				Transform child = transform.GetChild(i);
				child.localPosition = new Vector3(i * 100, child.localPosition.y, child.localPosition.z);
			}
		}
	}
}
