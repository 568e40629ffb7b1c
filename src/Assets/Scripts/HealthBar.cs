using UnityEngine;
using UnityEngine.UI;
public class HealthBar : MonoBehaviour {


	public float MaxHealth=100f;
	
	private float _playerHealth;
	public Image _greenBar;
	// Use this for initialization
	void Start ()
	{
		_playerHealth = MaxHealth;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Drops by 0.5 per frame, so it depends on frame rate. At 60 fps, 100 health lasts about
		// 3.3 s.
		_playerHealth -= 0.5f;
		_greenBar.fillAmount = _playerHealth / MaxHealth;
	}
}
