/*
 * Makes a camera follow a target each frame, placed 10 units above it and 10 units further along
 * its z axis, with the target's rotation copied.
 */
using UnityEngine;

public class CamAnim : MonoBehaviour {
		// 追跡対象
		public GameObject target;

		private Vector3 offset;

		public Quaternion rotation = Quaternion.identity;

		void Start(){
			
		}	

		void LateUpdate () {
		}	
		void Update () {
		// ターゲットから一定距離離れた位置に置く。
		transform.position = new Vector3 (target.transform.position.x, target.transform.position.y + 10f, target.transform.position.z + 10f);

		// カメラの回転をターゲットのローテーションに代入
		transform.rotation = target.transform.rotation;
		}		
}
