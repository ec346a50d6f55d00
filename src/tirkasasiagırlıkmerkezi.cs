/*
 * Moves the rigidbody's centre of mass once at start, 0.25 down and 19.55 toward local negative z.
 */
using System;
using UnityEngine;

[Serializable]
public class tirkasasiagırlıkmerkezi : MonoBehaviour
{
	public virtual void  Start (){
		rigidbody.centerOfMass = rigidbody.centerOfMass + new Vector3(0, -0.25f, -19.55f);
	}
	public virtual void  Main (){}
}
