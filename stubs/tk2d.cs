// A plain stand-in for 2D Toolkit (tk2d), the sprite kit: a sprite's colour and sorting order, and a button
// that sends its message to its target object.
using UnityEngine;

public class tk2dSprite : Component
{
	public Color color = new Color (1, 1, 1, 1);
	public int SortingOrder;
}

// While enabled, a tap on its object sends messageName, with messageArgument if set, to targetObject; a button
// held down sends pressedMessageName when pressed and messageName when released.
public class tk2dButton : Behaviour
{
	public GameObject targetObject;
	public string messageName, pressedMessageName;
	public object messageArgument;

	void OnMouseDown ()
	{
		if (enabled && pressedMessageName != null)
			targetObject.SendMessage (pressedMessageName);
	}

	void OnMouseUp ()
	{
		if (enabled)
			targetObject.SendMessage (messageName, messageArgument);
	}
}
