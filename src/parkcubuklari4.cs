/*
 * Relays this trigger's enter and exit events to araba's KAMYONHAREKET component as p1onay and
 * p1iptal.
 */
using System;
using UnityEngine;

[Serializable]
public class parkcubuklari4 : MonoBehaviour
{
	KAMYONHAREKET script;
	public GameObject araba;
	
	public virtual void  Start (){
		// Looked up once by type name, so araba must carry a KAMYONHAREKET.
		script = (KAMYONHAREKET) araba.GetComponent("KAMYONHAREKET");
	}
	
	public virtual void  OnTriggerEnter (){
		script.p1onay();
	}
	
	public virtual void  OnTriggerExit (){
		script.p1iptal();
	}
	
	public virtual void  Main (){}
}
