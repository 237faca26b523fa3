/*
 * A serializable rectangle of limits, with mixX and mixY as the lower bounds and maxX and maxY as
 * the upper ones.
 */
using UnityEngine;

[System.Serializable]
public class Boundary 
{
	public float mixX;
	public float maxX;
	public float mixY;
	public float maxY;
}
