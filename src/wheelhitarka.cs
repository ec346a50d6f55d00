using System;
using UnityEngine;

[Serializable]
public class wheelhitarka : MonoBehaviour
{
		
	public virtual void  FixedUpdate (){
		WheelHit hit = new WheelHit();
        WheelCollider wheel = GetComponent(typeof(WheelCollider)) as WheelCollider;
		// The rear-wheel variant, with the same name match as wheelhit.
		if(wheel.GetGroundHit(out hit) && hit.collider.name.Equals("su"))
		{
			// Rear wheels lose more grip on water than the front: 0.01 against 0.02 forward, and
			// 0.002 against 0.005 sideways.
			float stiffness = 0.01f;
			WheelFrictionCurve fFriction = wheel.forwardFriction;
			fFriction.stiffness = stiffness;
			wheel.forwardFriction = fFriction;
			
			float stiffness2 = 0.002f;
			WheelFrictionCurve sFriction = wheel.sidewaysFriction;
			sFriction.stiffness = stiffness2;
			wheel.sidewaysFriction = sFriction;
			
		}
		else
		{
			// The dry values match the front wheels, so only wet handling differs between the
			// axles.
			float stiffness3 = 0.2f;
			WheelFrictionCurve fFriction3 = wheel.forwardFriction;
			fFriction3.stiffness = stiffness3;
			wheel.forwardFriction = fFriction3;
			
			float stiffness4 = 0.5f;
			WheelFrictionCurve sFriction4 = wheel.sidewaysFriction;
			sFriction4.stiffness = stiffness4;
			wheel.sidewaysFriction = sFriction4;
		}
	}
	
	public virtual void  Main (){}
}
