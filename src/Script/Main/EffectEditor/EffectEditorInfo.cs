using UnityEngine;
namespace rot.effectEditor
{
	/// <summary>
	/// Effect editor info.
	/// This script will be inherted by effect data prefab to record the effect setting.
	/// </summary>
	public class EffectEditorInfo : MonoBehaviour
	{
		/// <summary>
		/// the efect path of current effect
		/// </summary>
		public string effectPath;

		/// <summary>
		/// The switch effect path...
		/// If we are doing a switch effect, then the second effect is the effect which will show under the character
		/// that means it is a different effect than the 'effectPath'
		/// </summary>
		public string effectPath2;

		/// <summary>
		/// the color of effect.
		/// </summary>
		public Color color;

		/// <summary>
		/// Default when open effect editor, show the second effect effect path? 
		/// It is just a preview.
		/// </summary>
		public bool showEffect2;
		
		/// <summary>
		/// Default when open effect editor, show the second effect color? 
		/// It is just a preview.
		/// </summary>
		public bool showColor;

		/// <summary>
		/// Default when open effect editor, show the effect at 
		/// 1: top of the character
		/// 2. inner of the character
		/// 3. feet
		/// it is jsut a preview value
		/// </summary>
		public int effectPos = 1;
	}
}
