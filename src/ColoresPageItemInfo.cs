/*
 * Holds one page item's colour name, key, audio clip and two sprites.
 */
using UnityEngine;

public struct ColoresPageItemInfo 
{
	public string colorName;
	public string keyForInfo;
	public AudioClip audioClipForPageItem;
	public Sprite spriteWithNoColor;
	public Sprite spriteColored;

}
