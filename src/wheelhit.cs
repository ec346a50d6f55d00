using System;
using UnityEngine;

[Serializable]
public class wheelhit : MonoBehaviour
{
		
	public virtual void  FixedUpdate (){
		WheelHit hit = new WheelHit();
        WheelCollider wheel = GetComponent(typeof(WheelCollider)) as WheelCollider;
		// The ground is matched by the exact object name "su"; renaming it turns off the water
		// grip loss.
		if(wheel.GetGroundHit(out hit) && hit.collider.name.Equals("su"))
		{
			// On water, forward grip drops to a tenth of the dry 0.2 and sideways grip to 1% of
			// the dry 0.5.
			float stiffness = 0.02f;
			WheelFrictionCurve fFriction = wheel.forwardFriction;
			fFriction.stiffness = stiffness;
			wheel.forwardFriction = fFriction;
			
			float stiffness2 = 0.005f;
			WheelFrictionCurve sFriction = wheel.sidewaysFriction;
			sFriction.stiffness = stiffness2;
			wheel.sidewaysFriction = sFriction;
			
		}
		else
		{
			// Dry values are written every physics step, so grip comes back as soon as the wheel
			// leaves water.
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
