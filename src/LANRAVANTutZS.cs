/*
 * Each press of "t" creates one Enemy prefab here under Storage while fewer than six objects carry
 * the "Enemy" tag, counted again every frame.
 */
using UnityEngine;

[System.Serializable]
public class LANRAVANTutZS : MonoBehaviour
{
	public GameObject Enemy;
	public Transform Storage;
	private GameObject IO;
	public GameObject[] Enemys;

	public virtual void Start()
	{
		Storage = GameObject.FindWithTag("Storage").transform;
	}

	public virtual void Update()
	{
		Enemys = GameObject.FindGameObjectsWithTag("Enemy");
		if (Input.GetKeyDown("t"))
		{
			if (Enemys.Length < 6)
			{
				IO = UnityEngine.Object.Instantiate(Enemy, transform.position, transform.rotation) as GameObject;
				IO.transform.parent = Storage.transform;
			}
		}
	}
}
