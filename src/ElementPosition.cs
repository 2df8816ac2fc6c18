/*
 * Element with no members beyond the shared base data.
 */
using UnityEngine;

public class ElementPosition : Element
{
	
}
