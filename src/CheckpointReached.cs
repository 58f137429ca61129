using UnityEngine;

public class CheckpointReached : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	/*
	 * If collided with player set spawn to current transform
	 */
	public void OnTriggerEnter2D(Collider2D collision)
	{
		if (collision.CompareTag("Player"))
		{
			// The player's respawn point becomes this checkpoint's position.
			collision.gameObject.GetComponent<Spawn>().SetSpawn(transform.position);
		}
	} 
}
