/*
 * The first instance stays alive across scene loads, and the object of any later copy is
 * destroyed, so only one persists.
 */
using UnityEngine;

public class AudioGame : MonoBehaviour {
	public static AudioGame Instance;
  
	void Awake () {
		InstantiateController();
	}
	
		void InstantiateController () {
      if (Instance == null) {
         Instance = this;
         DontDestroyOnLoad (this);
      } else {
         if (this != Instance) {
            Destroy (this.gameObject);
         }
      }
  }
}
