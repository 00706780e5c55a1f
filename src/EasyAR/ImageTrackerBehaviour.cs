/*
 * An empty subclass makes the EasyAR image tracker base usable as a component.
 */
using UnityEngine;

namespace EasyAR
{
	public class ImageTrackerBehaviour : ImageTrackerBaseBehaviour
	{
	}
}
