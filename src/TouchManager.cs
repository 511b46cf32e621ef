/*
 * Polls mouse button 0 on each Update through an if/else chain, so each frame counts as a press, a
 * hold or a release, never more than one. The press frame stores the start and last points and
 * clears the flick flag. Hold frames compare against both points. The release frame reads the flag
 * before clearing it, so FlickComplete follows TouchEnd in the same frame.
 */
using System;
using UnityEngine;

/// <summary>
/// Turns the mouse into touch events: TouchStart on press, Drag while held and moved, TouchEnd on
/// release; a press that moves farther than FlickRange raises FlickStart, and its release
/// FlickComplete.
/// </summary>
public class TouchManager : MonoBehaviour
{
	private static TouchManager instance;

	public static TouchManager Instance {
		get {
			if (instance == null) {
				instance = FindObjectOfType<TouchManager>();
			}
			return instance;
		}
	}

	public event EventHandler<CustomInputEventArgs> Drag;
	public event EventHandler<CustomInputEventArgs> TouchStart;
	public event EventHandler<CustomInputEventArgs> TouchEnd;
	public event EventHandler<FlickEventArgs> FlickStart;
	public event EventHandler<FlickEventArgs> FlickComplete;

	//フリックとみなす距離(ピクセル)
	public float FlickRange = 50f;

	private Vector3 startPosition;
	private Vector3 lastPosition;
	private bool flicking;

	void Update () {
		Vector3 position = Input.mousePosition;
		if (Input.GetMouseButtonDown(0)) {
			startPosition = position;
			lastPosition = position;
			flicking = false;
			if (TouchStart != null) TouchStart(this, new CustomInputEventArgs(position));
		} else if (Input.GetMouseButton(0)) {
			if (position.x != lastPosition.x || position.y != lastPosition.y) {
				lastPosition = position;
				if (Drag != null) Drag(this, new CustomInputEventArgs(position));
			}
			Vector3 move = position - startPosition;
			// Comparing squared lengths avoids a square root, and z is ignored. With FlickRange 50
			// the limit is 2500, so a move of (30, 40) has length exactly 50 and is not yet a
			// flick.
			if (!flicking && move.x * move.x + move.y * move.y > FlickRange * FlickRange) {
				flicking = true;
				if (FlickStart != null) FlickStart(this, new FlickEventArgs(startPosition, position));
			}
		} else if (Input.GetMouseButtonUp(0)) {
			if (TouchEnd != null) TouchEnd(this, new CustomInputEventArgs(position));
			if (flicking) {
				flicking = false;
				if (FlickComplete != null) FlickComplete(this, new FlickEventArgs(startPosition, position));
			}
		}
	}
}

//タッチ位置
public class CustomInputEventArgs : EventArgs
{
	public Vector3 Input;

	public CustomInputEventArgs (Vector3 input) {
		Input = input;
	}
}

//フリックの始点と終点
public class FlickEventArgs : EventArgs
{
	public Vector3 Start;
	public Vector3 End;

	public FlickEventArgs (Vector3 start, Vector3 end) {
		Start = start;
		End = end;
	}
}
