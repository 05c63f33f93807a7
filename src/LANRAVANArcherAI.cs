/*
 * Drives a ranged enemy that shoots when a horizontal ray along its facing hits the player, or
 * when the player is nearly touching it. Update turns HHOAI's facing into a ray direction.
 * FixedUpdate starts at most one PrepareToFire coroutine at a time, using FiringArrow as the
 * guard. That coroutine stops walking, launches an arrow, deals damage at once if the player was
 * seen within eight units, then waits out a reload.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class LANRAVANArcherAI : MonoBehaviour
{
	public Transform Player;
	public LayerMask myLayerMask;
	public GameObject Weapon;
	public RaycastHit hit;
	public float Range = 5.0f;
	public Transform[] TraPoint;
	private bool FiringArrow;
	private int PlayerPosition = 1;
	public float InitialFireTime = 0.75f;
	public float ArrowReloadTime = 2.5f;
	public GameObject[] Projectile;
	private bool PlayerInRange;

	public virtual void Start()
	{
		// Easier settings lengthen both delays: difficulty 0 adds half (2.5 becomes 3.75), and
		// difficulty 1 adds a third (2.5 becomes about 3.33).
		if(LANRAVANGeneralCommands.GameDifficulty == 0)
		{
			InitialFireTime += InitialFireTime / 2;
			ArrowReloadTime += ArrowReloadTime / 2;
		}
		if(LANRAVANGeneralCommands.GameDifficulty == 1)
		{
			InitialFireTime += InitialFireTime / 3;
			ArrowReloadTime += ArrowReloadTime / 3;
		}
		Player = GameObject.FindWithTag("Player").transform;
		// Each archer gets its own range within a quarter either way, so the default 5 lands
		// between 4 and 6.25.
		Range = Random.Range(Range / 1.25f,Range * 1.25f);
	}

	public virtual void OnEnable()
	{
		// Coroutines stop when the object is deactivated, so a shot cut off midway would leave
		// FiringArrow set; clearing it here lets the archer fire again.
		FiringArrow = false;
		gameObject.GetComponent<HHOAI>().Confused = false;
	}

	public virtual void Update()
	{
		if(gameObject.GetComponent<HHOAI>().FacingRight)
			PlayerPosition = 1;
		else
			PlayerPosition = (-1);
	}

	public virtual void FixedUpdate()
	{
		if(Vector3.Distance(transform.position,Player.transform.position) < 0.25f && !FiringArrow)
		{
			FiringArrow = true;
			StartCoroutine(PrepareToFire());
		}
		// Only this ray, limited to Range, can start a shot; the next ray, fixed at eight units,
		// decides whether the hit lands.
		if(Physics.Raycast(TraPoint[0].position,new Vector3(PlayerPosition,0,0),out hit,Range,myLayerMask) && (!FiringArrow))
			if(hit.collider.transform.tag == "Player")
			{
				FiringArrow = true;
				StartCoroutine(PrepareToFire());
			}
		if(Physics.Raycast(TraPoint[0].position,new Vector3(PlayerPosition,0,0),out hit,8.0f,myLayerMask))
			if(hit.collider.transform.tag == "Player")
				PlayerInRange = true;
			else
				PlayerInRange = false;
		else
			PlayerInRange = false;
	}

	public virtual IEnumerator PrepareToFire()
	{
		gameObject.GetComponent<HHOAI>().StopWalking = true;
		yield return new WaitForSeconds(Random.Range(InitialFireTime / 1.25f,InitialFireTime * 1.25f));
		GameObject arrow;
		if(gameObject.GetComponent<HHOAI>().FacingRight)
		{
			arrow = (GameObject)Instantiate(Projectile[0], TraPoint[1].position, TraPoint[1].rotation);
			Vector3 arrowVelocity = arrow.GetComponent<Rigidbody>().velocity;
			arrowVelocity.x = 25;
			arrow.GetComponent<Rigidbody>().velocity = arrowVelocity;
		}
		if(gameObject.GetComponent<HHOAI>().FacingLeft)
		{
			arrow = (GameObject)Instantiate(Projectile[1], TraPoint[2].position, TraPoint[2].rotation);
			Vector3 arrowVelocity = arrow.GetComponent<Rigidbody>().velocity;
			arrowVelocity.x = -25;
			arrow.GetComponent<Rigidbody>().velocity = arrowVelocity;
		}
		// Damage is resolved here from the latest PlayerInRange, not by the arrow itself; clearing
		// CanTakeDamage stops a second hit from stacking.
		if(PlayerInRange || Vector3.Distance(transform.position,Player.transform.position) < 0.25f)
			if(HHOGUI.CanTakeDamage)
			{
				HHOGUI.CanTakeDamage = false;
				HHOGUI.TakenDamage = true;
				HHOGUI.CurrentHearts -= gameObject.GetComponent<HHOAI>().Damage;
				if(gameObject.GetComponent<HHOAI>().FacingRight)
				{
					Vector3 PlayerVelocity = Player.GetComponent<Rigidbody>().velocity;
					PlayerVelocity.y = gameObject.GetComponent<HHOAI>().KnockBack;
					PlayerVelocity.x = gameObject.GetComponent<HHOAI>().KnockBack;
					Player.GetComponent<Rigidbody>().velocity = PlayerVelocity;
				}
				if(gameObject.GetComponent<HHOAI>().FacingLeft)
				{
					Vector3 PlayerVelocity = Player.GetComponent<Rigidbody>().velocity;
					PlayerVelocity.y = gameObject.GetComponent<HHOAI>().KnockBack;
					PlayerVelocity.x = -gameObject.GetComponent<HHOAI>().KnockBack;
					Player.GetComponent<Rigidbody>().velocity = PlayerVelocity;
				}
			}
		if(LANRAVANGeneralCommands.GameDifficulty == 0)
			yield return new WaitForSeconds(Random.Range(1f,1.6f));
		else
			yield return new WaitForSeconds(Random.Range(0.6f,1.2f));
		// Confused stays true for the whole reload, and FiringArrow is cleared only after the
		// reload ends.
		gameObject.GetComponent<HHOAI>().StopWalking = false;
		gameObject.GetComponent<HHOAI>().Confused = true;
		yield return new WaitForSeconds(Random.Range(ArrowReloadTime / 1.25f,ArrowReloadTime * 1.25f));
		FiringArrow = false;
		gameObject.GetComponent<HHOAI>().Confused = false;
	}

}
