using UnityEngine;

public class LawGun : MonoBehaviour {
	private Rigidbody2D Bullet;
	public int UPSpeed;
	
	public bool Right;
	public bool Left;
	public bool Jos;
	
	public int RLSpeed;
	public int JosSpeed;
	
	private AudioSource audioSource;
	
	void Start () {
		audioSource = gameObject.GetComponent<AudioSource>();
	}
	
	/// <summary>
	/// Force is added on every physics step while the ball stays inside, so the push grows with
	/// time spent in the field. The sound starts when it is not already playing.
	/// </summary>
	void OnTriggerStay2D(Collider2D other) {
		if (other.tag == "Ball") {
			if (!audioSource.isPlaying) audioSource.Play();
			// The ball must have a Rigidbody2D.
			Bullet = other.GetComponent<Rigidbody2D>();
			// The up force always applies, and the side and down forces add to it when their flags
			// are on.
			Bullet.AddForce(gameObject.transform.up * UPSpeed);
			if (Right == true) {
				Bullet.AddForce (gameObject.transform.right * RLSpeed);}
				if (Left == true) {
				Bullet.AddForce (-gameObject.transform.right * RLSpeed);}
				if (Jos == true) {
				Bullet.AddForce (-gameObject.transform.up * JosSpeed);}
		}	
	}
}
