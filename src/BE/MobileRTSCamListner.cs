/*
 * Declares two enums that use -1 for none, and a listener interface whose touch, drag and
 * long-press callbacks each take a ray, plus a mouse-wheel value.
 */
using UnityEngine;
using UnityEngine.UI;

namespace BE {
	public enum BorderType
	{
		None = -1,
		Rect = 0,
		Circle
	}

	public interface MobileRTSCamListner {
		
		void OnTouchDown (Ray ray);
		void OnTouchUp (Ray ray);
		void OnTouch (Ray ray);
		
		void OnDragStart (Ray ray);
		void OnDragEnd (Ray ray);
		void OnDrag (Ray ray);
		
		void OnLongPress (Ray ray);
		
		void OnMouseWheel (float fValue);

	}

	public enum PinchType
	{
		None = -1,
		Zoom = 0,
		Rotate,
		Up,
		Max
	}
}
