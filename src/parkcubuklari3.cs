/*
 * Relays this trigger's enter and exit events to araba's KAMYONHAREKET component as p2onay and
 * p2iptal.
 */
using System;
using UnityEngine;

[Serializable]
public class parkcubuklari3 : MonoBehaviour
{
	KAMYONHAREKET script;
	public GameObject araba;
	
	public virtual void  Start (){
		// Looked up once by type name, so araba must carry a KAMYONHAREKET.
		script = (KAMYONHAREKET) araba.GetComponent("KAMYONHAREKET");
	}
	
	public virtual void  OnTriggerEnter (){
		script.p2onay();
	}
	
	public virtual void  OnTriggerExit (){
		script.p2iptal();
	}
	
	public virtual void  Main (){}
}
