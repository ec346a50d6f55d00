/*
 * Relays this trigger's enter and exit events to araba's harekettir component as p2onay and
 * p2iptal.
 */
using System;
using UnityEngine;

[Serializable]
public class parkcubuklari6 : MonoBehaviour
{
	harekettir script;
	public GameObject araba;
	
	public virtual void  Start (){
		// Looked up once by type name, so araba must carry a harekettir.
		script = (harekettir) araba.GetComponent("harekettir");
	}
	
	public virtual void  OnTriggerEnter (){
		script.p2onay();
	}
	
	public virtual void  OnTriggerExit (){
		script.p2iptal();
	}
	
	public virtual void  Main (){}
}
