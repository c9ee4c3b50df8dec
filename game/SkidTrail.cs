/*
 * Fades out and destroys a skid mark once it has lost its parent. Once a second it checks for a
 * parent. After detachment it waits persistTime, then scales the material colour's alpha from full
 * to zero over fadeDuration, and finally destroys the object.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

public class SkidTrail : MonoBehaviour {
	[SerializeField] private float persistTime;
	[SerializeField] private float fadeDuration;
	private float startAlpha;
	
	private IEnumerator Start () {
		while (true) {
			yield return new WaitForSeconds (1f);
			if (transform.parent == null) {
				var startCol = renderer.material.color;
				yield return new WaitForSeconds (persistTime);
				float t = Time.time;
				while (Time.time < t + fadeDuration) {
					// For example, with fadeDuration 2 and one second elapsed, i is 0.5 and alpha
					// is half its starting value.
					float i = Mathf.InverseLerp (t, t + fadeDuration, Time.time);
					renderer.material.color = startCol * new Color (1, 1, 1, 1 - i);
					yield return null;
				}
				Destroy (gameObject);
			}
		}
	}
}
