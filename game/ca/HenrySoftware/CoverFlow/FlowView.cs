using UnityEngine;

namespace ca.HenrySoftware.CoverFlow
{
	/// <summary>
	/// The shop's level strip. LockingArray holds one lock flag per level index; a purchase sets the
	/// bought level's flag to 1.
	/// </summary>
	public class FlowView : MonoBehaviour
	{
		public static bool DisableFlag;
		public static FlowView thisGameObject;
		public static int[] LockingArray = new int[7];
		public bool butFlag;
		public GUIText Mission_Number;
		public GUITexture tick;
		public Texture2D tickWrong;

		void Awake()
		{
			thisGameObject = this;
		}
	}
}
