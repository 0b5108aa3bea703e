using UnityEngine;
using Zaltarex;

namespace Product.UI
{
	/// <summary>
	/// The stack of blobs on screen, one slot a blob.
	/// </summary>
	public class BlobsStack : MonoBehaviour
	{
		private static BlobsStack instance;

		public GameObject[] blobs;

		protected void Awake()
		{
			instance = this;
		}

		/// <summary>
		/// Shows the first GameState.instance.Blobs slots and hides the rest.
		/// </summary>
		public static void Fill()
		{
			for (int i = 0; i < instance.blobs.Length; i++)
				instance.blobs[i].SetActive(i < GameState.instance.Blobs);
		}
	}
}
