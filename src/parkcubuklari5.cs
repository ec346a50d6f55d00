/*
 * Relays this trigger's enter and exit events to araba's harekettir component as p1onay and
 * p1iptal.
 */
using System;
using UnityEngine;

[Serializable]
public class parkcubuklari5 : MonoBehaviour
{
	harekettir script;
	public GameObject araba;
	
	public virtual void  Start (){
		// Looked up once by type name, so araba must carry a harekettir.
		script = (harekettir) araba.GetComponent("harekettir");
	}
	
	public virtual void  OnTriggerEnter (){
		script.p1onay();
	}
	
	public virtual void  OnTriggerExit (){
		script.p1iptal();
	}
	
	public virtual void  Main (){}
}
