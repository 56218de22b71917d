/*
 * Defines a single method that returns a time in milliseconds as an int.
 */
using UnityEngine;

public interface ITimeSource
{
	int GetTimeMs();
};
