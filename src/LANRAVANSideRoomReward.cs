/*
 * Start picks one of the Reward prefabs at random, creates it at this object's position and
 * rotation, and parents it under the Storage-tagged object.
 */
using UnityEngine;

[System.Serializable]
public class LANRAVANSideRoomReward : MonoBehaviour
{
	public GameObject[] Reward;
	private GameObject II;

	public virtual void Start()
	{
		Transform storage = GameObject.FindWithTag("Storage").transform;
		II = UnityEngine.Object.Instantiate(Reward[UnityEngine.Random.Range(0, Reward.Length)], transform.position, transform.rotation) as GameObject;
		II.transform.parent = storage.transform;
	}
}
