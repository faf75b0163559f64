/*
 * On Start, moves this object's local position to the preset whose aspect ratio is nearest the
 * screen's, and the first preset wins a tie. For example, a 1920x1080 screen (about 1.78) picks a
 * 16:9 preset over a 4:3 one. With no presets, or none closer than 777, the position stays
 * unchanged.
 */
using UnityEngine;
using rot;

namespace rot.main.view {
	public class CameraPositionScale : MonoBehaviour {
		public CamPositionWithScreen[] pos;
		
		void Start () {
			Scale ();
		}

		void Scale () {
			float currentAspect =  (float)Screen.width / (float)Screen.height;
			float dis = 777F;
			Vector3 newPosition = transform.localPosition;
			for(int i = 0; i < pos.Length;i++){
				float temp = utils.Tools.Abs(currentAspect - pos[i].GetAspect());
				if(temp < dis){
					dis = temp;
					newPosition = pos[i].position;
				}
			}
			transform.localPosition = newPosition;
		}

	}

	[System.Serializable]
	public class CamPositionWithScreen {
		public float screenWidth;
		public float screenHeight;
		public Vector3 position;
		
		public float GetAspect(){
			return	screenWidth / screenHeight;
		}
	}
}
