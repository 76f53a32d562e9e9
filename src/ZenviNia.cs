/*
 * Asset holding per-level time and objective arrays, plus a static instance slot.
 */
using UnityEngine;

[CreateAssetMenu]
public class ZenviNia : ScriptableObject
{
	public static ZenviNia instance;
	public int[] levelTimes;
	public string[] levelObjectives;
}
