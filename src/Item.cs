/*
 * Asset type that describes a carriable item by its icon and name.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "New Item", menuName = "Items")]
public class Item : ScriptableObject
{
    public Sprite icon;
    /// <summary>
    /// This field hides the inherited Object.name, so reads through an Item reference, such as the
    /// prefab lookup on drop, get this string.
    /// </summary>
    public string name = "Object";
}
