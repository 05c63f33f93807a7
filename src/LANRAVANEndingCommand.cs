/*
 * Copies inspector-assigned objects into static fields at Start, so other code can reach the
 * ending texts and number objects without a reference to this component. Until Start runs, the
 * statics hold nothing from this component.
 */
using System;
using UnityEngine;

[Serializable]
public class LANRAVANEndingCommand : MonoBehaviour
{
	[NonSerialized]
	public static GameObject[] NumberAmount;
	public GameObject[] PrivateNumberAmount;
	[NonSerialized]
	public static GameObject Text1;
	public GameObject PrivateText1;
	[NonSerialized]
	public static GameObject DevelopmentText;
	public GameObject PrivateDevelopmentText;
	[NonSerialized]
	public static GameObject Text2;
	public GameObject PrivateText2;

	public virtual void Start()
	{
		NumberAmount = PrivateNumberAmount;
		Text1 = PrivateText1;
		DevelopmentText = PrivateDevelopmentText;
		Text2 = PrivateText2;
	}
	
	public virtual void Update()
	{}
}
