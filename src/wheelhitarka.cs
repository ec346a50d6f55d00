/*
 * Each physics step, sets this wheel's friction stiffness from its ground contact: 0.01 forward
 * and 0.002 sideways on a collider named "su", lower than wheelhit's, else 0.2 and 0.5.
 */
using System;
using UnityEngine;

[Serializable]
public class wheelhitarka : MonoBehaviour
{
		
	public virtual void  FixedUpdate (){
		WheelHit hit;
        WheelCollider wheel = GetComponent(typeof(WheelCollider)) as WheelCollider;
		// Because of the short-circuit, hit.collider is read only when the wheel touches
		// something, so an airborne wheel gets the normal values.
		if(wheel.GetGroundHit(out hit) && hit.collider.name.Equals("su"))
		{
			// WheelFrictionCurve is a struct, so it is copied, changed and assigned back.
			WheelFrictionCurve fFriction = wheel.forwardFriction;
			fFriction.stiffness = 0.01f;
			wheel.forwardFriction = fFriction;
			
			WheelFrictionCurve sFriction = wheel.sidewaysFriction;
			sFriction.stiffness = 0.002f;
			wheel.sidewaysFriction = sFriction;
			
		}
		else
		{
			WheelFrictionCurve fFriction = wheel.forwardFriction;
			fFriction.stiffness = 0.2f;
			wheel.forwardFriction = fFriction;
			
			WheelFrictionCurve sFriction = wheel.sidewaysFriction;
			sFriction.stiffness = 0.5f;
			wheel.sidewaysFriction = sFriction;
		}
	}
	
	public virtual void  Main (){}
}
