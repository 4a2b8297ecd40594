/*
 * Flickers the attached light by setting a random intensity from 0.4 to 4 every frame.
 */
using System;
using UnityEngine;

public class test : MonoBehaviour
{
	private void Update()
	{
		base.light.intensity = UnityEngine.Random.Range(0.4f, 4f);
	}
}
